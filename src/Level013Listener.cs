/*
 * Counts taps on a sword and a desk. From the third sword tap on, the sword plays anim2, gets its
 * own collider and takes the man's away. The third desk tap plays anim2, disables the desk's
 * collider and opens the Exit.
 */
using UnityEngine;

public class Level013Listener : MonoBehaviour {
	public GameObject bat;
	public GameObject sword;
	public GameObject man;
	public GameObject desk;
	private int swordTapCount;
	private int deskTapCount;
	// Use this for initialization
	void Start () {
		swordTapCount = 0;
		deskTapCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void sword_attac()
	{
		sword.audio.Play();
		if (swordTapCount >= 2)
		{
			sword.GetComponent<Animator>().SetTrigger("anim2");
			sword.GetComponent<BoxCollider2D>().enabled = true;
			man.GetComponent<BoxCollider2D>().enabled = false;
			// Turning the Animator off 0.2 s in holds the sword in whatever pose anim2 has
			// reached.
			Invoke("animatorSwordDisabl",0.2f);
		}
		else
		{
			sword.GetComponent<Animator>().SetTrigger("anim1");
		}
		swordTapCount ++;
	}
	private void animatorSwordDisabl()
	{
		sword.GetComponent<Animator>().enabled = false;
	}

	public void desk_attac()
	{
		sword.audio.Play();
		// Counts 0 and 1 play anim1. Count 2 finishes the desk, and its collider goes off with it.
		if (deskTapCount <= 1)
		{
			desk.GetComponent<Animator>().SetTrigger("anim1");
		}
		else{
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
			desk.GetComponent<BoxCollider2D>().enabled = false;
			desk.GetComponent<Animator>().SetTrigger("anim2");
		}
	deskTapCount ++;	
	}

}
