/*
 * Pushes a bell aside once the device tilts right past 0.5, then after one second moves the key
 * under Items. When RoundLevel017 lifts the bell past a height, it switches the key's collider on.
 */
using UnityEngine;

public class BellLevel017 : MonoBehaviour {
public bool complete;
GameObject key;
bool keyActivate;
	// Use this for initialization
	void Start () {
		complete = false;
		key = GameObject.Find("key");
		keyActivate = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!complete)
		{
			if (Input.acceleration.x > 0.5)
			{
				DragBell();
			}
		}
		// keyActivate makes the key's collider turn on only once, on the first frame the bell is
		// high enough.
		if ((transform.position.y >= 0.1696612) && !keyActivate)
		{
			key.GetComponent<BoxCollider2D>().enabled = true;
			keyActivate = true;
		}
	}

	public void DragBell()
	{
		if (!complete)
		{
			TweenPosition.Begin(gameObject, 0.5f, new Vector3(-1.12f, gameObject.transform.position.y, gameObject.transform.position.z));
			complete = true;
			// showKey is called by name after the 0.5 s tween has finished.
			Invoke("showKey",1f);
			audio.Play();
		}	
	}

	private void showKey()
	{
		key.transform.parent = GameObject.Find("Items").transform;
	}
}
