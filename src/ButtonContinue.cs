using UnityEngine;

public class ButtonContinue : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnClick() {
		// Resumes the last level while it is below the total count.
		int lastLevel = ProgressManager.Instance.getLastLevel();
		
		//if not all levels are finished
		if(lastLevel < ScenesManager.getLevelsCount()) {
			ScenesManager.Instance.changeScene(ScenesManager.Instance.getLevelById(ProgressManager.Instance.getLastLevel()));
		} else {
			//check if  there is any level uncompleted
			for(int i=1; i<= ScenesManager.getLevelsCount(); i++) {
				// If all are reached, the first level with state 1 loads, else level 1.
				if(ProgressManager.Instance.getLevelState(i) == 1) {
					ScenesManager.Instance.changeScene(ScenesManager.Instance.getLevelById(i));
					break;
				} else if(i == ScenesManager.getLevelsCount()) {
					ScenesManager.Instance.changeScene(ScenesManager.Instance.getLevelById(1));
				}
			}
		}
	}
}
