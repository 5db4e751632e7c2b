using UnityEngine;

public class desk013 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown (Vector2 pos)
	{
	}

	/// <summary>
	/// Plays the "anim1" trigger together with this object's own sound.
	/// </summary>
	public void setAnim1()
	{
		GetComponent<Animator>().SetTrigger("anim1");
		audio.Play();
	}
}
