/*
 * While an object named "sun" stays in this trigger, sun2 is shown and par fades in. If the
 * overlap lasts maxTime physics steps while par is still active, par is replaced by a flame, the
 * grass and flame fade out and ash appears. Leaving the trigger resets the count, hides sun2 and
 * fades par out. A tap drops the object to y -1.5 and plays its sound 0.2 s later.
 */
using UnityEngine;

public class BotlParthLevel026 : MonoBehaviour {

	public GameObject sun2;
	public GameObject par;

	public GameObject flame;

	public GameObject ash;
	public GameObject grass;

	public int maxTime = 200;
	int time;

	// Use this for initialization
	void Start () {
	
	}

	void OnTouchUp(){
		TweenPosition.Begin(this.gameObject,0.2f,new Vector3(this.gameObject.transform.position.x,-1.5f,this.gameObject.transform.position.z));
		Invoke("click",0.2f);
	
	}	

	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col){



		if(col.gameObject.name == "sun"){
			sun2.SetActive(true);
			if(par.activeSelf){
				TweenColor.Begin(par,2f,new Color(1f,1f,1f,1f));
	
			}
		}


	}

	void OnTriggerStay2D(Collider2D col){

				
		if(col.gameObject.name == "sun"){
			
			if(par.activeSelf){
				// The count goes up once per physics step, not once per second, and only while par
				// is active.
				time ++;
				if(time>=maxTime){
					par.SetActive(false);
					flame.SetActive(true);
					flame.audio.Play();
					TweenColor.Begin(grass,1f,new Color(1f,1f,1f,0f));
					TweenColor.Begin(flame,2f,new Color(1f,1f,1f,0f));
					ash.SetActive(true);
				}
				
			}
		}



	}

	void OnTriggerExit2D(Collider2D other) {		
		if(other.gameObject.name == "sun"){
			time = 0;
			sun2.SetActive(false);
			if(par.activeSelf){
				TweenColor.Begin(par,0.5f,new Color(1f,1f,1f,0f));
			}
		}
	}



	void click(){
		audio.Play();
	}
}
