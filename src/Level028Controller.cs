using UnityEngine;

public class Level028Controller : MonoBehaviour {

	public GameObject math;

	// Use this for initialization
	void Start () {
		this.gameObject.GetComponent<Animator>().SetTrigger("show");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showMath(){
		math.GetComponent<SpriteRenderer>().enabled = true;
		Invoke("hide",1f);
		// Door opening is scheduled together with the math reveal.
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
		audio.Play();
	}

	void hide(){
		this.gameObject.GetComponent<Animator>().SetTrigger("hide");
	}
}
