/*
 * Blows up the rock once both dynamite sticks are placed and shown. fire1 shakes the scene and
 * starts the fades. fire2 runs 0.1 s later, removes the pieces, levels the scene and opens the
 * exit.
 */
using UnityEngine;

public class Bomb009 : MonoBehaviour
{
  	public GameObject scene;
	public GameObject stoun;
	public GameObject dinamit1;
	public GameObject dinamit2;
	public GameObject fire_1;
	public GameObject fire_2;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	public void fireBomb()
	{
		// Both sticks must be active and have their renderers enabled; otherwise the call does
		// nothing.
		if (this.dinamit1.activeSelf && this.dinamit2.activeSelf && this.dinamit1.GetComponent<SpriteRenderer>().enabled  && this.dinamit2.GetComponent<SpriteRenderer>().enabled)
		{              
			this.fire1();
			this.Invoke("fire2", 0.1f);
		}
	}

	private void fire1()
	{
		this.gameObject.audio.Play();
		TweenRotation.Begin(this.scene, 0.1f, Quaternion.Euler(new Vector3(0f, 0f, 10f)));
		// The fade to alpha 0 takes 0.1 s, the same as the fire2 delay, so the objects are fully
		// faded when they are deactivated.
		TweenColor.Begin(this.stoun, 0.1f, new Color(1f, 1f, 1f, 0f));
		TweenColor.Begin(this.dinamit1, 0.1f, new Color(1f, 1f, 1f, 0f));
		TweenColor.Begin(this.dinamit2, 0.1f, new Color(1f, 1f, 1f, 0f));
	}

	private void fire2()
	{
		this.stoun.SetActive(false);
		this.fire_1.SetActive(false);
		this.fire_2.SetActive(false);
		this.dinamit1.SetActive(false);
		this.dinamit2.SetActive(false);
		TweenRotation.Begin(this.scene, 0.1f, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
}
