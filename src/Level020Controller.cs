using UnityEngine;
using System.Collections;

public class Level020Controller : MonoBehaviour {

	public GameObject l_12, l_13, l_14, l_15, l_23, l_24, l_25, l_34, l_35, l_45;
	public GameObject p1, p2, p3, p4, p5;

	public GameObject audioError;

	/// <summary>
	/// Tap history of point numbers, cleared by deselectAll.
	/// </summary>
	ArrayList arr;

	// Use this for initialization
	void Start () {
		arr = new ArrayList ();
		deselectAll ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void deselectAll(){
		l_12.SetActive (false);
		l_13.SetActive (false);
		l_14.SetActive (false);
		l_15.SetActive (false);
		l_23.SetActive (false);
		l_24.SetActive (false);
		l_25.SetActive (false);
		l_34.SetActive (false);
		l_35.SetActive (false);
		l_45.SetActive (false);
		p1.GetComponent<PointLevel020>().deselect();
		p2.GetComponent<PointLevel020>().deselect();
		p3.GetComponent<PointLevel020>().deselect();
		p4.GetComponent<PointLevel020>().deselect();
		p5.GetComponent<PointLevel020>().deselect();
		arr.Clear ();
	}

	/// <summary>
	/// Tapping the same point twice in a row matches no pair, so no line appears, but the tap still
	/// counts toward six.
	/// </summary>
	public void drawLine(int pointNumber){
		arr.Add (pointNumber);
		if (arr.Count > 1) {
			drawLine((int)arr[arr.Count - 1], (int)arr[arr.Count - 2]);
		}
	}

	private void drawLine(int a, int b){
		if ((a == 1 && b == 2) || (a == 2 && b == 1)) {
			l_12.SetActive(true);
		}
		if ((a == 1 && b == 3) || (a == 3 && b == 1)) {
			l_13.SetActive(true);
		}
		if ((a == 1 && b == 4) || (a == 4 && b == 1)) {
			l_14.SetActive(true);
		}
		if ((a == 1 && b == 5) || (a == 5 && b == 1)) {
			l_15.SetActive(true);
		}
		if ((a == 2 && b == 3) || (a == 3 && b == 2)) {
			l_23.SetActive(true);
		}
		if ((a == 2 && b == 4) || (a == 4 && b == 2)) {
			l_24.SetActive(true);
		}
		if ((a == 2 && b == 5) || (a == 5 && b == 2)) {
			l_25.SetActive(true);
		}
		if ((a == 3 && b == 4) || (a == 4 && b == 3)) {
			l_34.SetActive(true);
		}
		if ((a == 3 && b == 5) || (a == 5 && b == 3)) {
			l_35.SetActive(true);
		}
		if ((a == 4 && b == 5) || (a == 5 && b == 4)) {
			l_45.SetActive(true);
		}
		checkFinish ();
	}
	
	public void checkFinish(){
		// The win test runs before the tap-count test, so taps 1, 2, 3, 4, 5, 1 (six taps, five
		// lines) finish instead of resetting.
		if (l_12.activeSelf && l_23.activeSelf && l_34.activeSelf && l_45.activeSelf && l_15.activeSelf && !l_13.activeSelf && !l_35.activeSelf && !l_25.activeSelf && !l_24.activeSelf && !l_14.activeSelf) {
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
			TweenScale.Begin(gameObject, 2f, new Vector3(9, 9, 0));
			p1.GetComponent<BoxCollider2D>().enabled = false;
			p2.GetComponent<BoxCollider2D>().enabled = false;
			p3.GetComponent<BoxCollider2D>().enabled = false;
			p4.GetComponent<BoxCollider2D>().enabled = false;
			p5.GetComponent<BoxCollider2D>().enabled = false;
		} else if (arr.Count >= 6) {
			audioError.audio.Play();
			deselectAll();
		}
	}

}
