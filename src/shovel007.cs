/*
 * Moves the shovel to local y 0.3 over 0.4 s and plays its sound when the move ends. It also shows
 * the hole at once and disables its own ShakeListener.
 */
using UnityEngine;

public class shovel007 : MonoBehaviour
{
  	public GameObject hole;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	public void showLever()
	{
		TweenPosition.Begin(this.gameObject, 0.4f, new Vector3(this.gameObject.transform.localPosition.x, 0.3f, this.gameObject.transform.localPosition.z));
		this.Invoke("soundPlay",0.4f);
		this.hole.SetActive(true);
		this.gameObject.GetComponent<ShakeListener>().enabled = false;
	}
	
	private void soundPlay()
	{
		this.audio.Play();
	}
}
