/*
 * Turns a wheel by horizontal drag while adding up the drag distance in state. Once the total
 * reaches maxState, the wheel plays round_go, the bat's collider turns on and the wheel's own
 * collider turns off.
 */
using UnityEngine;

public class RoundDrag013 : MonoBehaviour {
	public Vector2 oldVector;
	public GameObject bat;
	/// <summary>
	/// Start resets this to 0, so 100 never takes effect.
	/// </summary>
	private float state = 100;
	public float maxState = 200;
	// Use this for initialization
	void Start () {
		state = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTouchDown (Vector2 pos)
	{
	}
	
	void OnTouchDrag (Vector2 pos)
	{
		if (state < maxState)
		{
			// Turns by the x change in degrees about z, e.g. a move from 5 to 3 turns 2.
			transform.Rotate(0f,0f,oldVector.x-pos.x);
			Debug.Log("DRAG 013 = " + state);
		}	
		else
		{
			gameObject.GetComponent<Animator>().enabled = true;
			gameObject.GetComponent<Animator>().SetTrigger("round_go");
			bat.GetComponent<BoxCollider2D>().enabled = true;
			// The collider is still on only the first time this branch runs, so the bat sound
			// plays once.
			if (gameObject.GetComponent<BoxCollider2D>().enabled)
			{
				bat.audio.Play();
				transform.audio.Stop();
			}
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}
		// A zero oldVector means no previous point, so the first drag adds no distance.
		if (!oldVector.Equals(new Vector2()))
		{		
			if (!audio.isPlaying && gameObject.GetComponent<BoxCollider2D>().enabled)
			{
				audio.Play();
			}
				state += Mathf.Abs(oldVector.x-pos.x);
		}
		oldVector = pos;

	}
	
	void OnTouchUp ()
	{
	}
}
