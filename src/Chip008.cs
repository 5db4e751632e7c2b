using UnityEngine;

/// <summary>
/// Это компонент чипа. 
/// </summary>
public class Chip008 : MonoBehaviour
{
	public GameObject empty;
	public GameObject eye;
	public GameObject sfinks;
	public GameObject scorobey;
	
	private GameObject currentObject;
	private GameObject madjong;
	public int tipe = 1;
	
	// Use this for initialization
	void Start()
	{
		// Requires an object named Madjong in the scene; it does all the pair checking.
		this.madjong = GameObject.Find("Madjong");
		// tipe picks the picture: 1 eye, 2 sphinx, 3 beetle. Other values leave no picture and the
		// tile cannot be tapped.
		if(this.tipe == 1)
		{
			this.currentObject = this.eye;
		}
		if(this.tipe == 2)
		{
			this.currentObject = this.sfinks;
		}
		if(this.tipe == 3)
		{
			this.currentObject = this.scorobey;
		}
	}
	
	void OnTouchUp()
	{
		gameObject.GetComponent<AudioSource>().Play();
		// A tap on an open tile closes it without reporting to the matcher.
		if(this.currentObject.activeSelf)
		{
			this.hideChip();
		}
		else
		{
			this.openChip();
		}
	}
	// Update is called once per frame
	void Update()
	{

	}
	/// <summary>
	/// включает показ на плитке
	/// </summary>
	private void openChip()
	{
		// A flip is two halves: squash to 0.1 width, swap the picture, then stretch back.
		TweenScale.Begin(this.gameObject, 0.3f, new Vector3(0.1f, 1f, 1f));
		this.Invoke("openChip2",0.3f);
	}
	/// <summary>
	/// частный случай метода выше, так надо.
	/// </summary>
	private void openChip2()
	{
		this.empty.SetActive(false);
		this.currentObject.SetActive(true);
		TweenScale.Begin(this.gameObject, 0.3f, new Vector3(1f, 1f, 1f));
		
		// The tile reports itself only after the flip ends, so a match or mismatch is judged on an
		// open tile.
		this.Invoke("verification",0.3f);
	}
	/// <summary>
	/// выключает показ на плитке, таже операция открывания
	/// </summary>
	public void hideChip()
	{
		TweenScale.Begin(this.gameObject, 0.3f, new Vector3(0.1f, 1f, 1f));
		this.Invoke("hideChip2",0.3f);
	}
	/// <summary>
	/// более тупой метод гипидывания
	/// </summary>
	private void hideChip2()
	{
		this.empty.SetActive(true);
		this.currentObject.SetActive(false);
		TweenScale.Begin(this.gameObject, 0.3f, new Vector3(1f, 1f, 1f));
	}
	
	private void verification()
	{
		this.madjong.GetComponent<Madjong008>().setObject(this.gameObject);
	}
	/// <summary>
	/// убирает объик так fade
	/// </summary>
	public void removeObj()
	{
		// Fades the picture over 0.5s and then disables the whole tile.
		TweenColor.Begin(this.currentObject, 0.5f, new Color(1f, 1f, 1f, 0f));
		Invoke("SetActiveFalse", 0.5f);
	}
	
	private void SetActiveFalse()
	{
		this.gameObject.SetActive(false);      
	}
}
