/*
 * Tapping this object while it is not in the inventory fades every pailObj to transparent over 1 s
 * and plays the sound on the object named "Items". The pails are deactivated once the fade has
 * finished.
 */
using UnityEngine;

public class Key_level023 : MonoBehaviour {

	public GameObject[] pailObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos)
	{
		hidePail();
	}

	public void hidePail(){

		if(!this.gameObject.GetComponent<Entity>().IsInInventory){
			for(int i=0; i<pailObj.Length;i++){
				TweenColor.Begin(pailObj[i],1f,new Color(1f,1f,1f,0f));
			}
			GameObject.Find("Items").audio.Play();
			Invoke("disableObj",1f);
		}
	}

	void disableObj(){
		for(int i=0; i<pailObj.Length;i++){
			pailObj[i].SetActive(false);
		}	
	}

}
