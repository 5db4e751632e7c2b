/*
 * Renumbers an existing array of level buttons for the current stage; the array must hold at least
 * 20 entries.
 */
using UnityEngine;

public class LevelsButtonListRedactor : MonoBehaviour {

	public int currentStage = 1;
	public int FirstLevel = 1;
	private int LastLevel = 20;
	private int levelCount = 20;
	public GameObject[] arrLevelButton;
	
	private float positionX;
	private float positionY;
	public float marginLeft = 80;
	public float marginTop = 100;

	// Use this for initialization
	void Start () {
		
		if(currentStage == 0) {
			currentStage = 1;
		}

		for (int i = FirstLevel; i <= LastLevel; i++)
		{
			LevelButton levelScript = arrLevelButton[i-1].GetComponent<LevelButton>();
			// Slot i shows level i plus 20 per earlier stage, so slot 1 of stage 3 becomes level
			// 41.
			levelScript.setLevelNumber(i + (currentStage-1)*levelCount);
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
