/*
 * Springs the scroll panel one 400-unit page left and wraps from the last of stageCount pages back
 * to zero; positions between pages ignore the click.
 */
using UnityEngine;

public class NextButton : MonoBehaviour {

	public GameObject scrollView;
	public int stageCount = 5;

	void OnClick() {
		Vector3 position = scrollView.transform.localPosition;
		if(position.x %400 == 0) {
			if(position.x > -(stageCount-1)*400){
				position.x -= 400;
			} else {
				position.Set(0,0,0);
			}

			SpringPanel.Begin(scrollView.gameObject, position, 13);
		}
	}

}
