/*
 * Holds one fighter's start position, health bar and current animation name for
 * Level022Controller. atack and block set currentAnim for 0.45 s, and during that window the
 * controller treats a hit as blocked.
 */
using UnityEngine;

public class ManLevel022 : MonoBehaviour {


	public Vector3 startPosition;

	public GameObject helth;

	public string strBlock = "block";
	public string strAtack = "atack";
	public string strStill = "still";

	public string currentAnim = "still";

	public float helthCount = 1f;

	// Use this for initialization
	void Start () {
		TweenColor.Begin(helth,0.01f,Color.green);
		startPosition = this.gameObject.transform.position;

		helthCount = 1f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void  atack(){
		this.gameObject.GetComponent<Animator>().SetTrigger("atack");
		currentAnim = strAtack;
		Invoke("setStill",0.45f);
	}

	public void  block(){
		this.gameObject.GetComponent<Animator>().SetTrigger("block");
		currentAnim = strBlock;
		Invoke("setStill",0.45f);
	}

	void setStill(){
		currentAnim = strStill;
	}

	public void helthMinus(){
		if(helthCount > 0){
			if(helthCount > 0.5f){
				TweenColor.Begin(helth,0.2f,Color.green);

			}else{

				TweenColor.Begin(helth,0.2f,Color.red);
			}
			// The colour is chosen from the health before subtracting. For example, 0.6 still
			// tweens green and ends at 0.5, and the next hit turns the bar red. The bar's x scale
			// then follows the remaining health.
			helthCount -= 0.1f;
			TweenScale.Begin(helth,0.1f,new Vector3(helthCount,helth.transform.localScale.y,helth.transform.localScale.z));
		}
	}

}
