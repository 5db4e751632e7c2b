/*
 * Each of the four brushes b1 to b4 must be soaked (Benz1 to Benz4) before it can be lit (b1Fire
 * to b4Fire); lighting an unsoaked brush does nothing. Lighting a brush flashes the shared fire
 * sprite at it, disables its collider and fades it out. When all four f flags are set, the exit
 * opens through openDelayed_1. hideB5 slides b5 aside, makes the barrel pickable and removes the
 * active inventory item.
 */
using UnityEngine;

public class Level025Controller : MonoBehaviour {

	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public GameObject b4;

	public GameObject b5;
	public GameObject barel;
	public GameObject fire;
	public bool benz1,benz2,benz3,benz4;
	public bool f1,f2,f3,f4;

	// Use this for initialization
	void Start () {
		benz1 = false;
		benz2 = false;
		benz3 = false;
		benz4 = false;

		f1 = false;
		f2 = false;
		f3 = false;
		f4 = false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void hideB5(){
		TweenPosition.Begin(b5,0.5f,new Vector3(b5.transform.position.x + 3f,b5.transform.position.y,b5.transform.position.z));
		b5.audio.Play();
		barel.GetComponent<Entity>().clickToPickUpTurnOn();
		GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity().GetComponent<Entity>().remove();
	}

	public void Benz1(){
		benz1 = true;
		barel.audio.Play();
	}

	public void Benz2(){
		benz2 = true;
		barel.audio.Play();
	}

	public void Benz3(){
		benz3 = true;
		barel.audio.Play();
	}

	public void Benz4(){
		benz4 = true;
		barel.audio.Play();
	}


	public void b1Fire(){
		if(benz1){
			f1 = true;
			fireBrush(b1);
		}
	}

	public void b2Fire(){
		if(benz2){
			f2 = true;	
			fireBrush(b2);
		}
	}

	public void b3Fire(){
		if(benz3){
			f3 = true;
			fireBrush(b3);   
		}
	}

	public void b4Fire(){
		if(benz4){
			f4 = true;
			fireBrush(b4);
		}
	}

	void fireBrush(GameObject br){
		// A zero-duration tween snaps the fire to fully opaque before it is moved and faded again,
		// so one fire object can serve every brush.
		TweenColor.Begin(fire,0,new Color(1f,1f,1f,1f));
		fire.transform.position = new Vector3(br.transform.position.x,br.transform.position.y,fire.transform.position.z);
		TweenColor.Begin(fire,1f,new Color(1f,1f,1f,0f));

		br.GetComponent<BoxCollider2D>().enabled = false;
		TweenColor.Begin(br,1f,new Color(1f,1f,1f,0));
		fire.audio.Play();
		if(f1 && f2 && f3 && f4){
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		}
	}
}
