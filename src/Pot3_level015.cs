/*
 * Shows this pot only once muska is inactive. It consumes the held item, plays go and hides the
 * honey. Half a second later it plays the sound and freezes the Animator.
 */
using UnityEngine;

public class Pot3_level015 : MonoBehaviour {
public GameObject muska;
public GameObject honey;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ShowPot3()
	{
		if (!muska.activeSelf)
		{
			gameObject.SetActive(true);
			gameObject.GetComponent<Animator>().SetTrigger("go");
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			Invoke("PlayAudio",0.5f);
			honey.SetActive(false);
		}
	}

	private void PlayAudio(){
		audio.Play();
		gameObject.GetComponent<Animator>().enabled = false;
	}
}
