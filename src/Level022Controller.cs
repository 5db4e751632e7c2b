/*
 * Runs a sword duel between man1, driven by horizontal swipes, and man2, driven by scheduled
 * replies. A leftward swipe makes man1 attack and schedules the hit check, the return to start and
 * man2's reply. A rightward swipe makes man1 block. The attac flag refuses new swipes until
 * attackComplete runs. gameOver stops the scheduled steps once a fighter's health falls below
 * 0.05.
 */
using UnityEngine;

public class Level022Controller : MonoBehaviour {

	public GameObject man1;
	public GameObject man2;
	public GameObject blood;

	Vector2 dragStartPos;

	bool attac;

	AudioSource swordAudio;
	AudioSource swordAudio2;

	string currentBlueAnim;

	bool gameOver;

	// Use this for initialization
	void Start () {
		blood = GameObject.Find("blood");
		swordAudio = GameObject.Find("swordAudio").GetComponent<AudioSource>();
		swordAudio2 = GameObject.Find("swordAudio2").GetComponent<AudioSource>();
		gameOver = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTouchDown(Vector2 pos)
	{
		dragStartPos = pos;		
	}

	void OnTouchDrag(Vector2 pos)
	{
		if(attac == false && !gameOver)
		{
			// Compares against the point saved in OnTouchDown. For example, start x 3.0 and
			// current x 1.2 gives 1.8, which is above 1.5, so the swipe counts as an attack.
			if(dragStartPos.x - pos.x > 1.5f)
			{
				attac = true;
				man1.GetComponent<ManLevel022>().atack();
				TweenPosition.Begin(man1,0.1f, new Vector3(man1.transform.position.x - 0.5f, man1.transform.position.y, man1.transform.position.z));
				Invoke("Man1goStartPos",1f);
				Invoke("showBloodMen2",0.5f);
				Invoke("attackComplete",1.5f);
				Invoke("swipeAudio",0.3f);
				
				// Random.Range with int bounds leaves out the upper one, so this is a coin flip.
				// In one case man2 blocks at 0.1 s, and its 0.45 s block window still covers the
				// 0.5 s hit check; it then counters at 3.5 s. In the other case it only counters
				// at 2 s.
				if(Random.Range(0,2) == 1){
					Invoke("man2Attac", 3.5f);
					Invoke("man2Block", 0.1f);
				}else{
					Invoke("man2Attac", 2f);
				}
			}
			
			// man1's 0.45 s block window must overlap man2's hit check, which runs 0.5 s after
			// man2Attac starts.
			if(dragStartPos.x - pos.x < -1.5f)
			{
				attac = true;
				man1.GetComponent<ManLevel022>().block();
				TweenPosition.Begin(man1,0.1f, new Vector3(man1.transform.position.x + 0.5f, man1.transform.position.y, man1.transform.position.z));
				Invoke("Man1goStartPos",1f);
				Invoke("attackComplete",1.5f);
			}
		}
	}

	void man2Attac(){
		if(!gameOver)
		{
			man2.GetComponent<ManLevel022>().atack();
			TweenPosition.Begin(man2,0.1f, new Vector3(man2.transform.position.x + 0.5f, man2.transform.position.y, man2.transform.position.z));
			Invoke("Man2goStartPos",1f);
			Invoke("showBloodMen1",0.5f);
			Invoke("swipeAudio",0.3f);
			Invoke("attackComplete",1.5f);
		}
	}

	void man2Block(){
		if(!gameOver)
		{
			man2.GetComponent<ManLevel022>().block();
			TweenPosition.Begin(man2,0.1f, new Vector3(man2.transform.position.x - 0.5f, man2.transform.position.y, man2.transform.position.z));
			Invoke("Man2goStartPos",0.3f);
		}
	}

	void OnTouchUp()
	{
	}

	void Man1goStartPos(){

		if(!gameOver)
		{
			TweenPosition.Begin(man1,0.2f,man1.GetComponent<ManLevel022>().startPosition);
		}
	}

	void Man2goStartPos(){
		if(!gameOver)
		{
			TweenPosition.Begin(man2,0.2f,man2.GetComponent<ManLevel022>().startPosition);
		}
	}

	void attackComplete(){
		attac = false;
	}

	void swipeAudio(){
		swordAudio.Play();
	}

	void showBloodMen1(){
		if(gameOver){
			return;
		}
		// A hit during the target's block window only plays the parry sound and deals no damage.
		if(man1.GetComponent<ManLevel022>().currentAnim == "block")
		{
			swordAudio2.Play();
			return;
		}

		man1.GetComponent<ManLevel022>().helthMinus();


		man2.audio.Play();

		// Each unblocked hit takes 0.1 from 1, so the tenth hit leaves a value near zero. The
		// threshold of 0.05 catches it whatever the floating-point drift.
		if(man1.GetComponent<ManLevel022>().helthCount < 0.05f){
			man1.GetComponent<Animator>().SetTrigger("kill");
			man1.audio.Play();
			gameOver = true;
		}

		blood.transform.position = new Vector3(man1.transform.position.x,blood.transform.position.y, blood.transform.position.z);
		blood.GetComponent<Animator>().SetTrigger("show");
	}

	void showBloodMen2(){
		if(gameOver){
			return;
		}
		if(man2.GetComponent<ManLevel022>().currentAnim == "block")
		{
			swordAudio2.Play();
			return;
		}

		man2.GetComponent<ManLevel022>().helthMinus();



		man2.audio.Play();
		
		if(man2.GetComponent<ManLevel022>().helthCount < 0.05f){
			man2.GetComponent<Animator>().SetTrigger("kill");
			man1.audio.Play();
			// Only man2's defeat opens the exit and disables the BoxCollider2D found on this
			// object or one of its parents.
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
			GetComponentInParent<BoxCollider2D>().enabled = false;
			gameOver = true;
		}

		blood.transform.position = new Vector3(man2.transform.position.x,blood.transform.position.y, blood.transform.position.z);
		blood.GetComponent<Animator>().SetTrigger("show");
	}

	void man2DisableAnimator(){
		man2.GetComponent<Animator>().enabled = false;
	}

	void man1DisableAnimator(){
		man1.GetComponent<Animator>().enabled = false;
	}
}
