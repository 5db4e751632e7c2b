/*
 * Reveals the two desk pieces and the nose in turn. The second desk needs the first already shown
 * and uses up the held inventory item. The nose finishes the level by opening the exit.
 */
using UnityEngine;

public class Level001Listener : MonoBehaviour
{
  	public GameObject desk1;
	public GameObject desk2;
	public GameObject nose;
	
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showDesk1()
	{
		desk1.GetComponent<SpriteRenderer>().enabled = true;
	}

	public void showDesk2()
	{
		if(this.desk1.GetComponent<SpriteRenderer>().enabled)
		{
			this.desk2.GetComponent<SpriteRenderer>().enabled = true;
			this.desk2.GetComponent<BoxCollider2D>().enabled = true;
			
			// Assumes an entity is active in the inventory; it is removed once the desk is placed.
			var entity = GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity();
			entity.GetComponent<Entity>().remove();
			
		}
		
	}

	public void showNose()
	{
		this.nose.GetComponent<SpriteRenderer>().enabled = true;
		// The collider is turned off so the nose cannot be touched again.
		this.nose.GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("Items").GetComponent<Animator>().SetTrigger("hideSfincs");
		
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
}
