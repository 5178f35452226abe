// Stand-in for the Unity engine: only the members the scripts call, plus Engine (stand-in only),
// the frame loop, scene list and trigger physics that the example and the tests drive.
// Nothing is rendered; device and outside calls print one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static float step = 0.02f;
		public static Action[] scenes;
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<(MonoBehaviour b, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static int next = -1;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		public static void Build (int level) {
			objects.Clear ();
			invokes.Clear ();
			touching.Clear ();
			next = -1;
			Application.loadedLevel = level;
			Console.WriteLine ("Scene " + level + " loaded");
			scenes[level] ();
		}

		// The components of type T on active objects.
		internal static List<T> Active<T> () {
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<T> ()).ToList ();
		}

		public static void Frame (params Touch[] touches) {
			// Each frame adds a fixed step times timeScale to the clock, so deltaTime is 0.02 at
			// scale 1; Unity measures the real time between frames.
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.touches = touches;
			foreach (MonoBehaviour b in Active<MonoBehaviour> ().Where (b => !b.started)) {
				b.started = true;
				b.Call ("Start");
			}
			foreach (MonoBehaviour b in Active<MonoBehaviour> ().Where (b => b.started))
				b.Call ("Update");
			List<Collider> colliders = Active<Collider> ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (Vector3.Distance (a.transform.position, b.transform.position) > a.radius + b.radius)
						continue;
					now.Add ((a, b));
					// Contact here is only centre distance against the two radii and needs no
					// Rigidbody, and only OnTriggerEnter is ever sent; Unity also sends
					// OnTriggerStay and OnTriggerExit.
					if (!touching.Contains ((a, b)) && (a.isTrigger || b.isTrigger)) {
						a.gameObject.Send ("OnTriggerEnter", b);
						b.gameObject.Send ("OnTriggerEnter", a);
					}
				}
			}
			touching = now;
			foreach (var i in invokes.Where (i => i.due <= Time.time).ToList ()) {
				invokes.Remove (i);
				i.b.Call (i.method);
			}
			if (next >= 0)
				Build (next);
		}
	}

	public class Object {
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject) original;
			// The copy keeps the source's name, where Unity's Instantiate appends "(Clone)".
			var copy = new GameObject (source.name) { tag = source.tag };
			foreach (Component c in source.components.Skip (1))
				copy.components.Add (c.Clone (copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj) {
			// The object leaves the scene at once, while Unity destroys it after the current
			// Update loop. A component passed here is not removed, unlike Unity, which removes
			// that component.
			Engine.objects.Remove (obj as GameObject);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public List<Component> components = new List<Component> ();
		public Transform transform;

		// Stand-in only: a prefab is kept out of the scene.
		public GameObject (string name, bool prefab = false) {
			this.name = name;
			transform = AddComponent<Transform> ();
			if (!prefab)
				Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		internal bool Send (string methodName, params object[] args) {
			bool found = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
				found |= b.Call (methodName, args);
			return found;
		}

		public void SendMessage (string methodName) {
			if (!Send (methodName))
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		internal Component Clone (GameObject to) {
			var c = (Component) MemberwiseClone ();
			c.gameObject = to;
			if (c is MonoBehaviour b)
				b.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Start, Update, OnTriggerEnter and invoked methods are found by name, private ones too.
		internal bool Call (string method, params object[] args) {
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (this, args);
			return m != null;
		}

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((this, methodName, Time.time + time));
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localEulerAngles;
	}

	public class Collider : Component {
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Camera : Component {
		public float orthographicSize = 5;
	}

	public class SpriteRenderer : Component {
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Sprite : Object {
	}

	public struct Vector2 {
		public float x, y;
		public static Vector2 zero = new Vector2 (0, 0), right = new Vector2 (1, 0), up = new Vector2 (0, 1);

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public float magnitude { get { return (float) Math.Sqrt (x * x + y * y); } }

		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static float Distance (Vector2 a, Vector2 b) { return (a - b).magnitude; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (float) Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public struct Color {
		public float r, g, b, a;
		public static Color black = new Color (0, 0, 0, 1), white = new Color (1, 1, 1, 1);

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp (Color a, Color b, float t) {
			t = Math.Clamp (t, 0, 1);
			return new Color (a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public override string ToString () { return string.Format ("RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public static class Mathf {
		public static float Abs (float f) { return Math.Abs (f); }
		public static float Sin (float f) { return (float) Math.Sin (f); }
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Math.Clamp (t, 0, 1); }
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static void InitState (int seed) { random = new System.Random (seed); }
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	// Stand-in: ints kept in memory for the run.
	public static class PlayerPrefs {
		public static SortedDictionary<string, int> saved = new SortedDictionary<string, int> ();

		public static int GetInt (string key) { return saved.TryGetValue (key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { saved[key] = value; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}

	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel (int index) { Engine.next = index; }
		public static void OpenURL (string url) { Console.WriteLine ("Open URL: " + url); }

		// No renderer: the file is a blank placeholder.
		public static void CaptureScreenshot (string filename) {
			File.WriteAllBytes (filename, new byte[0]);
			Console.WriteLine ("Screenshot saved: " + filename);
		}
	}

	public static class Handheld {
		public static void Vibrate () { Console.WriteLine ("Vibrate"); }
	}

	public enum TouchPhase { Began, Canceled, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
	}

	public static class Physics {
		public static Collider[] OverlapSphere (Vector3 position, float radius) {
			return Engine.Active<Collider> ().Where (c => Vector3.Distance (c.transform.position, position) <= radius + c.radius).ToArray ();
		}
	}

	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
	}

	public static class Social {
		public static ISocialPlatform Active;
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Active.ReportScore (score, board, callback);
		}
	}
}
