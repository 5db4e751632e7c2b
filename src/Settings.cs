/*
 * Clicking plays the show_menu animation on the main_menu object.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	void Start () {

	}
	
	void Update () {

	}
	
	void OnClick () {
		GameObject.Find ("main_menu").GetComponent<Animator>().SetTrigger("show_menu");
	}
}
