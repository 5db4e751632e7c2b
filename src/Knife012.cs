using UnityEngine;

public class Knife012 : MonoBehaviour
{	

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// The knife's sprite is shown on touch.
	/// </summary>
	void OnTouchDown(Vector2 pos)
	{
		this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
	}

}
