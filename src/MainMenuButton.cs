/*
 * Plays the show_menu animation on the main_menu object, then switches to the MainMenu scene half
 * a second later.
 */
using UnityEngine;

public class MainMenuButton : MonoBehaviour {
	GameObject menu_bg;

	void Start () {
		menu_bg = GameObject.Find("main_menu");
	}

	void Update () {

	}

	void OnClick () {
		GameObject.Find ("main_menu").GetComponent<Animator>().SetTrigger("show_menu");
		Invoke("openMenu", 0.5f);
	}

	void openMenu() {
		ScenesManager.Instance.changeScene("MainMenu");
	}
}
