using UnityEngine;

public class ExitGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity mouse and NGUI clicks both quit; this has no effect in the editor.
	/// </summary>
	void OnMouseUpAsButton(){
		Application.Quit();
	}

	void OnClick(){
		Application.Quit();
	}
}
