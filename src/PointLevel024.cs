using UnityEngine;

/// <summary>
/// One keypad button; sends its value to the controller in a parent object.
/// </summary>
public class PointLevel024 : MonoBehaviour {

	public string value;

	Level024Controller levelController;

	// Use this for initialization
	void Start () {
		levelController = GetComponentInParent<Level024Controller>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos)
	{
		// Shrinks while pressed as visual feedback; OnTouchUp restores it.
		this.gameObject.transform.localScale = new Vector3(0.9f,0.9f,0.9f);

		levelController.addText(value);
		audio.Play();
	}

	void OnTouchUp()
	{
		this.gameObject.transform.localScale = new Vector3(1f,1f,1f);
	}
}
