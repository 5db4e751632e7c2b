/*
 * Runs a puzzle where dragging on grass scatters sand and fades the grass out in 0.2 alpha steps.
 * Once it is nearly gone, held inventory items can be placed to show a tree, a stone, a pan, fire
 * and ears. Fire and ears work in either order; when both are present, par appears, pan2 becomes
 * pickable and the man's collider turns on. showPan3 finishes by opening the Exit and sending the
 * man off.
 */
using UnityEngine;

public class GrassLevel014 : MonoBehaviour {
/// <summary>
/// Grass alpha: 1 at start, then 0.8, 0.6, 0.4, 0.2 and about 0 after five drags.
/// </summary>
private float alfaCanal;
private int timer;
public GameObject sand;
public GameObject tree2;
public GameObject stoun2;
public GameObject pan2;
public GameObject fire;
public GameObject par;
public GameObject ears;
public GameObject pan3;
public GameObject par2;
public GameObject man;
private Vector2 oldPos;
private SpriteRenderer spriteRenderer;
private bool isActive;

	// Use this for initialization
	void Start () {
		alfaCanal = 1;
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		isActive = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown (Vector2 pos)
	{
		// Each touch-down re-arms isActive, so each separate drag lowers alpha once, not on every
		// drag frame.
		if (alfaCanal >0){
			sand.SetActive(true);
			sand.transform.position = new Vector3(0, 0, sand.transform.position.z);
			oldPos=pos;
			isActive = true;
		}
	}

	void OnTouchUp (Vector2 pos)
	{
		sand.SetActive(false);
	}

	void OnTouchDrag (Vector2 pos)
	{
		if (sand.activeSelf)
		{
			// Sand moves a tenth of the finger's x change sideways and always rises by that same
			// amount, whichever way the finger goes.
			sand.transform.position = new Vector3(sand.transform.position.x + (pos.x - oldPos.x)/10, sand.transform.position.y + Mathf.Abs((pos.x - oldPos.x)/10), sand.transform.position.z);
		}
		oldPos = pos;
		if (alfaCanal != 0 && isActive)
		{
			alfaCanal -= 0.2f;
			isActive = false;
			audio.Play();
			TweenColor.Begin(gameObject, 1f, new Color(1f,1f,1f, alfaCanal));
		}
	}

	public void showTree2()
	{
		// Only after the fifth fade step is alpha below 0.2; before that the held item is kept.
		if (alfaCanal < 0.2f){
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			tree2.SetActive(true);
		}
	}
	public void showStoun2()
	{
		if (alfaCanal < 0.2f){
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			stoun2.SetActive(true);
		}
	}

	public void showPan2()
	{
		// The pan also needs tree2 placed first.
		if (alfaCanal < 0.2f && tree2.activeSelf)
		{
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			pan2.SetActive(true);
		}
	}

	public void showFire()
	{
		// Fire needs the stone; the held item is consumed only when the fire actually appears.
		if (stoun2.activeSelf)
		{
			fire.SetActive(true);
			fire.audio.Play();
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			if (ears.activeSelf)
			{
				par.SetActive(true);
				par.audio.Play();
				par.GetComponent<TweenColor>().enabled = true;
				pan2.GetComponent<Entity>().clickToPickUp = true;
				man.GetComponent<BoxCollider2D>().enabled = true;
			}
		}

	}	

	public void showEars()
	{
		ears.SetActive(true);
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		// Repeats the tail of showFire so that whichever of fire and ears comes last completes the
		// same setup.
		if (fire.activeSelf)
		{
			par.SetActive(true);
			par.GetComponent<TweenColor>().enabled = true;
			pan2.GetComponent<Entity>().clickToPickUp = true;
			man.GetComponent<BoxCollider2D>().enabled = true;
			par.audio.Play();
		}
	}

	public void showPan3()
	{
		pan3.SetActive(true);
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		man.GetComponent<Animator>().SetTrigger("man_go");
		// With the grass collider off, further touches on the grass stop.
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
		// Slides tree2 to one unit below the grass object's position over half a second.
		TweenPosition.Begin(tree2, 0.5f, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y-1, gameObject.transform.position.z));
	}
}
