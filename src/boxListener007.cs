using UnityEngine;

public class boxListener007 : MonoBehaviour
{
  	public GameObject cap1;
	public GameObject cap2;
	public GameObject eye;
	public GameObject shovel;
        // Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// Opens the box once: the collider goes off and the shovel may now be shaken.
	/// </summary>
	public void openCap()
	{
		this.cap1.SetActive(false);
		this.cap2.SetActive(true);
		this.eye.SetActive(true);
		this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
		this.shovel.GetComponent<ShakeListener>().enabled = true;
	}
}
