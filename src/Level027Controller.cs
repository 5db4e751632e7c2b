/*
 * Builds the snowman in order. The three snowballs are revealed one by one, each only if the
 * previous one is showing, and each step sets snow.currentState so SnowLevel027 grows the next
 * ball. The third ball deactivates the snow and enables the colliders of the six decoration
 * pickups. Each show method for a decoration activates its part and rechecks whether all six are
 * present, and the key appears when they are. openDoor opens the exit and disables this object's
 * collider.
 */
using UnityEngine;

public class Level027Controller : MonoBehaviour {


	public GameObject round1;
	public GameObject round2;
	public GameObject round3;

	public GameObject stounEnt;
	public GameObject stoun;

	public GameObject hand1Ent;
	public GameObject hand2Ent;

	public GameObject hatEnt;
	public GameObject hat;

	public GameObject carrotEnt;
	public GameObject carrot;

	public GameObject hand1;
	public GameObject hand2;

	public GameObject scarf;
	public GameObject scarfEnt;

	public GameObject key;

	public SnowLevel027 snow;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showRound1(){
		round1.GetComponent<SpriteRenderer>().enabled = true;
		round1.audio.Play();
		// State 1 lets SnowLevel027 grow its second ball on later drags.
		snow.currentState = 1;
	}

	public void showRound2(){
		if(round1.GetComponent<SpriteRenderer>().enabled){
			round2.GetComponent<SpriteRenderer>().enabled = true;
			round2.audio.Play();
			snow.currentState = 2;
		}
	}

	public void showRound3(){
		if(round2.GetComponent<SpriteRenderer>().enabled){
			round3.GetComponent<SpriteRenderer>().enabled = true;
			round3.audio.Play();
			snow.currentState = 3;
			snow.disableObj();
			stounEnt.SetActive(true);
			stounEnt.GetComponent<BoxCollider2D>().enabled = true;
			hatEnt.GetComponent<BoxCollider2D>().enabled = true;
			carrotEnt.GetComponent<BoxCollider2D>().enabled = true;
			hand1Ent.GetComponent<BoxCollider2D>().enabled = true;
			hand2Ent.GetComponent<BoxCollider2D>().enabled = true;
			scarfEnt.GetComponent<BoxCollider2D>().enabled = true;
		}
	}

	public void showCarrot(){
		carrot.SetActive(true);
		sheckFinish();
	}

	public void showHat(){
		hat.SetActive(true);
		sheckFinish();
	}

	public void showHand1(){
		hand1.SetActive(true);
		sheckFinish();
	}

	public void showHand2(){
		hand2.SetActive(true);
		sheckFinish();
	}

	public void showStoun(){
		stoun.SetActive(true);
		sheckFinish();
	}

	public void showScarf(){
		scarf.SetActive(true);
		sheckFinish();
	}

	public void showKey(){
		key.SetActive(true);
		key.audio.Play();
	}

	/// <summary>
	/// The order of placement does not matter; whichever decoration arrives last brings out the
	/// key.
	/// </summary>
	void sheckFinish(){
		if(carrot.activeSelf && 
		   hat.activeSelf && 
		   hand1.activeSelf && 
           hand2.activeSelf && 
           stoun.activeSelf &&
		   scarf.activeSelf){
			showKey();
		}
	}

	public void openDoor(){
		GameObject.Find("Exit").GetComponent<Exit>().open();
		this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
	}
}
