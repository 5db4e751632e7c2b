using UnityEngine;

public class KircLevel029 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Slides to a fixed spot over 1 s and plays its sound.
	/// </summary>
	public void GoTooPosition(){
		TweenPosition.Begin(this.gameObject,1f,new Vector3(-1.6f,-0.6f,this.gameObject.transform.position.z));
		this.gameObject.audio.Play();
	}
}
