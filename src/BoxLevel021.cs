/*
 * Lights a row of point markers one at a time through showPoint. The last marker opens the exit
 * and shrinks the box away. If the box's x scale falls below 0.1 before that, every round resets
 * and its point hides.
 */
using UnityEngine;

public class BoxLevel021 : MonoBehaviour {

	public GameObject[] arrPoint;
	public RoundLevel021[] arrRound;
	bool isFinish;

	// Use this for initialization
	void Start () {
		isFinish = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (gameObject.transform.localScale.x < 0.1f && !isFinish) {
			for (int i = 0; i < arrRound.Length; i++) {
				arrRound[i].resetPoint();
				arrPoint[i].SetActive(false);
				gameObject.GetComponent<Animator>().SetTrigger("reset");
				audio.Play();
			}
		}
	}



	public void showPoint(){
		for (int i = 0; i < arrPoint.Length; i++) {
			if (!arrPoint[i].activeSelf) {
				arrPoint[i].SetActive(true);
				arrPoint[i].audio.Play();
				if (i == arrPoint.Length - 1) {
					finish();
				}
				return;
			}
		}
	}

	private void finish(){
		GameObject.Find("Exit").GetComponent<Exit>().open();
		GetComponent<Animator>().enabled = false;
		TweenScale.Begin(gameObject, 0.2f, new Vector3(0, 0, 0));
		// Set last so that Update ignores the tween's shrink to zero instead of treating it as a
		// reset.
		isFinish = true;
	}

}
