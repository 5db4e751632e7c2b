using UnityEngine;

public class RopeLevel017 : MonoBehaviour {
public bool complete;
	// Use this for initialization
	void Start () {
		complete = false;
	}
	
	void OnTouchDrag (Vector2 pos)
	{
		if (!audio.isPlaying)
			audio.Play();
	}

	// Update is called once per frame
	void Update () {
		if (!complete)
		{
			// Once the rope's local y falls to 2.85 or lower it is locked, and its collider is
			// switched off.
			if (gameObject.transform.localPosition.y <= 2.85f)
			{
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
				complete = true;
			}
		}
	}
}
