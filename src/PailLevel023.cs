/*
 * Lets the pail be dragged inside a box set around its start position, and springs it back on
 * release. Reaching the bottom edge of the box plays the water sound once per grab. If the magnet
 * sprite is visible to a camera at that moment, the key is shown. showMagnet reveals the magnet
 * and removes the active inventory item, but only once showPail has enabled the pail's sprite.
 */
using UnityEngine;

public class PailLevel023 : MonoBehaviour {
	
	/// <summary>
	/// Lock drag for axis XY
	/// </summary>
	public bool lockX, lockY;
	/// <summary>
	/// Drag area
	/// </summary>
	public Vector2 dragAreaFrom, dragAreaTo;

	/// <summary>
	/// Start position of object - for limit pos
	/// </summary>
	private Vector2 objectStartPos;
	/// <summary>
	/// Flag - for limit pos is logic
	/// </summary>
	private bool isLimited;
	public bool isTouch =true;
	private Vector3 touchDragStartPos,dragStartPos;

	public GameObject desk;

	public GameObject magnet;

	private  bool audioRedy;

	public AudioSource audioWoter;

	public GameObject key;

	void Awake()
	{
		objectStartPos = transform.position;
	}

	void OnTouchDown(Vector2 pos) {
		if(!isTouch){
			return;
		}
		audioRedy = true;
		dragStartPos = gameObject.transform.position;
		// Keeps the offset between the touch point and the object, so the pail keeps its grip
		// point instead of jumping its centre to the finger.
		touchDragStartPos = dragStartPos - Camera.main.ScreenToWorldPoint(pos);
		isLimited = isLimit();

	}
	
	void OnTouchDrag(Vector2 pos) {
		if(!isTouch){
			return;
		}
		if(collider2D.enabled){
			Vector3 newPos = Camera.main.ScreenToWorldPoint(pos) + touchDragStartPos;
			
			if (isLimited) {
				if (!lockX)
					newPos.x = Mathf.Clamp(newPos.x, objectStartPos.x + dragAreaFrom.x, objectStartPos.x + dragAreaTo.x);				
				if (!lockY)
					newPos.y = Mathf.Clamp(newPos.y, objectStartPos.y + dragAreaFrom.y, objectStartPos.y + dragAreaTo.y);				
			}
			
			if (lockX)
				newPos.x = dragStartPos.x;
			
			if (lockY)
				newPos.y = dragStartPos.y;
			
			transform.position = newPos;

			// Exact float equality works here because Clamp returns the lower bound itself
			// whenever the finger goes below it.
			if(newPos.y == objectStartPos.y + dragAreaFrom.y){
				if(audioRedy){
					audioWoter.Play();
				}
				if(magnet.GetComponent<SpriteRenderer>().isVisible){
					showKey();
				}
				audioRedy = false;
			}
		}
	}

	void OnTouchUp()
	{
		if(!isTouch){
			return;
		}
		TweenPosition.Begin(this.gameObject,0.2f,dragStartPos);
	}


	bool isLimit()
	{
		return dragAreaFrom != Vector2.zero || dragAreaTo != Vector2.zero ? true : false;
	}

	public void showMagnet(){
		if(this.gameObject.GetComponent<SpriteRenderer>().enabled){
			magnet.GetComponent<SpriteRenderer>().enabled = true;
			magnet.GetComponent<BoxCollider2D>().enabled = false;
			magnet.audio.Play();
			GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity().GetComponent<Entity>().removeFromInventory();
		}
	}

	public void showKey(){
		key.SetActive(true);
	}

	public void showPail(){
		this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
	}

}
