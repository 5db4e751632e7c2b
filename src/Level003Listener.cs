/*
 * Burns the mummy with a lit torch. fireMummy shows the flames, hides the mummy and its hands
 * after two seconds, and opens the exit at 2.5 s. Meanwhile a self-rescheduling loop plays the
 * mummy's sound at random intervals.
 */
using System;
using UnityEngine;

public class Level003Listener : MonoBehaviour
{
	public GameObject[] fire;
	public GameObject hand1;
	public GameObject hand2;
	public GameObject torchFire;
	public GameObject particle1;
	public GameObject particle2;
	public GameObject particle3;

	// Use this for initialization
	void Start()
	{
		foreach (var obj in this.fire)
		{
			obj.SetActive(false);
		}
		this.playMummySound();
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void fireMummy()
	{
		if (this.torchFire.activeSelf)
		{
			GameObject.Find("torch").audio.Play();
			GameObject.Find("sound_mummy").audio.Play();
			foreach (var obj in this.fire)
			{
				obj.SetActive(true);            
				obj.GetComponent<SpriteRenderer>().color =  new Color(1f, 1f, 1f, 1f);
			}

			this.Invoke("hideMummy", 2f);
			// 2.5 s equals the 2 s delay plus the 0.5 s fade in hideMummy, so the exit opens just
			// as the mummy disappears.
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed(2.5f);

		}
	}
	
	private void hideMummy()
	{
		TweenColor.Begin(this.gameObject, 0.5f, new Color(1f, 1f, 1f, 0f));
		TweenColor.Begin(this.hand1, 0.5f, new Color(1f, 1f, 1f, 0f));
		TweenColor.Begin(this.hand2, 0.5f, new Color(1f, 1f, 1f, 0f));
		foreach (var obj in this.fire)
		{
			TweenColor.Begin(obj, 0.5f, new Color(1f, 1f, 1f, 0f));           			
		}

		this.particle1.SetActive(false);
		this.particle2.SetActive(false);
		this.particle3.SetActive(false);

		this.Invoke("offMummy", 0.6f);

	}

	private void offMummy()
	{
		this.gameObject.SetActive(false);
	}

	private void playMummySound()
	{
		this.gameObject.audio.Play();
		// The int overload of Random.Range excludes 10, so the next sound comes 3 to 9 whole
		// seconds later.
		this.Invoke("playMummySound", UnityEngine.Random.Range(3, 10));
	}
}
