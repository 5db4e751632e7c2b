/*
 * Acts as a one-shot button that shows either its black or its white child, and only while neither
 * is showing. Touch tries black, which also plays the parent's AudioSource and tells the parent
 * Level018Controller to deactivate all. resetButton hides both so the button can be set again.
 */
using UnityEngine;

public class CounterLevel018 : MonoBehaviour {
public GameObject white;
public GameObject black;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void showBlack()
	{
		if (!black.activeSelf && !white.activeSelf)
{
			black.SetActive(true);
			GetComponentInParent<AudioSource>().Play();
			GetComponentInParent<Level018Controller>().deactivateAll();
}
			// Sits outside the if, so it runs on every showBlack call, even when the button was
			// already set and nothing changed.
			GetComponentInParent<Level018Controller>().werifikationFinish();
	}
	public void showWhite()
	{
		if (!black.activeSelf && !white.activeSelf)
		{
			white.SetActive(true);
			GetComponentInParent<AudioSource>().Play();
		}
	}

	public bool isActive()
	{
		if (!white.activeSelf && !black.activeSelf)
		{
			return false;
		}
		return true;
	}

	void OnTouchDown (Vector2 pos)
	{
		showBlack();
	}
// проверочный метод
	public bool isBlack()
	{
		if (black.activeSelf)
		return true;
		else return false;
	}

	public bool isWhite()
	{
		if (white.activeSelf)
			return true;
		else return false;
	}


	public void resetButton()
	{
		white.SetActive(false);
		black.SetActive(false);
	}
}
