/*
 * Ringing the bell either scares the girl or, once Level010Listener reports state 1, sends her off
 * and unlocks the second milk.
 */
using UnityEngine;

public class BellLevel010 : MonoBehaviour
{
  public GameObject girl;
	private Level010Listener levelListener;
	
	// Use this for initialization
	void Start()
	{
		this.levelListener = GameObject.Find("Items").GetComponent<Level010Listener>();
	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnTouchDown(Vector2 pos)
	{
        // State 0 means the cat has no mouse yet. In that case only the girl's sound plays, one
        // second later.
        if (levelListener.getState() < 1)
        {            
            this.Invoke("imScared", 1f);
        }
        else
        {
            this.girl.GetComponent<Animator>().SetTrigger("go_girl");
            this.levelListener.colliderMilk2Enable();
        }
		this.gameObject.GetComponent<Animator>().SetTrigger("bell");
		 this.gameObject.audio.Play();
	}
   
    private void imScared()
    {
        girl.audio.Play();
    }
}
