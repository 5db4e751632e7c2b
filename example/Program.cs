/*
 * Builds the main menu and level 1 from plain GameObjects through builder functions registered
 * with PlayerLoop, then runs the game frame by frame with PlayerLoop.Step. A tap is faked by
 * pointing Input.mousePosition at an object's screen point, then holding and releasing the button
 * over two frames, so the TouchManager on the camera sends it its touch messages. Objects are
 * looked up by name with GameObject.Find, which sees only active ones, and progress is read back
 * through ProgressManager.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: plays the host's part that Unity and the saved scenes would play. It builds the main
/// menu and level 1 as their scenes hold them, then clicks Continue and plays level 1 by taps on the
/// screen, printing each step and the saved progress.
/// </summary>
public static class Program {
	/// <summary>
	/// Every sprite gets a renderer, an audio source, a 1 by 1 box collider and an animator, so
	/// scripts that call audio.Play or look up these components find them. shown only switches the
	/// renderer; the collider stays on, so a hidden sprite such as desk1 still takes taps.
	/// </summary>
	static GameObject Sprite(string name, float x, float y, bool shown = true) {
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<SpriteRenderer>().enabled = shown;
		go.AddComponent<AudioSource>();
		go.AddComponent<BoxCollider2D>();
		go.AddComponent<Animator>();
		return go;
	}

	/// <summary>
	/// With item set, the call goes through only while the inventory's active item has that name,
	/// so desk2 answers only while desk is chosen.
	/// </summary>
	static void Bind(GameObject on, GameObject target, string method, string item = null) {
		TouchListener listener = on.AddComponent<TouchListener>();
		listener.target = target;
		listener.method = method;
		listener.itemName = item;
	}

	static void Camera() {
		var camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<TouchManager>();
	}

	static void MainMenu() {
		Camera();
		var music = new GameObject("BackgroundMusic");
		music.AddComponent<AudioSource>();
		music.AddComponent<BackgroundMusic>();
		new GameObject("ButtonContinue").AddComponent<ButtonContinue>();
	}

	static void Level001() {
		Camera();
		new GameObject("Inventory").AddComponent<Inventory>().transform.position = new Vector3(-3, -2, 0);
		Level001Listener level = Sprite("Items", 0, 0).AddComponent<Level001Listener>();
		// With its collider off, OverlapPoint skips the level object, so taps reach the sprites
		// laid out around it.
		level.GetComponent<BoxCollider2D>().enabled = false;
		level.desk1 = Sprite("desk1", -1, 0, false);
		level.desk2 = Sprite("desk2", 1, 0, false);
		level.desk1.AddComponent<DeskLevel001>();
		level.desk2.AddComponent<DeskLevel001>();
		level.nose = Sprite("nose", 0, 1.5f, false);
		Sprite("desk", 2, -1).AddComponent<Entity>();
		Bind(level.desk1, level.gameObject, "showDesk1");
		Bind(level.desk2, level.gameObject, "showDesk2", "desk");
		Bind(level.nose, level.gameObject, "showNose");
		GameObject exit = Sprite("Exit", 3, 1.5f, false);
		exit.GetComponent<BoxCollider2D>().enabled = false;
		exit.AddComponent<Exit>();
	}

	static void Step(int frames = 1) {
		for (int i = 0; i < frames; i++) {
			PlayerLoop.Step();
		}
	}

	/// <summary>
	/// Example: desk1 at world (-1, 0), with the camera at (0, 0), maps to screen x = width / 2 -
	/// 100. The first frame sees the button go down on the object, and the second sees it go up
	/// over the same point, which makes the click.
	/// </summary>
	static void Tap(string name) {
		GameObject go = GameObject.Find(name);
		Input.mousePosition = UnityEngine.Camera.main.WorldToScreenPoint(go.transform.position);
		Input.mouseHeld = true;
		Step();
		Input.mouseHeld = false;
		Step();
		Console.WriteLine("tap on " + name + " at screen " + Input.mousePosition);
	}

	static bool Shown(string name) {
		return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled;
	}

	static void Progress() {
		ProgressManager progress = ProgressManager.Instance;
		Console.WriteLine("  saved: level 1 state " + progress.getLevelState(1) + ", level 2 state "
			+ progress.getLevelState(2) + ", last level " + progress.getLastLevel());
	}

	public static void Main() {
		PlayerLoop.RegisterScene("MainMenu", MainMenu);
		PlayerLoop.RegisterScene("Level001", Level001);
		Application.LoadLevel("MainMenu");
		Step();
		Console.WriteLine("scene " + Application.loadedLevelName + ", music playing: "
			+ BackgroundMusic.getInstance().audio.isPlaying);
		Progress();

		GameObject.Find("ButtonContinue").SendMessage("OnClick");
		Step();
		Console.WriteLine("Continue clicked: scene " + Application.loadedLevelName
			+ ", music still playing: " + BackgroundMusic.getInstance().audio.isPlaying);

		Tap("desk1");
		Console.WriteLine("  desk1 shown: " + Shown("desk1"));
		// The first tap picks the desk up and moves it under Inventory to world (-3, -2); this
		// second Tap finds it there and makes it the active item.
		Tap("desk");
		Console.WriteLine("  desk picked up: " + GameObject.Find("desk").GetComponent<Entity>().IsInInventory);
		Tap("desk");
		Console.WriteLine("  desk chosen: " + (GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity() != null));
		Tap("desk2");
		Console.WriteLine("  desk2 shown: " + Shown("desk2") + ", desk used up: " + (GameObject.Find("desk") == null));
		Tap("nose");
		Console.WriteLine("  nose shown: " + Shown("nose") + ", sphinx hides: "
			+ GameObject.Find("Items").GetComponent<Animator>().triggers.Contains("hideSfincs"));
		Step(50);
		Console.WriteLine("one second later the exit is open: " + Shown("Exit"));
		Progress();

		// Exit reads level id 1 from the scene name Level001 and asks ProgressManager for level 2.
		Tap("Exit");
		Step();
		Console.WriteLine("scene " + Application.loadedLevelName);
		Progress();
	}
}
