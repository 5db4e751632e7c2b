using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for the tests: builds objects as a scene would hold them, loads scenes, and taps,
/// drags and steps frames through the engine stand-in.
/// </summary>
public abstract class Play {
	protected Play() {
		PlayerLoop.Reset();
		UnityEngine.Random.seed = 1;
	}

	/// <summary>An object at (x, y) with a sprite, a sound, a collider and an animator.</summary>
	protected static GameObject Thing(string name, float x = 0, float y = 0, GameObject parent = null) {
		var go = new GameObject(name);
		go.transform.parent = parent == null ? null : parent.transform;
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<AudioSource>();
		go.AddComponent<BoxCollider2D>();
		go.AddComponent<Animator>();
		return go;
	}

	/// <summary>The same with its sprite hidden.</summary>
	protected static GameObject Hidden(string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject go = Thing(name, x, y, parent);
		go.GetComponent<SpriteRenderer>().enabled = false;
		return go;
	}

	/// <summary>An object out of the screen's reach, for what is only shown, hidden or played.</summary>
	protected static GameObject Off(string name, bool active = true) {
		GameObject go = Thing(name, 20, 20);
		go.SetActive(active);
		return go;
	}

	protected static T Add<T>(GameObject go) where T : Component, new() { return go.AddComponent<T>(); }

	protected static void Camera() {
		var camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<TouchManager>();
	}

	/// <summary>The shut exit door of a level, at the top right.</summary>
	protected static Exit Exit() {
		GameObject door = Hidden("Exit", 3, 2);
		door.GetComponent<BoxCollider2D>().enabled = false;
		return door.AddComponent<Exit>();
	}

	protected static void Inventory() {
		new GameObject("Inventory").AddComponent<Inventory>().transform.position = new Vector3(-3, -2, 0);
	}

	/// <summary>An item to pick up at (x, y).</summary>
	protected static GameObject Item(string name, float x, float y) {
		GameObject item = Thing(name, x, y);
		item.AddComponent<Entity>();
		return item;
	}

	protected static TouchListener Listen(GameObject on, GameObject target, string method, string item = null, string argument = null, TouchMethod when = TouchMethod.OnTouchClick) {
		TouchListener listener = on.AddComponent<TouchListener>();
		listener.target = target;
		listener.method = method;
		listener.itemName = item;
		listener.argument = argument;
		listener.touchMethod = when;
		return listener;
	}

	/// <summary>Loads the scene that the builder makes, as Application.LoadLevel would.</summary>
	protected static void Load(string scene, Action build) {
		PlayerLoop.RegisterScene(scene, build);
		Application.LoadLevel(scene);
		Steps(1);
	}

	/// <summary>Loads the scene of a level with its camera, inventory and exit.</summary>
	protected static void Level(int id, Action build) {
		Load("Level" + id.ToString("000"), () => { Camera(); Inventory(); Exit(); build(); });
	}

	protected static void Steps(int frames) {
		for (int i = 0; i < frames; i++) {
			PlayerLoop.Step();
		}
	}

	protected static void Wait(float seconds) { Steps((int)Math.Round(seconds / 0.02f)); }

	protected static Vector3 OnScreen(GameObject go) { return UnityEngine.Camera.main.WorldToScreenPoint(go.transform.position); }

	protected static void Press(GameObject go) {
		Input.mousePosition = OnScreen(go);
		Input.mouseHeld = true;
		Steps(1);
	}

	/// <summary>Moves a held touch by (dx, dy) world units in as many frames as moves.</summary>
	protected static void Move(float dx, float dy, int moves = 10) {
		Vector3 start = Input.mousePosition;
		for (int i = 1; i <= moves; i++) {
			Input.mousePosition = start + new Vector3(dx, dy, 0) * (100f * i / moves);
			Steps(1);
		}
	}

	protected static void Release() {
		Input.mouseHeld = false;
		Steps(1);
	}

	protected static void Tap(GameObject go) {
		Press(go);
		Release();
	}

	protected static void Drag(GameObject go, float dx, float dy, int moves = 10) {
		Press(go);
		Move(dx, dy, moves);
		Release();
	}

	/// <summary>Picks the item up when it lies in the scene, chooses it, and taps the target.</summary>
	protected static void Use(GameObject item, GameObject target) {
		if (!item.GetComponent<Entity>().IsInInventory) {
			Tap(item);
		}
		Tap(item);
		Tap(target);
	}

	protected static bool Open() { return GameObject.Find("Exit").GetComponent<SpriteRenderer>().enabled; }

	/// <summary>The exit opens exactly after the given seconds, not a frame before.</summary>
	protected static void OpensAfter(float seconds) {
		Wait(seconds - 0.02f);
		Assert.False(Open());
		Steps(1);
		Assert.True(Open());
	}

	protected static bool Shown(GameObject go) { return go.GetComponent<SpriteRenderer>().enabled; }

	protected static bool Fired(GameObject go, string trigger) { return go.GetComponent<Animator>().triggers.Contains(trigger); }
}
