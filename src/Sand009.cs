/*
 * Dragging sweeps sand off this pile. Each swipe pushes a sand sprite sideways and upward. When
 * the sprite leaves the centre the pile sinks, and it finally drops away to reveal the two
 * dynamite sticks.
 */
using UnityEngine;

public class Sand009 : MonoBehaviour
{
    public GameObject sand;
	private Vector2 oldPos;
	public GameObject dinamit1;
	public GameObject dinamit2;
  	public AudioSource sandAudio;
    // Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnTouchDown(Vector2 pos)
	{
		this.sand.SetActive(true);
		this.sand.transform.position = new Vector3(0f, 0f, this.sand.transform.position.z);

		oldPos = pos;
	}

	void OnTouchUp()
	{

	}


	void OnTouchDrag(Vector2 pos)
	{
		if(this.sand.activeSelf)
		{
			// The sand moves a fifth of the horizontal drag sideways and a tenth of it upward,
			// whatever the direction. Dragging 1 unit gives +0.2 x and +0.1 y.
			this.sand.transform.position = new Vector3(this.sand.transform.position.x + (pos.x - oldPos.x) / 5f, this.sand.transform.position.y + Mathf.Abs((pos.x - this.oldPos.x) / 10f), this.sand.transform.position.z);
		}
		oldPos = pos;

		// Past an |x| of 2, which is more than 10 units of net sideways drag, the sand is spent; a
		// new touch spawns it again at the centre.
		if (Mathf.Abs(this.sand.transform.position.x) > 2f && this.sand.activeSelf)
		{
			this.sandAudio.Play();
			this.sand.SetActive(false);
			if(this.gameObject.transform.position.y > -2f)
			{
				TweenPosition.Begin(this.gameObject, 0.3f, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y - 0.3f, this.gameObject.transform.position.z));
			}
			else
			{
				TweenPosition.Begin(this.gameObject, 0.3f, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y - 2f, this.gameObject.transform.position.z));
				Invoke("disableObj", 0.3f);
			}

		}
	}

	private void disableObj()
	{
		this.gameObject.SetActive(false);
		this.dinamit1.SetActive(true);
		this.dinamit2.SetActive(true);
	}
}
