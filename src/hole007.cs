/*
 * Each call shows the hole and widens it. The third call reveals the scorobey and turns off the
 * hole's collider.
 */
using UnityEngine;

public class hole007 : MonoBehaviour
{
	private int tapCount;
	public GameObject scorobey;	
	
	// Use this for initialization
	void Start()
	{
		this.tapCount = 0;
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void showHole()
	{
		if(this.tapCount <= 3)
		{
			this.tapCount++;
			this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			// The target width is the current x scale plus 0.2, so a hole at 1.0 reaches 1.6 after
			// three calls once each tween has finished.
			TweenScale.Begin(this.gameObject, 0.2f, new Vector3(this.gameObject.transform.localScale.x + 0.2f, this.gameObject.transform.localScale.y, this.gameObject.transform.localScale.z));
			if(this.tapCount == 3)
			{
				this.scorobey.SetActive(true);               
				this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			}
			
		}
	}
}
