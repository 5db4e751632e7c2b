/*
 * A tapped bottle drops to y -1.5. If it touches an object named "stone" within the next 0.2 s, it
 * shows part, plays the glass-break sound found at Start and deactivates itself.
 */
using UnityEngine;

public class BottleLevel026 : MonoBehaviour {

	AudioSource audioBreac;

	bool isTouchid;

	public GameObject part;

	// Use this for initialization
	void Start () {
		audioBreac = GameObject.Find("glass_break_audio").GetComponent<AudioSource>();

	}

	void OnTouchUp(){
		TweenPosition.Begin(this.gameObject,0.2f,new Vector3(this.gameObject.transform.position.x,-1.5f,this.gameObject.transform.position.z));
		Invoke("click",0.2f);
		isTouchid = true;
	}	
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter2D(Collider2D col){
		if(isTouchid){
			if(col.gameObject.name == "stone"){
				part.SetActive(true);
				audioBreac.Play();
				this.gameObject.SetActive(false);
			}
		}
	}


	/// <summary>
	/// Ends the breaking window, so the stone can break the bottle only right after a tap.
	/// </summary>
	void click(){
		isTouchid = false;
		audio.Play();
	}
}
