/*
 * Tests for the menu and level-flow scripts: music and sound toggles saved in PlayerPrefs,
 * Continue and level-select buttons, page buttons, the in-level menu buttons and the exit. Each
 * test builds a scene through a builder that runs on every load of that scene, sends OnClick
 * straight to the button objects, and steps or waits so that a pending LoadLevel takes effect.
 * Assertions then read Application.loadedLevelName, saved PlayerPrefs values, AudioListener.volume
 * or the state of the components involved.
 */
using UnityEngine;
using Xunit;

public class FlowTests : Play {
	/// <summary>
	/// Builds the music object as the menu scene holds it: an AudioSource and the BackgroundMusic
	/// script on one object named BackgroundMusic.
	/// </summary>
	static BackgroundMusic Music() {
		var go = new GameObject("BackgroundMusic");
		go.AddComponent<AudioSource>();
		return go.AddComponent<BackgroundMusic>();
	}

	/// <summary>
	/// Every button gets a UIToggle ahead of the tested script, since the sound test reads the
	/// toggle's value; the object is named after T.
	/// </summary>
	static T Button<T>() where T : MonoBehaviour, new() {
		var go = new GameObject(typeof(T).Name);
		go.AddComponent<UIToggle>();
		return go.AddComponent<T>();
	}

	[Fact]
	public void BackgroundMusicStartsWithTheMenuAndOneInstanceLivesOn() {
		// The builder runs again when MainMenu reloads, so copy ends up pointing at the second
		// music object, which must be gone while the first instance keeps playing.
		BackgroundMusic copy = null;
		Load("MainMenu", () => copy = Music());
		BackgroundMusic first = BackgroundMusic.getInstance();
		Assert.True(first.audio.isPlaying);
		Application.LoadLevel("MainMenu");
		Steps(1);
		Assert.Same(first, BackgroundMusic.getInstance());
		Assert.True(first.audio.isPlaying);
		Assert.True(copy == null);

		// Reset also empties PlayerPrefs, so the Music value of 0 set next is the only saved
		// setting when the menu is built again, and the music must stay silent.
		PlayerLoop.Reset();
		PlayerPrefs.SetInt("Music", 0);
		Load("MainMenu", () => Music());
		Assert.False(BackgroundMusic.getInstance().audio.isPlaying);
	}

