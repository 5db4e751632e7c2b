/*
 * Dresses the man part by part. Each of the four show methods reveals one piece and plays a sound.
 * verifikation sends the man off and opens the exit once all four renderers are on.
 */
using UnityEngine;

public class Level011Listener : MonoBehaviour
{
    public GameObject leg_right;
    public GameObject leg_left;
    public GameObject jaket;
    public GameObject pen;
	public GameObject man;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	public void showLegRight()
	{
		this.leg_right.GetComponent<SpriteRenderer>().enabled = true;
		this.audio.Play();
		this.verifikation();
	}

	public void showLegLeft()
	{
		this.leg_left.GetComponent<SpriteRenderer>().enabled = true;
		  this.audio.Play();
		this.verifikation();
	}

	public void showJaket()
	{
		this.jaket.GetComponent<SpriteRenderer>().enabled = true;
		  this.audio.Play();
		this.verifikation();
	}

	public void showPen()
	{
		this.pen.GetComponent<SpriteRenderer>().enabled = true;
		  this.audio.Play();
		this.verifikation();
	}

	private void verifikation()
	{
		// Checking all four after every piece means the pieces can arrive in any order; the
		// renderers themselves are the only record of progress.
		if(this.leg_right.GetComponent<SpriteRenderer>().enabled && this.leg_left.GetComponent<SpriteRenderer>().enabled && this.jaket.GetComponent<SpriteRenderer>().enabled && this.pen.GetComponent<SpriteRenderer>().enabled)
		{
			this.man.GetComponent<Animator>().SetTrigger("man_go");
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
		}
	}
}
