using UnityEngine;

public class ButtonBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Loads MainMenu at once, with no menu animation delay.
	/// </summary>
	void OnClick () {
		openMenu();
	}


	void openMenu() {
		ScenesManager.Instance.changeScene("MainMenu");
	}
}
