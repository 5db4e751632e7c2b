/*
 * Shows this piece, then opens the exit through openDelayed_05 only if the man, eye and scorobey
 * renderers are all enabled as well.
 */
using UnityEngine;

public class checkFinish007 : MonoBehaviour
{
  	public GameObject eye;
	public GameObject scorobey;
	public GameObject man;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	public void checkFinish()
	{
		this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		if(this.man.GetComponent<SpriteRenderer>().enabled && this.eye.GetComponent<SpriteRenderer>().enabled && this.scorobey.GetComponent<SpriteRenderer>().enabled)
		{
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		}
	}
}
