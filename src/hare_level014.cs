using UnityEngine;

public class hare_level014 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown (Vector2 pos)
	{
		// Tapping stops the animator and holds the hare in its current pose.
		gameObject.GetComponent<Animator>().enabled = false;
	}
}
