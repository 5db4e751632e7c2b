/*
 * Runs the cat-and-mouse level. While the mouse is loose it flips from side to side. Catching it
 * sets state to 1, which lets the bell call the girl. Showing the second milk then brings the
 * second cat, removes the first one and opens the exit.
 */
using UnityEngine;

public class Level010Listener : MonoBehaviour
{
    public GameObject mouse;
	public GameObject cat1;
	public GameObject bell;
	public GameObject girl;
	public GameObject milk2;
	public GameObject cat2;
	public GameObject plac;
    private Entity mouseEntity;
    public int maxTime = 30;
    private int timer;
    private int state;
	
	// Use this for initialization
	void Start()
	{
        this.mouseEntity = mouse.GetComponent<Entity>();
        state = 0;
	}

	// Update is called once per frame
	void Update()
	{  
        // The timer counts frames, not seconds. Starting from 0, the first flip happens on frame
        // 31; timer then restarts at 1, so with maxTime 30 the mouse flips every 30 frames after
        // that.
        if(!mouseEntity.IsInInventory)
        {
            if (timer >= maxTime)
            {
                mouse.audio.Play();
                // Negating the local x position and x scale mirrors the mouse across its parent's
                // origin and turns it to face the other way.
                this.mouse.transform.localPosition = new Vector3(-1f*mouse.transform.localPosition.x, mouse.transform.localPosition.y, mouse.transform.localPosition.z);
                this.mouse.transform.localScale = new Vector3(-1f*mouse.transform.localScale.x, mouse.transform.localScale.y, mouse.transform.localScale.z);
                timer = 0;
            }
            timer++;
        } 

	}

	public void haveMouse()
	{
		this.cat1.GetComponent<Animator>().SetTrigger("have_mouse");
		this.cat1.audio.Play();
        state = 1;
	}

	public void is_bell()
	{
		if(state == 1 )
		{
			bell.GetComponent<Animator>().SetTrigger("bell");
			bell.audio.Play();
		}
	}

    public int getState()
    {
        return state;
    }

	public void colliderMilk2Enable()
	{
		this.milk2.GetComponent<BoxCollider2D>().enabled = true;
	}

	public void showMilk2()
	{
		this.milk2.GetComponent<SpriteRenderer>().enabled = true;
		this.Invoke("showCat2",1f);
	}

	private void showCat2()
	{
		this.cat2.GetComponent<SpriteRenderer>().enabled = true;
		this.cat2.GetComponent<Animator>().SetTrigger("go_cat");
		this.cat2.audio.Play();
		this.cat1.SetActive(false);
		this.Invoke("removePlac", 1f);
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
	}
	private void removePlac()
	{
		this.plac.GetComponent<Animator>().SetTrigger("go_plac");
	}
}
