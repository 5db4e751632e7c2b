/*
 * Checks tapped characters against password as a growing prefix. A wrong prefix or a wrong full
 * entry clears the input, hides every points sprite and plays the error sound. A match opens the
 * exit and plays this object's hide animation.
 */
using UnityEngine;

public class Level030Controller : MonoBehaviour {


	public string password;
	string value;
	
	public AudioSource errorAudio;

	public GameObject[] points;

	// Use this for initialization
	void Start () {
		value = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void addText(string s){
		value += s;
		checkPassword();
		Debug.Log(value);
	}
	
	void checkPassword(){
		if(value.Length < password.Length ){
			if(!value.Equals(password.Substring(0,value.Length))){
				reset();
			}
		}else if(value.Length == password.Length){
			if(value.Equals(password)){
				finish();
			}else{
				reset();
			}
		}
	}
	
	void reset(){
		value = string.Empty;

		for(int i=0; i<points.Length; i++)
		{
			points[i].GetComponent<SpriteRenderer>().enabled = false;
		}

		errorAudio.Play();
	}
	
	void finish(){
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		gameObject.GetComponent<Animator>().SetTrigger("hide");
	}
}
