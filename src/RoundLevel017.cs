/*
 * Turns a winch one fixed step per drag event, whatever the finger's distance. When the bell's
 * BellLevel017 and the rope's RopeLevel017 both report complete, each drag also lifts both. The
 * lifting stops once the ball reaches y 2.4, and BellLevel017 enables the key on the way up.
 */
using UnityEngine;

public class RoundLevel017 : MonoBehaviour {
	public Vector2 oldVector;
	public GameObject ball;
	public GameObject rope;
	private float state = 100;
	public float maxState = 200;
	private float speed = 1;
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
		// At y 2.4 and above, the winch stops turning as well as lifting.
		if (ball.transform.position.y < 2.4f)
		{
			transform.Rotate(0f,0f,speed);
			if ((ball.GetComponent<BellLevel017>().complete) && (rope.GetComponent<RopeLevel017>().complete))
			{
				// With speed 1, each drag event raises ball and rope by 0.02.
				ball.transform.position = new Vector3(ball.transform.position.x, ball.transform.position.y + speed/50, ball.transform.position.z);
				rope.transform.position = new Vector3(rope.transform.position.x, rope.transform.position.y + speed/50, rope.transform.position.z);
			}
		}
		// A zero oldVector stands for no previous touch, so nothing is added on the first drag.
		if (!oldVector.Equals(new Vector2()))
		{		
			if (!audio.isPlaying && gameObject.GetComponent<BoxCollider2D>().enabled)
			{
				audio.Play();
			}
			// state accumulates here, but nothing reads it.
			state += Mathf.Abs(oldVector.x-pos.x);
		}
		oldVector = pos;
		
	}
	
	void OnTouchUp ()
	{
	}
}
