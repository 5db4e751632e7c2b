// Stand-in for Unity 4's built-in components (AudioSource, AudioListener, Animator, SpriteRenderer,
// Collider2D, BoxCollider2D, Camera) and Physics2D, written for this project. Nothing is drawn or
// heard: each component keeps the state its callers set, so that a run can read it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class AudioSource : Behaviour {
		public float volume = 1;
		public bool playOnAwake = true;
		public int playCount;

		public bool isPlaying { get; private set; }

		// A disabled source is silent; enabling one that plays on awake starts it again.
		public override bool enabled {
			get { return base.enabled; }
			set {
				bool wasEnabled = base.enabled;
				base.enabled = value;
				if (!value) {
					Stop();
				} else if (!wasEnabled && playOnAwake) {
					Play();
				}
			}
		}

		public void Play() {
			if (enabled && gameObject.activeInHierarchy) {
				isPlaying = true;
				playCount++;
			}
		}

		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animator : Behaviour {
		public readonly List<string> triggers = new List<string>();

		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class SpriteRenderer : Behaviour {
		public Color color = new Color(1, 1, 1);

		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		public Vector2 center;

		internal bool Active { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }

		// The box in world units, scaled by the object.
		internal void Bounds(out Vector2 min, out Vector2 max) {
			Vector3 scale = transform.lossyScale, position = transform.position;
			float x = position.x + center.x * scale.x, y = position.y + center.y * scale.y;
			float halfWidth = Mathf.Abs(size.x * scale.x) / 2, halfHeight = Mathf.Abs(size.y * scale.y) / 2;
			min = new Vector2(x - halfWidth, y - halfHeight);
			max = new Vector2(x + halfWidth, y + halfHeight);
		}

		internal bool Overlaps(BoxCollider2D other) {
			Vector2 min, max, otherMin, otherMax;
			Bounds(out min, out max);
			other.Bounds(out otherMin, out otherMax);
			return min.x <= otherMax.x && otherMin.x <= max.x && min.y <= otherMax.y && otherMin.y <= max.y;
		}

		internal static List<BoxCollider2D> All() {
			return PlayerLoop.objects.SelectMany(go => go.components.OfType<BoxCollider2D>()).Where(c => c.Active).ToList();
		}
	}

	public static class Physics2D {
		// The collider that holds the point, the nearest (lowest z) where several do.
		public static Collider2D OverlapPoint(Vector2 point) {
			return BoxCollider2D.All().Where(c => {
				Vector2 min, max;
				c.Bounds(out min, out max);
				return point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y;
			}).OrderBy(c => c.transform.position.z).FirstOrDefault();
		}
	}

	// An orthographic camera: 100 screen pixels to a world unit, the screen's centre on the camera.
	public class Camera : Behaviour {
		public static Camera main {
			get {
				return PlayerLoop.objects.Where(go => go.activeInHierarchy)
					.SelectMany(go => go.components.OfType<Camera>()).FirstOrDefault(c => c.enabled);
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - Screen.width / 2f) / 100f, eye.y + (position.y - Screen.height / 2f) / 100f, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) * 100f + Screen.width / 2f, (position.y - eye.y) * 100f + Screen.height / 2f, position.z - eye.z);
		}
	}
}
