/*
 * Lights the two placed dynamite sticks. fireDinamit shows the fuses, uses up the held inventory
 * item at once, and asks the Bomb object to explode 0.3 s later.
 */
using UnityEngine;

public class ShowDinamit009 : MonoBehaviour
{
  public GameObject fire1;
	public GameObject fire2;
	
	public GameObject dinamit1;
	public GameObject dinamit2;		
	private GameObject bomb;
	
    // Use this for initialization
	void Start()
	{
		this.bomb = GameObject.Find("Bomb");
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void showDinamit()
	{
		this.GetComponent<SpriteRenderer>().enabled = true;
	}

	public void fireDinamit()
	{
		// This is the same readiness check as Bomb009.fireBomb, which repeats it when the delayed
		// call arrives.
		if(this.dinamit1.activeSelf && this.dinamit2.activeSelf && this.dinamit1.GetComponent<SpriteRenderer>().enabled  && this.dinamit2.GetComponent<SpriteRenderer>().enabled)
		{
			this.fire1.SetActive(true);
			this.fire2.SetActive(true);
			this.Invoke("fireBomb", 0.3f);
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		}
	}

	private void fireBomb()
	{
		this.bomb.GetComponent<Bomb009>().fireBomb();
	}
}
