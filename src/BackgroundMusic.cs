/*
 * Keeps a single background music player alive across scene loads and turns it on or off, storing
 * the choice in the Music preference (1 on, 0 off).
 */
using UnityEngine;

public class BackgroundMusic : MonoBehaviour {
	private static BackgroundMusic instance;
	
	public static BackgroundMusic getInstance() {
		return instance;
	}

	void Awake() {
		// A later copy destroys its own object and returns, so the first instance stays the only
		// one.
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
		gameObject.audio.Play();

		if(PlayerPrefs.GetInt("Music", 1) == 0) {
			playBgMusic(false);
		}else {
			playBgMusic(true);
		}

	}

	public void playBgMusic(bool isPlaying) {
		if(isPlaying) {
			PlayerPrefs.SetInt("Music", 1);
			gameObject.GetComponent<AudioSource>().enabled = true;
			gameObject.audio.volume = 1;
		}else {
			PlayerPrefs.SetInt("Music", 0);
			gameObject.audio.volume = 0;
			gameObject.GetComponent<AudioSource>().enabled = false;		
		}
	}
}
