using UnityEngine;

/// <summary>
/// A button of the level select (the Resources prefab LevelButton); a click loads its level unless
/// it is locked.
/// </summary>
public class LevelButton : MonoBehaviour {
	public int LevelNumber;
	public UILabel LevelNumberLabel;

	public void setLevelNumber(int number) {
		LevelNumber = number;
		LevelNumberLabel.text = number.ToString("00");
	}

	void OnClick() {
		if (ProgressManager.Instance.getLevelState(LevelNumber) != 0) {
			ProgressManager.Instance.loadLevel(LevelNumber);
		}
	}
}
