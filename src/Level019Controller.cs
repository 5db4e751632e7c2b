/*
 * Runs a three-peg stacking puzzle with four stones, where a stone may only land on an empty peg
 * or on a larger stone. Each peg is an ArrayList whose last element is its top stone. On a drop,
 * addGameObjInPosition locks all stones and either moves the stone or sends it back. After
 * stepTime, ActivateAllFirstElement unlocks only the top stone of each peg and checks whether all
 * four stones sit on the third peg.
 */
using UnityEngine;
using System.Collections;

public class Level019Controller : MonoBehaviour {

	public GameObject tree1, tree2, tree3, s1, s2, s3, s4;

	public ArrayList arr1, arr2, arr3;

	public float stepTime = 0.2f;
	/// <summary>
	/// Y coordinate for each stack height: index 0 is the bottom slot, and the fourth stone on a
	/// peg goes to -0.85.
	/// </summary>
	public float[] arrPosition = new float[] {-1.5f, -1.25f, -1.05f, -0.85f};


	// Use this for initialization
	void Start () {
		arr1 = new ArrayList ();
		arr2 = new ArrayList ();
		arr3 = new ArrayList ();
		// s4 is added first and becomes the bottom of peg 1; s1, added last, is its top.
		arr1.Add (s4);
		arr1.Add (s3);
		arr1.Add (s2);
		arr1.Add (s1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// position 1, 2 or 3 names the target peg; any other value moves nothing but still schedules
	/// the unlock. A move is accepted only onto an empty peg or a top stone with a strictly greater
	/// size. Dropping a stone back on its own peg compares it with itself and fails, so it tweens
	/// back to dragStartPos.
	/// </summary>
	public void addGameObjInPosition(GameObject obj, int position){
		deactivateAll ();
		audio.Play();
		if (position == 1) {
			if (arr1.Count > 0) {
				if (((GameObject)arr1[arr1.Count-1]).GetComponent<StounLevel019>().size > obj.GetComponent<StounLevel019>().size) {
					removeElement (obj);
					arr1.Add (obj);
					// Count - 1 is the new top slot, so the first stone on an empty peg goes to
					// arrPosition[0].
					TweenPosition.Begin(obj, stepTime, new Vector3 (tree1.transform.position.x, arrPosition[arr1.Count - 1], obj.transform.position.z) );
				} else {
					TweenPosition.Begin(obj, stepTime, obj.GetComponent<StounLevel019>().dragStartPos );
				}
			} else {
				removeElement (obj);
				arr1.Add (obj);
				TweenPosition.Begin(obj, stepTime, new Vector3 (tree1.transform.position.x, arrPosition[arr1.Count - 1], obj.transform.position.z) );
			}
		}
		if (position == 2) {
			if (arr2.Count > 0) {
				if (((GameObject)arr2[arr2.Count-1]).GetComponent<StounLevel019>().size > obj.GetComponent<StounLevel019>().size) {
					removeElement (obj);
					arr2.Add (obj);
					TweenPosition.Begin(obj, stepTime, new Vector3 (tree2.transform.position.x, arrPosition[arr2.Count - 1], obj.transform.position.z) );
				} else {
					TweenPosition.Begin(obj, stepTime, obj.GetComponent<StounLevel019>().dragStartPos );
				}
			} else {
				removeElement (obj);
				arr2.Add (obj);
				TweenPosition.Begin(obj, stepTime, new Vector3 (tree2.transform.position.x, arrPosition[arr2.Count - 1], obj.transform.position.z) );
			}
		}
		if (position == 3) {
			if (arr3.Count > 0) {
				if (((GameObject)arr3[arr3.Count-1]).GetComponent<StounLevel019>().size > obj.GetComponent<StounLevel019>().size) {
					removeElement (obj);
					arr3.Add (obj);
					TweenPosition.Begin(obj, stepTime, new Vector3 (tree3.transform.position.x, arrPosition[arr3.Count - 1], obj.transform.position.z) );
				} else {
					TweenPosition.Begin(obj, stepTime, obj.GetComponent<StounLevel019>().dragStartPos );
				}
			} else {
				removeElement (obj);
				arr3.Add (obj);
				TweenPosition.Begin(obj, stepTime, new Vector3 (tree3.transform.position.x, arrPosition[arr3.Count - 1], obj.transform.position.z) );
			}
		}
		// Colliders stay off until the tween has had stepTime to finish.
		Invoke ("ActivateAllFirstElement", stepTime);
	}

	
	public void removeElement(GameObject obj){
		if (arr1.Contains(obj)) {
			arr1.Remove(obj);
		}
		if (arr2.Contains(obj)) {
			arr2.Remove(obj);
		}
		if (arr3.Contains(obj)) {
			arr3.Remove(obj);
		}
	}

	public void ActivateAllFirstElement(){
		ActivateFirstElement(arr1);
		ActivateFirstElement(arr2);
		ActivateFirstElement(arr3);
	}

	/// <summary>
	/// Enables only the last, top element's collider; FinishCheck runs after each peg, so three
	/// times per unlock.
	/// </summary>
	private void ActivateFirstElement(ArrayList arr){
		for (int i = 0; i < arr.Count; i++) {
			if (i != arr.Count-1) {
				((GameObject)arr[i]).GetComponent<BoxCollider2D>().enabled = false;
			} else {
				((GameObject)arr[i]).GetComponent<BoxCollider2D>().enabled = true;
			}
		}
		FinishCheck();
	}


	private void deactivateAll(){
		s1.GetComponent<BoxCollider2D>().enabled = false;
		s2.GetComponent<BoxCollider2D>().enabled = false;
		s3.GetComponent<BoxCollider2D>().enabled = false;
		s4.GetComponent<BoxCollider2D>().enabled = false;
	}

	public void deactivateAll(GameObject obj){
		if (!obj.Equals(s1)) {
			s1.GetComponent<BoxCollider2D>().enabled = false;
		}
		if (!obj.Equals(s2)) {
			s2.GetComponent<BoxCollider2D>().enabled = false;
		}
		if (!obj.Equals(s3)) {
			s3.GetComponent<BoxCollider2D>().enabled = false;
		}
		if (!obj.Equals(s4)) {
			s4.GetComponent<BoxCollider2D>().enabled = false;
		}
	}

	private void FinishCheck(){
		// All four stones on peg 3 completes the puzzle, and every stone is locked again.
		if (arr3.Count == 4) {
			GameObject.Find("Exit").GetComponent<Exit>().open();
			deactivateAll ();
			this.GetComponent<Animator>().SetTrigger("finish");
		}
	}
}
