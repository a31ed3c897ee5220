// A plain stand-in for Unity's UnityEngine assembly (Unity is the host engine; no registry serves it).
// It holds only the members that the game's scripts call, under Unity's names and shapes, and the
// Engine class, which plays the host's part: Awake, frames with touches, keys and deltaTime, and what
// the scripts asked of the application. No renderer, clips, scenes or sound; with no screen, a
// screen point is a world point.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color {
		public float r, g, b, a;
	}

	public struct Bounds {
		public Vector3 center, size;
		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public bool Intersects (Bounds other) {
			return Math.Abs (center.x - other.center.x) * 2 <= size.x + other.size.x
				&& Math.Abs (center.y - other.center.y) * 2 <= size.y + other.size.y
				&& Math.Abs (center.z - other.center.z) * 2 <= size.z + other.size.z;
		}
	}

	public class GameObject {
		internal static readonly List<GameObject> all = new List<GameObject> ();
		readonly List<Component> components = new List<Component> ();
		public string name;
		bool active = true;

		public GameObject (string name, params Type[] components) {
			this.name = name;
			foreach (var type in new[] { typeof (Transform) }.Concat (components)) {
				var component = (Component) Activator.CreateInstance (type);
				component.gameObject = this;
				this.components.Add (component);
			}
			all.Add (this);
		}

		public Transform transform { get { return GetComponent<Transform> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { active = value; }
		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		// Calls the method of that name on each component, as Unity does for messages and a clip's events.
		public void SendMessage (string methodName) {
			if (activeInHierarchy)
				Invoke (methodName);
		}

		internal void Invoke (string methodName) {
			foreach (var component in components.ToArray ()) {
				var method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null)
					method.Invoke (component, null);
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Transform GetChild (int index) { return children [index]; }
	}

	public abstract class Collider2D : Behaviour {
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);
		public override Bounds bounds { get { return new Bounds (transform.position, size); } }
	}

	public static class Physics2D {
		// The enabled collider of an active object at that point, the lowest z first, or null.
		public static Collider2D OverlapPoint (Vector2 point) {
			return GameObject.all.Where (g => g.activeInHierarchy && g.collider2D != null && g.collider2D.enabled)
				.Select (g => g.collider2D).OrderBy (c => c.transform.position.z)
				.FirstOrDefault (c => c.bounds.Intersects (new Bounds (new Vector3 (point.x, point.y, c.transform.position.z), new Vector3 ())));
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Sprite {
		public string name;
	}

	public class Animator : Behaviour {
		public float speed = 1;
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool> ();
		public void SetTrigger (string name) { parameters [name] = true; }
		public void SetBool (string name, bool value) { parameters [name] = value; }
		public bool GetBool (string name) { return parameters.ContainsKey (name) && parameters [name]; }
		public void ResetTrigger (string name) { parameters.Remove (name); }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Camera : Behaviour {
		public static readonly Camera main = new Camera ();
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27 }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
		public Touch (TouchPhase phase, Vector2 position) { this.phase = phase; this.position = position; }
	}

	public static class Input {
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches [index]; }
		public static bool GetKeyDown (KeyCode key) { return Engine.keysHeld.Contains (key) && !Engine.keysBefore.Contains (key); }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		public static void LoadLevel (int index) { Engine.levelsLoaded.Add (index); }
		public static void Quit () { Engine.quit = true; }
	}

	// The host's part, which Unity's player does; not a Unity API.
	public static class Engine {
		public static readonly List<int> levelsLoaded = new List<int> ();
		public static bool quit;
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> keysBefore = new HashSet<KeyCode> ();

		// A new scene: no objects, no input, nothing loaded or quit.
		public static void Reset () {
			GameObject.all.Clear ();
			levelsLoaded.Clear ();
			quit = false;
			keysHeld.Clear ();
			keysBefore.Clear ();
			Input.touches = new Touch[0];
		}

		// Sends Awake to every object of the scene, the inactive ones too, as they would have it
		// when they are first shown.
		public static void Awake () {
			foreach (var g in GameObject.all.ToArray ())
				g.Invoke ("Awake");
		}

		// One frame: the touches that it holds, then Update on every active object.
		public static void Frame (float deltaTime, params Touch[] touches) {
			Time.deltaTime = deltaTime;
			Input.touches = touches;
			foreach (var g in GameObject.all.ToArray ())
				g.SendMessage ("Update");
			keysBefore = new HashSet<KeyCode> (keysHeld);
			Input.touches = new Touch[0];
		}

		// A tap: a frame in which the touch begins and one in which it ends, at the same point.
		public static void Tap (Vector2 point) {
			Frame (0, new Touch (TouchPhase.Began, point));
			Frame (0, new Touch (TouchPhase.Ended, point));
		}
	}
}
