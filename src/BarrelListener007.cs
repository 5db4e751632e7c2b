/*
 * Each tap on the barrel plays a sound and wobbles it. The third tap swaps it for the opened
 * barrel and two inventory items, and uses up the held inventory entity.
 */
using UnityEngine;

public class BarrelListener007 : MonoBehaviour
{
  	public GameObject barrel2;
	public GameObject inventory1;
	public GameObject inventory2;
	private int tapCount;
    public AudioSource audioSource;
	// Use this for initialization
	void Start()
	{
	   this.tapCount=0;
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void showBarrel2()
	{
		tapCount ++;
        audioSource.Play();
		// Tilts the barrel to 10 degrees over 0.05 s. resetRotation runs after the same 0.05 s and
		// tweens it back to 0.
		TweenRotation.Begin(this.gameObject, 0.05f, Quaternion.Euler(new Vector3(0f, 0f, 10f)));
		Invoke("resetRotation",0.05f);
		if(this.tapCount >= 3)
		{
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			this.barrel2.SetActive(true);
			this.inventory1.SetActive(true);
			this.inventory2.SetActive(true);
			this.gameObject.SetActive(false);
		}
	}
	
	private void resetRotation()
	{
		TweenRotation.Begin(this.gameObject, 0.05f, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
	}
}
