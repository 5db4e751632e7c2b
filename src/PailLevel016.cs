/*
 * Moves the pail with device tilt and keeps its label above it. EggLevel016 calls eggAdd on a
 * catch and eggRemove on a miss. The count stays between 0 and 30, and reaching 30 opens the Exit
 * and hides the egg.
 */
using UnityEngine;

public class PailLevel016 : MonoBehaviour {
public GameObject label;
public int eggCount;
public float speed = 0.05f;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		label.transform.position = new Vector3(gameObject.transform.position.x, label.transform.position.y, label.transform.position.z);
	}

	void FixedUpdate(){
		// Tilt beyond ±0.2 moves the pail by speed each physics step. It stops once x passes 2 or
		// -2, so it can overshoot by one step.
		if (Input.acceleration.x > .2f){
			if (gameObject.transform.position.x < 2f){
				gameObject.transform.position = new Vector3(gameObject.transform.position.x +speed, gameObject.transform.position.y,  gameObject.transform.position.z);
			}
		} else if (Input.acceleration.x < -0.2f){
			if (gameObject.transform.position.x >  -2f){
				gameObject.transform.position = new Vector3(gameObject.transform.position.x -speed, gameObject.transform.position.y,  gameObject.transform.position.z);
			}
		}
	}

	public void eggAdd()
	{
		if (eggCount < 30)
		{
			eggCount++;
		}
		// Pads one-digit counts with a zero: 7 shows "30/07", 12 shows "30/12".
		if (eggCount>9)
		{
			label.GetComponent<UILabel>().text = "30/"+eggCount;
		}
		else{
			label.GetComponent<UILabel>().text = "30/0"+eggCount;
		}
		if (eggCount == 30)
		{
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
			// Deactivating the egg stops its Update, which ends the drops.
			GameObject.Find("egg").SetActive(false);
		}
	}
	
	public void eggRemove()
	{
		if (eggCount > 0)
		{
			eggCount--;
		}
		
		if (eggCount>9)
		{
			label.GetComponent<UILabel>().text = "30/"+eggCount;
		}
		else{
			label.GetComponent<UILabel>().text = "30/0"+eggCount;
		}
	}
}
