using UnityEngine;

/// <summary>
/// Saved progress. A level's state is 0 locked, 1 reached but not solved, 2 solved; level 1 is
/// reached from the start. LastLevel is the furthest level reached.
/// </summary>
public class ProgressManager {
	private static ProgressManager instance;

	public static ProgressManager Instance {
		get {
			if (instance == null) {
				instance = new ProgressManager();
			}
			return instance;
		}
	}

	public int getLevelState(int id) {
		return PlayerPrefs.GetInt("Level" + id, id == 1 ? 1 : 0);
	}

	public int getLastLevel() {
		return PlayerPrefs.GetInt("LastLevel", 1);
	}

	/// <summary>
	/// Loads the level and returns true, or returns false when there is no such level.
	/// </summary>
	public bool loadLevel(int id) {
		if (id < 1 || id > ScenesManager.getLevelsCount()) {
			return false;
		}
		ScenesManager.Instance.changeScene(ScenesManager.Instance.getLevelById(id));
		return true;
	}

	/// <summary>
	/// Marks the level solved and the next one reached, and moves LastLevel on to it.
	/// </summary>
	public void levelCompleted(int id) {
		PlayerPrefs.SetInt("Level" + id, 2);
		int next = id < ScenesManager.getLevelsCount() ? id + 1 : id;
		if (getLevelState(next) == 0) {
			PlayerPrefs.SetInt("Level" + next, 1);
		}
		if (getLastLevel() < next) {
			PlayerPrefs.SetInt("LastLevel", next);
		}
	}
}
