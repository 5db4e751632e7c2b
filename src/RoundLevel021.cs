/*
 * A token that enlarges and changes depth while held. If it is released while overlapping an
 * object named "box", it deactivates itself and asks the BoxLevel021 on box to show a point.
 * resetPoint brings it back at its starting position and scale.
 */
using UnityEngine;

public class RoundLevel021 : MonoBehaviour {

	private bool isColliderWithBox;
	public GameObject box;
	private Vector3 startPos;

	private BoxLevel021 boxLevel021;

	// Use this for initialization
	void Start () {
		isColliderWithBox = false;
		startPos = this.gameObject.transform.position;
		boxLevel021 = box.GetComponent<BoxLevel021>();
		
		this.gameObject.transform.localScale = new Vector3(0.9f,0.9f,1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(){
		this.gameObject.transform.localScale = new Vector3(1f,1f,1f);
		audio.Play();

		// Moves the held token 0.01 along negative z; OnTouchUp restores the starting z.
		this.gameObject.transform.position = new Vector3
			(this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z - 0.01f);
	}

	void OnTouchUp(){
		this.gameObject.transform.localScale = new Vector3(0.9f,0.9f,1f);

		this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x,this.gameObject.transform.position.y,startPos.z);

		// The enter and exit triggers keep this flag up to date, so only the overlap at the moment
		// of release counts.
		if(isColliderWithBox){
			deactivate();
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.name == "box"){
			isColliderWithBox = true;
		}
	}

	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject.name == "box"){
			isColliderWithBox = false;
		}
	}

	void OnTriggerStay2D(Collider2D coll){
	}

	public void deactivate(){
		this.gameObject.SetActive(false);
		boxLevel021.showPoint();
	}

	public void resetPoint(){
		this.gameObject.SetActive(true);
		this.gameObject.transform.position = startPos;
		this.gameObject.transform.localScale = new Vector3(0.9f,0.9f,1f);
	}

}
