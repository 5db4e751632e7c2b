/*
 * Handles a knife fight with two soldiers. Stabbing either soldier advances one shared counter and
 * alternates two knife animations. On the stab made at count 5, that soldier's collider turns off,
 * and 0.4 s later the kill animation plays and the Exit opens. killSoldier1 and killSoldier2
 * instead kill one soldier at once, drop the knife beside the other and reshape the other's
 * collider.
 */
using UnityEngine;

public class Level012Listener : MonoBehaviour {
public GameObject soldier1;
public GameObject soldier2;
public GameObject knife;
/// <summary>
/// One counter for both soldiers, so stabs on one count toward the finishing stab on the other.
/// </summary>
private int attak;
	// Use this for initialization
	void Start () {
		attak=0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void killSoldier1()
	{
		soldier1.GetComponent<Animator>().SetTrigger("kill");
		soldier1.GetComponent<BoxCollider2D>().enabled = false;
		soldier1.audio.Play();
		knife.transform.position = new Vector3(-1.65f, -1f, knife.transform.position.z);
		knife.GetComponent<BoxCollider2D>().enabled = true;
		// Gives the remaining soldier a 1.52 by 3.23 collider centred on its transform.
		soldier2.GetComponent<BoxCollider2D>().size = new Vector2(1.52f, 3.23f);
		soldier2.GetComponent<BoxCollider2D>().center = new Vector2(0f, 0f);
	}

	public void killSoldier2()
	{
		soldier2.GetComponent<Animator>().SetTrigger("kill");
		soldier2.GetComponent<BoxCollider2D>().enabled = false;
		soldier1.audio.Play();
		knife.transform.position = new Vector3(1.38f, -1f, knife.transform.position.z);
		knife.GetComponent<BoxCollider2D>().enabled = true;
		soldier1.GetComponent<BoxCollider2D>().size = new Vector2(1.52f, 3.23f);
		soldier1.GetComponent<BoxCollider2D>().center = new Vector2(0f, 0f);
	}

	public void attakSoldier1()
	{
		knife.audio.Play();
		// Even counts play "knife" and odd counts play "knife2": stabs 0, 2, 4 against 1, 3.
		if (attak%2 == 0)
		{
			soldier1.GetComponent<Animator>().SetTrigger("knife");
		}
		else
		{
			soldier1.GetComponent<Animator>().SetTrigger("knife2");
		}
		
		// Only the exact value 5, the sixth stab overall, starts the kill. Later stabs just keep
		// counting.
		if (attak == 5){
			soldier1.GetComponent<BoxCollider2D>().enabled = false;
			// kill1 is found by name, so renaming it silently breaks the finish.
			Invoke("kill1",0.4f);
		}
		attak++;
	}
	
	public void attakSoldier2()
	{
		knife.audio.Play();
		if (attak%2 == 0)
		{
			soldier2.GetComponent<Animator>().SetTrigger("knife");
		}
		else
		{
			soldier2.GetComponent<Animator>().SetTrigger("knife2");
		}
		
		if (attak == 5){
					soldier2.GetComponent<BoxCollider2D>().enabled = false;
					Invoke("kill2",0.4f);

		}

	attak++;}
	private void kill1()
	{
		soldier1.GetComponent<Animator>().SetTrigger("kill");
		soldier1.audio.Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
	}
	
	private void kill2()
	{
		soldier2.GetComponent<Animator>().SetTrigger("kill");
		soldier1.audio.Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
	}

}