	[Fact]
	public void MusicToggleTurnsMusicOffAndOnAndSavesIt() {
		ButtonMusic toggle = null;
		Load("MainMenu", () => { Music(); toggle = Button<ButtonMusic>(); });
		AudioSource music = BackgroundMusic.getInstance().audio;
		toggle.gameObject.SendMessage("OnClick");
		Assert.False(music.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		toggle.gameObject.SendMessage("OnClick");
		Assert.True(music.enabled && music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
	}

	[Fact]
	public void SoundToggleMutesAndUnmutesAndSavesIt() {
		// With Sound saved as 0 before the scene loads, the toggle starts checked and the listener
		// muted; each click then flips the volume and the saved value together.
		PlayerPrefs.SetInt("Sound", 0);
		ButtonSound toggle = null;
		Load("MainMenu", () => toggle = Button<ButtonSound>());
		Assert.True(toggle.GetComponent<UIToggle>().value);
		Assert.Equal(0, AudioListener.volume);
		toggle.gameObject.SendMessage("OnClick");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		toggle.gameObject.SendMessage("OnClick");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
	}

	[Fact]
	public void ContinueLoadsTheFurthestLevelOrTheFirstUnsolved() {
		ButtonContinue button = null;
		Load("MainMenu", () => button = Button<ButtonContinue>());
		// With levels 1 to 6 completed, 7 is the furthest, so Continue loads Level007, a name
		// padded to three digits.
		for (int i = 1; i <= 6; i++) {
			ProgressManager.Instance.levelCompleted(i);
		}
		button.gameObject.SendMessage("OnClick");
		Steps(1);
		Assert.Equal("Level007", Application.loadedLevelName);

		Load("MainMenu", () => button = Button<ButtonContinue>());
		// With every level up to 30 done except 12, Continue picks the unsolved 12 rather than the
		// furthest level.
		for (int i = 1; i <= 30; i++) {
			if (i != 12) {
				ProgressManager.Instance.levelCompleted(i);
			}
		}
		button.gameObject.SendMessage("OnClick");
		Steps(1);
		Assert.Equal("Level012", Application.loadedLevelName);
	}

	/// <summary>
	/// The label sits on a child, so each copy made by Instantiate carries its own UILabel;
	/// Resources.Add takes the prefab itself out of the scene.
	/// </summary>
	static void LevelButtonPrefab() {
		var prefab = new GameObject("LevelButton");
		var label = new GameObject("label");
		label.transform.parent = prefab.transform;
		prefab.AddComponent<LevelButton>().LevelNumberLabel = label.AddComponent<UILabel>();
		Resources.Add("LevelButton", prefab);
	}

	[Fact]
	public void LevelSelectBuildsNumberedButtonsInRowsOfFiveOrRelabelsThem() {
		LevelButtonPrefab();
		GameObject stage2 = null, stage3 = null;
		Load("MainMenu", () => {
			stage2 = new GameObject("stage2");
			stage2.AddComponent<LevelButtonListCreator>().currentStage = 2;
			stage3 = new GameObject("stage3");
			LevelsButtonListRedactor redactor = stage3.AddComponent<LevelsButtonListRedactor>();
			redactor.currentStage = 3;
			redactor.arrLevelButton = new GameObject[20];
			for (int i = 0; i < 20; i++) {
				redactor.arrLevelButton[i] = (GameObject)Object.Instantiate(Resources.Load("LevelButton"));
			}
		});
		// Stage 2 holds levels 21 to 40: child i shows 21 + i, shares the height of the first
		// child in its row of five and lies right of it, and each new row starts lower. For i = 7
		// that first child is child 5.
		Assert.Equal(20, stage2.transform.childCount);
		for (int i = 0; i < 20; i++) {
			LevelButton button = stage2.transform.GetChild(i).GetComponent<LevelButton>();
			Assert.Equal(21 + i, button.LevelNumber);
			Assert.Equal((21 + i).ToString(), button.LevelNumberLabel.text);
			Vector3 first = stage2.transform.GetChild(i / 5 * 5).position, position = button.transform.position;
			Assert.Equal(first.y, position.y);
			Assert.True(i % 5 == 0 ? i == 0 || position.y < stage2.transform.GetChild(i - 5).position.y : position.x > first.x);
		}
		// Stage 3 relabels buttons it is given instead of creating them; it covers levels 41 to
		// 60, so index 19 shows 60.
		LevelButton relabelled = stage3.GetComponent<LevelsButtonListRedactor>().arrLevelButton[19].GetComponent<LevelButton>();
		Assert.Equal(60, relabelled.LevelNumber);
		Assert.Equal("60", relabelled.LevelNumberLabel.text);
	}

	[Fact]
	public void LevelButtonLoadsItsLevelUnlessLocked() {
		LevelButton button = null;
		Load("MainMenu", () => { button = new GameObject("button").AddComponent<LevelButton>(); button.LevelNumber = 2; });
		// Level 2 stays locked until level 1 is completed, so the first click loads nothing and
		// MainMenu remains loaded.
		button.gameObject.SendMessage("OnClick");
		Steps(1);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		ProgressManager.Instance.levelCompleted(1);
		button.gameObject.SendMessage("OnClick");
		Steps(1);
		Assert.Equal("Level002", Application.loadedLevelName);
	}

	[Fact]
	public void NextAndPreviousPageTheLevelSelect() {
		GameObject scroll = null, next = null, previous = null;
		Load("MainMenu", () => {
			scroll = new GameObject("scroll");
			next = new GameObject("next");
			next.AddComponent<NextButton>().scrollView = scroll;
			previous = new GameObject("previous");
			previous.AddComponent<PreviousButton>().scrollView = scroll;
		});
		// Each next moves the scroll view 400 further left; the next click after -1600 wraps to 0.
		// Previous from -400 returns to 0, and previous at 0 stays there. Wait(2) lets each move
		// finish.
		foreach (var (button, x) in new[] { (next, -400f), (next, -800f), (next, -1200f), (next, -1600f), (next, 0f), (next, -400f), (previous, 0f), (previous, 0f) }) {
			button.SendMessage("OnClick");
			Wait(2);
			Assert.Equal(x, scroll.transform.localPosition.x);
		}
	}

	[Fact]
	public void LevelMenuButtonsShowTheMenuRestartReturnAndQuit() {
		int builds = 0;
		GameObject settings = null, restart = null, mainMenu = null, back = null, quit = null;
		// builds counts how often level 5's builder runs, which shows when Restart actually
		// reloads the level.
		Level(5, () => {
			builds++;
			Thing("main_menu");
			(settings = new GameObject("settings")).AddComponent<Settings>();
			(restart = new GameObject("restart")).AddComponent<RestartLevel>();
			(mainMenu = new GameObject("menu")).AddComponent<MainMenuButton>();
			(back = new GameObject("back")).AddComponent<ButtonBack>();
			(quit = new GameObject("quit")).AddComponent<ExitGame>();
		});
		settings.SendMessage("OnClick");
		Assert.True(Fired(GameObject.Find("main_menu"), "show_menu"));
		restart.SendMessage("OnClick");
		// Restart reloads only after a delay: half a second later the scene is still the first
		// build, and the following step brings the second.
		Wait(0.5f);
		Assert.Equal(1, builds);
		Steps(1);
		Assert.Equal(2, builds);
		Assert.Equal("Level005", Application.loadedLevelName);

		mainMenu.SendMessage("OnClick");
		Wait(0.52f);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		// The progress manager puts the player back into level 5 so that Back has a level to
		// leave.
		ProgressManager.Instance.loadLevel(5);
		Steps(1);
		back.SendMessage("OnClick");
		Steps(1);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		quit.SendMessage("OnClick");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void OpenExitRecordsProgressAndLeadsOn() {
		Exit exit = null;
		Level(5, () => exit = GameObject.Find("Exit").GetComponent<Exit>());
		// A tap on the closed exit loads nothing. After open(), level 5 is marked 2, level 6
		// becomes 1 and the last level, and a tap loads Level006.
		Tap(exit.gameObject);
		Steps(1);
		Assert.Equal("Level005", Application.loadedLevelName);
		exit.open();
		Assert.Equal(2, ProgressManager.Instance.getLevelState(5));
		Assert.Equal(1, ProgressManager.Instance.getLevelState(6));
		Assert.Equal(6, ProgressManager.Instance.getLastLevel());
		Tap(exit.gameObject);
		Steps(1);
		Assert.Equal("Level006", Application.loadedLevelName);

		// From level 30, the open exit leads back to MainMenu.
		Level(30, () => exit = GameObject.Find("Exit").GetComponent<Exit>());
		exit.open();
		Tap(exit.gameObject);
		Steps(1);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
