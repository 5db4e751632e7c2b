/*
 * Grows one snowball for each stage. While currentState is 0, 1 or 2, each drag event enlarges the
 * matching round by speed until its x scale reaches 1, 0.8 or 0.6. The stage then enables the
 * colliders of that round and the matching r, and sets currentState to -1. Level027Controller's
 * showRound methods set the next state.
 */
using UnityEngine;

public class SnowLevel027 : MonoBehaviour {

	public GameObject round1;
	public GameObject round2;
	public GameObject round3;

	public GameObject r1;
	public GameObject r2;
	public GameObject r3;

	public int currentState;

	public float speed = 0.01f;

	// Use this for initialization
	void Start () {
	
	}

	void OnTouchDown(Vector2 pos){
	}

	void OnTouchDrag(Vector2 pos){

		if(currentState == 0){
			if(!round1.activeSelf){
				round1.SetActive(true);
			}

			if(round1.transform.localScale.x >= 1){
				round1.GetComponent<BoxCollider2D>().enabled = true;
				r1.GetComponent<BoxCollider2D>().enabled = true;
				// -1 matches no branch, so drags do nothing until the controller sets the next
				// state.
				currentState = -1;
			}else{
				// Growth counts drag events, not time: at speed 0.01, growing from 0.5 to 1 takes
				// 50 events. The sound restarts only after the previous play has ended.
				float size = round1.transform.localScale.x + speed;
				round1.transform.localScale = new Vector3(size,size,1);
				if(!round1.audio.isPlaying){
					round1.audio.Play();
				}
			}
		}

		if(currentState == 1){
			if(!round2.activeSelf){
				round2.SetActive(true);
			}

			if(round2.transform.localScale.x >= 0.8f){
				round2.GetComponent<BoxCollider2D>().enabled = true;
				r2.GetComponent<BoxCollider2D>().enabled = true;
				currentState = -1;

			}else{
				float size = round2.transform.localScale.x + speed;
				round2.transform.localScale = new Vector3(size,size,1);
				if(!round2.audio.isPlaying){
					round2.audio.Play();
				}
			}
		}

		if(currentState == 2){
			if(!round3.activeSelf){
				round3.SetActive(true);
			}

			if(round3.transform.localScale.x >= 0.6f){
				round3.GetComponent<BoxCollider2D>().enabled = true;
				r3.GetComponent<BoxCollider2D>().enabled = true;
				currentState = -1;
			}else{
				float size = round3.transform.localScale.x + speed;
				round3.transform.localScale = new Vector3(size,size,1);
				if(!round3.audio.isPlaying){
					round3.audio.Play();
				}
			}
		}


	}

	public void disableObj(){
		this.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
