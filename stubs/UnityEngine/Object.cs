// Stand-in for Unity 4's UnityEngine object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform), written for this project so that its scripts build and run without
// Unity. It does the real work for the members the game, the tests and the example call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Only a GameObject can be copied here; Unity also accepts a component and returns the
		/// matching component of the copied object.
		/// </summary>
		public static Object Instantiate(Object original) {
			var copies = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).Copy(null, copies);
			copy.name = original.name + "(Clone)";
			foreach (MonoBehaviour behaviour in copies.Values.OfType<MonoBehaviour>()) {
				behaviour.PointInto(copies);
			}
			return copy;
		}

		/// <summary>
		/// Takes effect at once here, so the object or component drops out of lookups immediately,
		/// while Unity defers destruction until after the current frame's update.
		/// </summary>
		public static void Destroy(Object obj) {
			var go = obj as GameObject;
			if ((object)go == null) {
				((Component)obj).gameObject.components.Remove((Component)obj);
				obj.destroyed = true;
				return;
			}
			foreach (GameObject part in go.Tree()) {
				part.destroyed = true;
				part.components.ForEach(c => c.destroyed = true);
				PlayerLoop.objects.Remove(part);
			}
		}

		public static void DontDestroyOnLoad(Object target) {
			((target as GameObject) ?? ((Component)target).gameObject).kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public int layer;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		/// <summary>
		/// Only the flag changes here; Unity also sends OnEnable or OnDisable to the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		/// <summary>
		/// No Awake runs here, unlike Unity, which calls it inside AddComponent on an active
		/// object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInParent<T>() where T : Component {
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.gameObject.GetComponent<T>();
				if (found != null) {
					return found;
				}
			}
			return null;
		}

		// Calls the method on every script of an active object; a missing receiver is no error.
		public void SendMessage(string methodName, object value = null) {
			// Unity's default options log an error when no script has the method; nothing is
			// reported here.
			if (activeInHierarchy) {
				foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
					PlayerLoop.Call(behaviour, methodName, value);
				}
			}
		}

		public static GameObject Find(string name) {
			return PlayerLoop.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}

		internal IEnumerable<GameObject> Tree() {
			return new[] { this }.Concat(transform.children.SelectMany(child => child.gameObject.Tree()));
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> copies) {
			var copy = new GameObject(name) { active = active, layer = layer };
			copies[transform] = copy.transform;
			copy.transform.Attach(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localRotation = transform.localRotation;
			copies[this] = copy;
			foreach (Component c in components.Where(c => !(c is Transform))) {
				var clone = (Component)c.MemberwiseCopy();
				clone.gameObject = copy;
				copy.components.Add(clone);
				copies[c] = clone;
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Copy(copy.transform, copies);
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T GetComponentInParent<T>() where T : Component { return gameObject.GetComponentInParent<T>(); }

		internal object MemberwiseCopy() { return MemberwiseClone(); }
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		/// <summary>
		/// Setting it calls no OnEnable or OnDisable here, as Unity would.
		/// </summary>
		public virtual bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke(string methodName, float time) {
			PlayerLoop.invokes.Add(new PlayerLoop.Timer { due = PlayerLoop.time + time, target = this, method = methodName });
		}

		// After Instantiate: references to objects inside the copied tree point into the copy.
		internal void PointInto(Dictionary<Object, Object> copies) {
			for (System.Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = field.GetValue(this);
					Object copy;
					if (value is Object && copies.TryGetValue((Object)value, out copy)) {
						field.SetValue(this, copy);
					} else if (value is Object[]) {
						var array = (Object[])((Object[])value).Clone();
						for (int i = 0; i < array.Length; i++) {
							if ((object)array[i] != null && copies.TryGetValue(array[i], out copy)) {
								array[i] = copy;
							}
						}
						field.SetValue(this, array);
					}
				}
			}
		}
	}

	public sealed class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation;

		// Setting the parent keeps the world position, as in Unity.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				Attach(value);
				position = world;
			}
		}

		public Vector3 lossyScale {
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		// Rotation is kept for its angles only; positions follow the parents' position and scale.
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
			set {
				if (parent == null) {
					localPosition = value;
				} else {
					Vector3 offset = value - parent.position, scale = parent.lossyScale;
					localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
				}
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			localRotation = Quaternion.Euler(localRotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle));
		}

		internal void Attach(Transform newParent) {
			if (parentTransform != null) {
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent != null) {
				newParent.children.Add(this);
			}
		}
	}
}
