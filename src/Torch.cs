using UnityEngine;

public class Torch : MonoBehaviour
{
	public GameObject fire;
	
	// Use this for initialization
	void Start()
	{
		this.fire.SetActive(false);	
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void Fire()
	{
		this.fire.SetActive(true);
		// The flame takes the torch's layer so both draw and hit-test together.
		this.fire.layer = this.gameObject.layer;
		this.gameObject.audio.Play();
	}
}
