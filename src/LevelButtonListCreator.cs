/*
 * Creates one stage's level buttons at start from the LevelButton prefab, then parents, positions
 * and numbers each one.
 */
using UnityEngine;

public class LevelButtonListCreator : MonoBehaviour {

	public int currentStage = 1;
	public int FirstLevel = 1;
	private int LastLevel = 20;
	private int levelCount = 20;
	
	private float positionX;
	private float positionY;
	public float marginLeft = 80;
	public float marginTop = 100;

	// Use this for initialization
	void Start () {
		
		if(currentStage == 0) {
			currentStage = 1;
		}

		// Stage 2 gives LastLevel 40 and FirstLevel 21, so each stage covers 20 consecutive
		// levels.
		LastLevel = LastLevel * currentStage;
		FirstLevel = LastLevel - levelCount + 1;
		
		int j = 1;
		for (int i = FirstLevel; i <= LastLevel; i++)
		{

			GameObject container = (GameObject)Instantiate(Resources.Load("LevelButton"));
			container.transform.parent = transform;
			float containerX = (transform.position.x + positionX + j*20)/100;
			container.transform.position = new Vector3(containerX, positionY/100, 0);
			container.transform.localScale = new Vector3(1,1,1);
			LevelButton levelScript = container.GetComponent<LevelButton>();
			levelScript.setLevelNumber(i);
		
			j++;
			// j runs from 1 to 5, so each row holds five buttons, and each wrap moves the next row
			// down by marginTop.
			if(j%6 == 0) {
				positionY -= marginTop;
				j = 1;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
