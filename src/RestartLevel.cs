/*
 * After playing the show_menu animation, reloads the level whose id the Exit object reports, half
 * a second later.
 */
using UnityEngine;

public class RestartLevel : MonoBehaviour {
	GameObject menu_bg;
	Exit entry;

	void Start () {
		menu_bg = GameObject.Find("main_menu");
		// The Exit object must exist at start, because its level id is read when restarting.
		entry = GameObject.Find("Exit").GetComponent<Exit>();
	}
	
	void Update () {

	}

	void OnClick () {
		GameObject.Find ("main_menu").GetComponent<Animator>().SetTrigger("show_menu");
		Invoke("restartLevel", 0.5f);
	}
	
	void restartLevel() {
		int currentLevelId = entry.getLevelId();
		bool check = ProgressManager.Instance.loadLevel(currentLevelId);
		if (! check) {
			//if no levels, then back to mainMenu
			ScenesManager.Instance.changeScene ("MainMenu");
		}
	}
}
