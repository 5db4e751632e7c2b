using UnityEngine;

public class PanLevel014 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showPan()
	{
		TweenPosition.Begin(gameObject, 0.5f, new Vector3(2.2f, -0.45f, -1f));
		// The sound starts at 0.45 s, just before the 0.5 s tween ends.
		Invoke("PlayMusic",0.45f);
	}

	private void PlayMusic(){
		audio.Play();
	}
}
