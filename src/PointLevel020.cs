/*
 * Handles one tappable point: a touch shrinks it, shows point2 and reports its number to
 * Level020Controller, and deselect undoes both.
 */
using UnityEngine;

public class PointLevel020 : MonoBehaviour {

	public GameObject point2;
	// Use this for initialization
	void Start () {
		point2.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos){
		GetComponentInParent<AudioSource>().Play();
		gameObject.transform.localScale = new Vector3 (0.95f, 0.95f, 0.95f);
		point2.SetActive (true);
		// The number is the name's last character, so names must end in a digit 1 to 5.
		GetComponentInParent<Level020Controller> ().drawLine (int.Parse (name.Substring (name.Length - 1)));
	}

	public void deselect(){
		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		point2.SetActive (false);
	}
}
