using UnityEngine;

public class ParLevel026 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts fully transparent; sunlight fades it in.
		TweenColor.Begin(this.gameObject,0,new Color(1f,1f,1f,0f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
