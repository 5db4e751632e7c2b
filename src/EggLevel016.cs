/*
 * Drops an egg from one of three chickens and scores it against the pail. Each frame the egg falls
 * by speed. A catch inside the pail's window calls PailLevel016.eggAdd and restarts the drop. A
 * fall below -2.2 calls eggRemove and restarts.
 */
using UnityEngine;

public class EggLevel016 : MonoBehaviour {
	GameObject pail;
	GameObject chicken_L;
	GameObject chicken_R;
	GameObject chicken_C;
	/// <summary>
	/// Half-width of the catch zone: with the pail at x = 1, an egg counts between x 0.5 and 1.5.
	/// </summary>
	public float pailWith = 0.5f;
	private float speed = 0.05f;
	

	// Use this for initialization
	void Start () {
		pail = GameObject.Find("pail");
		chicken_L = GameObject.Find("chicken_L");
		chicken_R = GameObject.Find("chicken_R");
		chicken_C = GameObject.Find("chicken_C");
		StartEgg();
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y-speed, gameObject.transform.position.z);
		// After a catch, StartEgg moves the egg back to y 3.3 at once, so each fall scores at most
		// once.
		if ((gameObject.transform.position.x > pail.transform.position.x-pailWith) && (gameObject.transform.position.x < pail.transform.position.x+pailWith) && (gameObject.transform.position.y < -0.75f) && (gameObject.transform.position.y > -1f))
		{
			StartEgg();
			pail.audio.Play();
			pail.GetComponent<Animator>().SetTrigger("anim1");
			pail.GetComponent<PailLevel016>().eggAdd();
			// Speed starts at 0.05 and rises by 0.01 per catch until it is no longer below 0.1, so
			// drops get faster for roughly five catches.
			if (speed<0.1f)
			{
				speed=speed+0.01f;
			}
		}
		if (gameObject.transform.position.y < -2.2f)
		{
			pail.GetComponent<PailLevel016>().eggRemove();
			StartEgg();
			audio.Play();
		}
	}

	public void StartEgg()
	{
		// With int arguments the upper bound is excluded, so rand is 1, 2 or 3, one per chicken.
		int rand = Random.Range(1, 4);
		float posX = 0f;
		if (rand == 1)
		{
			// The left chicken keeps a negative x scale so it stays mirrored while enlarged.
			TweenScale.Begin(chicken_L, 0.1f, new Vector3(-1.1f, 1.1f, 1f));
			posX = -1.9f;
		}
		if (rand == 2)
		{
			TweenScale.Begin(chicken_C, 0.1f, new Vector3(1.1f, 1.1f, 1f));
			posX = 0f;
			
		}
		if (rand == 3)
		{
			TweenScale.Begin(chicken_R, 0.1f, new Vector3(1.1f, 1.1f, 1f));
			posX = 1.9f;
		}
		chicken_L.audio.Play();
		// ChickenScale returns all three to normal size once the 0.1 s grow tween is done.
		Invoke("ChickenScale",0.1f);
		gameObject.transform.position = new Vector3(posX, 3.3f, gameObject.transform.position.z);
	}

	private void ChickenScale()
	{
		TweenScale.Begin(chicken_L, 0.1f, new Vector3(-1f, 1f,1f));
		TweenScale.Begin(chicken_R, 0.1f, new Vector3(1f, 1f, 1f));
		TweenScale.Begin(chicken_C, 0.1f, new Vector3(1f, 1f, 1f));
	}
}
