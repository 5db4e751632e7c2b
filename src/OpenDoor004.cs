/*
 * Starts hidden; once shown, a touch opens the exit and hides this object again.
 */
using UnityEngine;

public class OpenDoor004 : MonoBehaviour
{
  	// Use this for initialization
	void Start()
	{
		this.gameObject.SetActive(false);    
	}

	void OnTouchDown(Vector2 pos)
	{
		var exit = GameObject.Find("Exit");
		exit.GetComponent<Exit>().open();
		this.gameObject.SetActive(false);
	}
}
