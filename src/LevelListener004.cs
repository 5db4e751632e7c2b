/*
 * Hides the rope pieces at start and shows all three together in showRope. goCamel starts the
 * camel only once the rope is visible.
 */
using UnityEngine;

public class LevelListener004 : MonoBehaviour
{
	public GameObject ropeCamel;
	public GameObject ropeStatue;
	public GameObject rope;
	public GameObject door;
	public AudioSource movingSound;
	public AudioSource fillSound;
    public AudioSource soundWhip;
	
	// Use this for initialization
	void Start()
	{
		this.ropeCamel.SetActive(false);
		this.rope.SetActive(false);
		this.ropeStatue.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void showRope()
	{
		
		this.ropeCamel.SetActive(true);
		this.rope.SetActive(true);
		this.ropeStatue.SetActive(true);
	}

	public void goCamel()
	{
		if(this.rope.activeSelf)
		{
            this.soundWhip.Play();
			this.gameObject.GetComponent<Animator>().SetTrigger("goCamel");
			// The sounds are timed against the goCamel animation: fill at 2.9 s and moving at 3.3
			// s, while the door is activated at once.
			this.Invoke("playFill", 2.9f);
			this.Invoke("playMoving", 3.3f);
			door.SetActive(true);
		}		
	}

	public void playMoving()
	{
		movingSound.Play();
	}

	public void playFill()
	{
		fillSound.Play();
	}
}
