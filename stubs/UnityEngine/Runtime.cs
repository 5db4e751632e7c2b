// Stand-in for Unity 4's runtime services (Input, Screen, Time, Application, PlayerPrefs, Resources,
// Debug) and for the player loop that Unity runs, written for this project. The host (a test or the
// example) sets the input, registers scene builders and prefabs, and steps the loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Imitates Unity's input, screen, time, level loading, prefs, resources and frame loop so game
	/// scripts run under tests; the host sets inputs, registers scenes and prefabs, then calls
	/// PlayerLoop.Step.
	/// </summary>
	public static class Input {
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		static bool wasHeld, pressed, released;

		internal static void NextFrame() {
			pressed = mouseHeld && !wasHeld;
			released = !mouseHeld && wasHeld;
			wasHeld = mouseHeld;
		}

		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
		/// <summary>
		/// Only button 0 is ever reported here, unlike Unity, which also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && released; }
	}

	public static class Screen {
		public static int width = 800, height = 480;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Application {
		public static string loadedLevelName = "";
		public static bool quitRequested;

		public static void Quit() { quitRequested = true; }

		// Takes effect at the next step of the loop, as in Unity.
		public static void LoadLevel(string name) { PlayerLoop.pendingLevel = name; }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory and only as ints here, unlike Unity, which saves them to disk
		/// and also stores floats and strings.
		/// </summary>
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Resources {
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		// The host registers a prefab: it leaves the scene and is only copied by Instantiate.
		public static void Add(string path, GameObject prefab) {
			foreach (GameObject part in prefab.Tree()) {
				PlayerLoop.objects.Remove(part);
			}
			prefabs[path] = prefab;
		}

		public static Object Load(string path) {
			GameObject prefab;
			return prefabs.TryGetValue(path, out prefab) ? prefab : null;
		}

		internal static void Clear() { prefabs.Clear(); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerLoop {
		internal class Timer {
			public double due;
			public MonoBehaviour target;
			public string method;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> invokes = new List<Timer>();
		internal static double time;
		internal static string pendingLevel;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static HashSet<Tuple<BoxCollider2D, BoxCollider2D>> touching = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();

		// The builder creates the scene's objects, as a saved scene would hold them.
		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

		// One frame: scene load, Awake, Start, FixedUpdate, Update, due Invokes, trigger messages.
		public static void Step(float deltaTime = 0.02f) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			Input.NextFrame();
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in objects.Where(go => !Root(go).kept).ToList()) {
					Object.Destroy(go);
				}
				Application.loadedLevelName = level;
				Action build;
				if (scenes.TryGetValue(level, out build)) {
					build();
				}
			}
			// Awake waits for the next Step here, whereas Unity calls it as soon as the object is
			// created or instantiated.
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken && !b.destroyed && b.gameObject.activeInHierarchy)) {
				b.awoken = true;
				Call(b, "Awake", null);
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started && Runs(b))) {
				b.started = true;
				Call(b, "Start", null);
			}
			// FixedUpdate runs exactly once per Step here, while Unity runs it zero or more times
			// per frame on a fixed timestep.
			foreach (string message in new[] { "FixedUpdate", "Update" }) {
				foreach (MonoBehaviour b in Behaviours().Where(b => b.started)) {
					if (Runs(b)) {
						Call(b, message, null);
					}
				}
			}
			foreach (Timer timer in invokes.Where(t => t.due <= time + 1e-4).OrderBy(t => t.due).ToList()) {
				invokes.Remove(timer);
				if (!timer.target.destroyed && timer.target.gameObject.activeInHierarchy) {
					Call(timer.target, timer.method, null);
				}
			}
			SendTriggers();
		}

		// Empties the scene and every setting, for a host that starts again.
		public static void Reset() {
			foreach (GameObject go in objects.ToList()) {
				Object.Destroy(go);
			}
			invokes.Clear();
			scenes.Clear();
			touching.Clear();
			Resources.Clear();
			PlayerPrefs.DeleteAll();
			pendingLevel = null;
			Application.loadedLevelName = "";
			Application.quitRequested = false;
			AudioListener.volume = 1;
			Input.acceleration = Input.mousePosition = Vector3.zero;
			Input.mouseHeld = false;
			Input.NextFrame();
		}

		static GameObject Root(GameObject go) {
			return go.transform.parent == null ? go : Root(go.transform.parent.gameObject);
		}

		static bool Runs(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Behaviours() {
			return objects.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}

		// Overlapping colliders where one is a trigger get Enter, then Stay each step, then Exit.
		static void SendTriggers() {
			List<BoxCollider2D> colliders = BoxCollider2D.All();
			var now = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					// Unity sends trigger messages only when one of the pair has a Rigidbody2D;
					// this stub needs just an overlap and one trigger.
					if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].Overlaps(colliders[j])) {
						now.Add(Tuple.Create(colliders[i], colliders[j]));
					}
				}
			}
			foreach (var pair in now) {
				string message = touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
				pair.Item1.gameObject.SendMessage(message, pair.Item2);
				pair.Item2.gameObject.SendMessage(message, pair.Item1);
			}
			foreach (var pair in touching.Where(p => !now.Contains(p))) {
				pair.Item1.gameObject.SendMessage("OnTriggerExit2D", pair.Item2);
				pair.Item2.gameObject.SendMessage("OnTriggerExit2D", pair.Item1);
			}
			touching = now;
		}

		// Finds the method by name, public or private, taking the argument or none.
		internal static void Call(MonoBehaviour target, string name, object arg) {
			string key = target.GetType().FullName + "." + name + "/" + (arg == null ? "" : arg.GetType().FullName);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method)) {
				methods[key] = method = Find(target.GetType(), name, arg);
			}
			if (method != null) {
				object[] args = method.GetParameters().Length == 0 ? null : new[] { arg };
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}

		static MethodInfo Find(Type type, string name, object arg) {
			for (; type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo none = null, one = null;
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					ParameterInfo[] parameters = m.GetParameters();
					if (m.Name != name) {
						continue;
					}
					if (parameters.Length == 0) {
						none = m;
					} else if (parameters.Length == 1 && (arg == null ? !parameters[0].ParameterType.IsValueType : parameters[0].ParameterType.IsInstanceOfType(arg))) {
						one = m;
					}
				}
				MethodInfo found = arg == null ? none ?? one : one ?? none;
				if (found != null) {
					return found;
				}
			}
			return null;
		}
	}
}
