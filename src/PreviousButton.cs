/*
 * Springs the scroll panel one 400-unit page right and stops at zero; positions between pages
 * ignore the click.
 */
using UnityEngine;

public class PreviousButton : MonoBehaviour {

	public GameObject scrollView;
	public int stageCount = 5;

	void OnClick() {
		Vector3 position = scrollView.transform.localPosition;
		if(position.x %400 == 0) {
			if(position.x < 0) {
				position.x += 400;
			} 
			
			SpringPanel.Begin(scrollView.gameObject, position, 13);
		}
	}
}
