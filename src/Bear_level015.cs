/*
 * Plays a bear's roar on touch. showBear2 swaps this bear for bear2, slides bear2 into place, asks
 * the Exit object to open and plays bear2's sound.
 */
using UnityEngine;

public class Bear_level015 : MonoBehaviour {
public GameObject bear2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown (Vector2 pos)
	{
		BearRoar();
	}

	 void PlayAudio()
	{
		audio.Play();
	}

	public void BearRoar()
	{
		gameObject.GetComponent<Animator>().SetTrigger("bear_roar");
		audio.Play();
		// The roar sound plays now and again 2.5 seconds later. Invoke finds PlayAudio by name, so
		// renaming it breaks the repeat.
		Invoke("PlayAudio", 2.5f);
	}

	public void showBear2()
	{
		bear2.SetActive(true);
		gameObject.SetActive(false);
		TweenPosition.Begin(bear2, 1f, new Vector3(-1.5f, -1f, -1f));
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		bear2.audio.Play();
	}
}
