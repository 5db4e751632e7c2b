/*
 * Appends each tapped character to value and checks it against password at once. A wrong prefix or
 * wrong full entry clears the input and plays the error sound. A full match opens the exit.
 */
using UnityEngine;

public class Level024Controller : MonoBehaviour {


	public string password;
	string value;

	public AudioSource errorAudio;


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
		errorAudio.Play();
	}

	void finish(){
		GameObject.Find("Exit").GetComponent<Exit>().open();
	}

}
