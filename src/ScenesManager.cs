using UnityEngine;

/// <summary>
/// Scene changes: levels are the scenes Level001 to Level030, the menu is MainMenu.
/// </summary>
public class ScenesManager {
	private static ScenesManager instance;
	private const int levelsCount = 30;

	public static ScenesManager Instance {
		get {
			if (instance == null) {
				instance = new ScenesManager();
			}
			return instance;
		}
	}

	public static int getLevelsCount() {
		return levelsCount;
	}

	public string getLevelById(int id) {
		return "Level" + id.ToString("000");
	}

	public void changeScene(string sceneName) {
		Application.LoadLevel(sceneName);
	}
}
