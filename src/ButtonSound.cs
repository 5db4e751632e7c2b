/*
 * Sound toggle that mutes or unmutes all audio through the global listener volume; checked means
 * muted, and each click flips the Sound preference, which defaults to on.
 */
using UnityEngine;

public class ButtonSound : MonoBehaviour {
	void Start () {
		if(PlayerPrefs.GetInt("Sound", 1) == 0) {
			gameObject.GetComponent<UIToggle>().value = true;
			AudioListener.volume = 0;
		} else {
			gameObject.GetComponent<UIToggle>().value = false;
			AudioListener.volume = 1;
		}
	}

	void Update () {

	}

	void OnClick () {
		if(PlayerPrefs.GetInt("Sound", 1) == 0) {
			PlayerPrefs.SetInt("Sound", 1);
			AudioListener.volume = 1;
		} else {
			PlayerPrefs.SetInt("Sound", 0);
			AudioListener.volume = 0;
		}
	}
}
