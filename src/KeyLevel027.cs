using UnityEngine;

public class KeyLevel027 : MonoBehaviour {

	public GameObject snowMan;

	public GameObject items;

	// Use this for initialization
	void Start () {

		items = GameObject.Find("Items");

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos)
	{
		// Moves the snowman aside and opens the Items collider so items can be used.
		TweenPosition.Begin(snowMan,2f,new Vector3(-4.5f,snowMan.transform.position.y,snowMan.transform.position.z));
		
		TweenScale.Begin(snowMan,2f,new Vector3(0.9f,0.9f,1f));
		
		items.GetComponent<BoxCollider2D>().enabled = true;
	}
}
