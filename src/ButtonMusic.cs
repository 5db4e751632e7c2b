/*
 * Music toggle whose checked state means music is muted; on wake it applies the saved Music
 * preference, and each click flips that preference and the background music.
 */
using UnityEngine;

public class ButtonMusic : MonoBehaviour {
	void Awake() {
		if(PlayerPrefs.GetInt("Music", 1) == 0) {
			GetComponent<UIToggle>().value = true;
			BackgroundMusic.getInstance().playBgMusic(false);
		} else {
			GetComponent<UIToggle>().value = false;
			BackgroundMusic.getInstance().playBgMusic(true);
		}
	}
	
	void OnClick () {
		if(PlayerPrefs.GetInt("Music", 1) != 0) {
			BackgroundMusic.getInstance().playBgMusic(false);
			PlayerPrefs.SetInt("Music", 0);
		} else {
			BackgroundMusic.getInstance().playBgMusic(true);
			PlayerPrefs.SetInt("Music", 1);
		}
	}
}
