using UnityEngine;

public class OpenDoor005 : MonoBehaviour
{
  // Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnTouchDown(Vector2 pos)
	{
		var exit = GameObject.Find("Exit");
		exit.GetComponent<Exit>().openDelayed_05();
        this.gameObject.GetComponent<AudioSource>().Play();
		// Shows the open sprite and turns off the collider so a second tap cannot reopen the exit.
		this.GetComponent<SpriteRenderer>().enabled = true;
		this.GetComponent<BoxCollider2D>().enabled = false;
	}
}
