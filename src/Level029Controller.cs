/*
 * Each tilt shrinks eath by 0.2 of scale and raises woter2's alpha by 0.2. The third tilt instead
 * scales eath to zero, makes woter2 fully opaque, removes the active inventory item, starts
 * round's animator, lights both lamps and opens the exit. From then on Update keeps woter2's sound
 * looping.
 */
using UnityEngine;

public class Level029Controller : MonoBehaviour {

	public GameObject eath;

	public GameObject woter;
	public GameObject woter2;

	public GameObject round;

	public GameObject lamp1;
	public GameObject lamp2;

	int state;

	float alphaCanal;

	// Use this for initialization
	void Start () {
		state = 0;
		TweenColor.Begin(woter2,0,new Color(1,1,1,0f));
	}
	
	// Update is called once per frame
	void Update () {
		playAydio();
	}

	public void tiltEath(){
		eath.audio.Play();
		eath.GetComponent<Animator>().SetTrigger("tilt");
		state ++;
		// alphaCanal starts at 0, so the first two tilts give alphas of 0.2 and 0.4.
		alphaCanal += 0.2f;
		if(state == 3){
			TweenScale.Begin(eath,0.5f,new Vector3(0f,0f,0f));
			TweenColor.Begin(woter2,0.5f,new Color(1f,1f,1f,1f));
			GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity().GetComponent<Entity>().removeFromInventory();
			round.GetComponent<Animator>().enabled = true;

			lamp1.SetActive(true);
			lamp2.SetActive(true);

			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
			woter.audio.Play();
		}else{
			float sizeX = eath.transform.localScale.x - 0.2f;
			TweenScale.Begin(eath,0.5f,new Vector3(sizeX,sizeX,1));
			
			TweenColor.Begin(woter2,0.5f,new Color(1f,1f,1f,alphaCanal));
		}
	}

	public void playAydio(){
		if(state >= 3){
			if(!woter2.audio.isPlaying){
				woter2.audio.Play();
			}
		}
	}
}
