using UnityEngine;

public class ButtonMusic : MonoBehaviour {
	void Awake() {
		// A checked toggle means music is off, and an unset preference defaults to on.
		if(PlayerPrefs.GetInt("Music", 1) == 0) {
			GetComponent<UIToggle>().value = true;
			AudioManager.Instance.stopBackground();
		} else {
			GetComponent<UIToggle>().value = false;
			AudioManager.Instance.playBackground();
		}
	}
	
	void OnClick () {
		if(PlayerPrefs.GetInt("Music", 1) == 0) {
			AudioManager.Instance.stopBackground();
			PlayerPrefs.SetInt("Music", 0);
		} else {
			AudioManager.Instance.playBackground();
			PlayerPrefs.SetInt("Music", 1);
		}
	}
}
