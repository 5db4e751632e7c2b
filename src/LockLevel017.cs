/*
 * Opens the lock: plays its animation, opens the Exit and disables the lock's collider. It then
 * disables the bell's collider and plays the lock sound 0.3 s later.
 */
using UnityEngine;

public class LockLevel017 : MonoBehaviour {
GameObject bell;
	// Use this for initialization
	void Start () {
	bell = GameObject.Find("bell");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void openLock()
	{
		gameObject.GetComponent<Animator>().SetTrigger("anim1");
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
		// If bell was not found in Start, the catch swallows the failure. The lock still opens,
		// but the delayed sound is skipped.
		try{
			bell.GetComponent<BoxCollider2D>().enabled = false;
			Invoke("audioPlay", 0.3f);
		}
		catch (System.Exception)
		{
			
		}
		
	}
	private void audioPlay()
	{
		audio.Play();
	}
}
