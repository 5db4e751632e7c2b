/*
 * Repeats its sound every two seconds from Start. HideBeaz shows and sounds the fire, starts both
 * colour tweens at full volume, and two seconds later disables the parent's Animator and this
 * object.
 */
using UnityEngine;

public class MuskaLevel015 : MonoBehaviour {

	public GameObject fire;

	// Use this for initialization
	void Start () {
		PlayAudio();
	}
	
	// Update is called once per frame
	void Update () {
	}

	 public void PlayAudio()
	{
		audio.Play();
		// Each call schedules the next, so the sound loops every 2 s with no other caller.
		Invoke("PlayAudio", 2f);
	}

	public void HideBeaz()
	{
		fire.SetActive(true);
		fire.audio.Play();
		GetComponent<TweenColor>().enabled = true;
		fire.GetComponent<TweenColor>().enabled = true;
		audio.volume = 1.0f;
		Invoke("disableBeaz", 2f);
	}
	private void disableBeaz()
	{
		GetComponentInParent<Animator>().enabled = false;
		gameObject.SetActive(false);
	}

}
