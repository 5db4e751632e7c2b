using UnityEngine;

/// <summary>
/// The exit door of a level, on the object named Exit. Opened, it records the level solved, and a
/// tap on it goes on to the next level, or to MainMenu after the last one.
/// </summary>
public class Exit : MonoBehaviour {
	private bool isOpen;

	public int getLevelId() {
		return int.Parse(Application.loadedLevelName.Substring("Level".Length));
	}

	public void open() {
		isOpen = true;
		GetComponent<SpriteRenderer>().enabled = true;
		audio.Play();
		ProgressManager.Instance.levelCompleted(getLevelId());
		GetComponent<BoxCollider2D>().enabled = true;
	}

	public void openDelayed(float seconds) {
		Invoke("open", seconds);
	}

	public void openDelayed_05() {
		openDelayed(0.5f);
	}

	public void openDelayed_1() {
		openDelayed(1f);
	}

	public void openDelayed_2() {
		openDelayed(2f);
	}

	void OnTouchClick(Vector2 pos) {
		if (isOpen && !ProgressManager.Instance.loadLevel(getLevelId() + 1)) {
			ScenesManager.Instance.changeScene("MainMenu");
		}
	}
}
