/*
 * Makes one stone draggable and, on release, hands it to Level019Controller with a peg chosen from
 * the stone's x position.
 */
using UnityEngine;

public class StounLevel019 : MonoBehaviour {

	public bool isTouch = true;
	public int size;
	public Vector2 dragAreaFrom;
	public Vector2 dragAreaTo;
	private Vector2 objectStartPos;
	private Vector3 touchDragStartPos;
	public Vector3 dragStartPos;

	Level019Controller controller;
	// Use this for initialization
	void Start () {
		controller = GameObject.Find("Items").GetComponent<Level019Controller>();
	}

	void Awake () {
		objectStartPos = transform.position;
	}

	
	// Update is called once per frame
	void Update () {
	
	}


	private void OnTouchDown (Vector2 pos)
	{
		if (!isTouch) {
			return;
		}
		GetComponentInParent<Level019Controller>().deactivateAll(gameObject);
		dragStartPos = gameObject.transform.position;
		// Offset from touch to stone, so the stone keeps its place under the finger rather than
		// jumping its centre to it.
		touchDragStartPos = dragStartPos - Camera.main.ScreenToWorldPoint(pos);		
	}

	private void OnTouchDrag (Vector2 pos)
	{
		if (!isTouch) {
			return;
		}
		
		// Only a stone whose collider the controller left enabled can be moved.
		if (collider2D.enabled) {
			Vector3 dragPos = Camera.main.ScreenToWorldPoint(pos) + touchDragStartPos;
			transform.position = dragPos;
		}
	}



	private void OnTouchUp ()
	{
		if (!isTouch) {
			return;
		}
		// Drop zones by x: below -1 is peg 1, from -1 up to 0.7 is peg 2, and 0.7 and above is peg
		// 3; a stone released at x = 0 goes to peg 2.
		if (gameObject.transform.position.x < -1f) {
			controller.addGameObjInPosition(gameObject, 1);
		} else if (gameObject.transform.position.x >= -1f && gameObject.transform.position.x < 0.7f) {
			controller.addGameObjInPosition(gameObject, 2);
		} else if (gameObject.transform.position.x >= 0.7f) {
			controller.addGameObjInPosition(gameObject, 3);
		}
	}



}
