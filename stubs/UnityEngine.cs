// Stands in for the Unity engine, which can't run here: only the members the game's scripts call,
// each doing that member's work, and Host, the player's part (not a Unity API) that holds the
// build list of scenes, loads them and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value) { active = value; }

		// Like Unity's, Find and FindWithTag see active objects only.
		public static GameObject Find(string name) { return Host.objects.Find(o => o.active && o.name == name); }

		public static GameObject FindWithTag(string tag) { return Host.objects.Find(o => o.active && o.tag == tag); }

		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour) Host.scripts.Add((MonoBehaviour)component);
			return component;
		}

		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) Host.Call(script, methodName);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// The player writes what scripts print to its log.
		public static void print(object message) { File.AppendAllText("Player.log", message + "\n"); }

		public void StartCoroutine(IEnumerator routine) { Host.Step(routine); }

		public void StartCoroutine(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			StartCoroutine((IEnumerator)method.Invoke(this, new[] { value }));
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		// Equal within Unity's small tolerance, so float grid positions match.
		public static bool operator ==(Vector2 a, Vector2 b) { return (a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) < 9.99999944E-11f; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override bool Equals(object other) { return other is Vector2 && this == (Vector2)other; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode(); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static bool operator ==(Vector3 a, Vector3 b) { return (a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z) < 9.99999944E-11f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
	}

	public class BoxCollider : Behaviour { }

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Host.objects.Where(o => o.activeSelf && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		// The screen maps one to one onto world x and y.
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
	}

	public struct Ray
	{
		internal Vector3 origin;
	}

	public struct RaycastHit
	{
		public BoxCollider collider;
	}

	public static class Physics
	{
		// Hits the first active object whose enabled BoxCollider, a unit box round its position,
		// lies under the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject o in Host.objects)
			{
				BoxCollider box = o.GetComponent<BoxCollider>();
				Vector3 p = o.transform.position;
				if (o.activeSelf && box != null && box.enabled && Math.Abs(p.x - ray.origin.x) <= 0.5f && Math.Abs(p.y - ray.origin.y) <= 0.5f)
				{
					hitInfo.collider = box;
					return true;
				}
			}
			return false;
		}
	}

	public enum KeyCode { None = 0, Escape = 27 }

	// The host sets the mouse and key state for one frame.
	public static class Input
	{
		internal static bool mouseUp;
		internal static KeyCode keyDown;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
	}

	public static class Time
	{
		internal static double now;

		public static float time { get { return (float)now; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	// Counts scaled time, so it never ends while the time scale is 0.
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Random
	{
		static int current;
		static System.Random generator = new System.Random();

		public static int seed
		{
			get { return current; }
			set { current = value; generator = new System.Random(value); }
		}

		// The upper bound is excluded.
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public class Sprite : Object { }

	public static class Resources
	{
		// A Sprite named after the file Resources/<path>.png shipped beside the build; null where there is none.
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			return File.Exists(file) ? new Sprite { name = Path.GetFileName(path) } as T : null;
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioClip : Object { }

	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		// Heard only while the scene has an enabled AudioListener.
		public void PlayOneShot(AudioClip clip)
		{
			if (Host.objects.Any(o => o.activeSelf && o.GetComponent<AudioListener>() is AudioListener listener && listener.enabled))
				Console.Error.WriteLine("sound: " + clip.name);
		}
	}

	// Kept in a small text file in the working directory, so values survive a restart.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					int at = line.LastIndexOf('=');
					prefs[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
				}
			return prefs;
		}

		public static int GetInt(string key)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The load happens at the end of the frame.
		public static void LoadLevel(string name) { Host.pending = Host.levels.FindIndex(l => l.Key == name); }

		public static void LoadLevel(int index) { Host.pending = index; }
	}

	/// <summary>
	/// The player's part, not a Unity API: the build list of scenes (name and the method that creates
	/// its objects), loading a scene, the mouse and keys, and running one frame.
	/// </summary>
	public static class Host
	{
		public static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<IEnumerator, double>> routines = new List<KeyValuePair<IEnumerator, double>>();
		internal static int? pending;

		public static void Load(string name) { Load(levels.FindIndex(l => l.Key == name)); }

		// Every object of the old scene, with its coroutines, goes; then the new scene is built.
		static void Load(int index)
		{
			objects.Clear();
			scripts.Clear();
			routines.Clear();
			pending = null;
			Application.loadedLevel = index;
			Application.loadedLevelName = levels[index].Key;
			levels[index].Value();
		}

		// The mouse goes up at that screen point during the next frame.
		public static void MouseUp(Vector3 position)
		{
			Input.mousePosition = position;
			Input.mouseUp = true;
		}

		// The key goes down during the next frame.
		public static void KeyDown(KeyCode key) { Input.keyDown = key; }

		// Start once for each enabled script before its first Update, then Update on every enabled
		// script of active objects in creation order, then the coroutines that are due.
		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 60f;
			Time.now += Time.deltaTime;
			List<MonoBehaviour> current = scripts.Where(s => s.enabled && s.gameObject.activeSelf).ToList();
			foreach (MonoBehaviour script in current.Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in current) Call(script, "Update");
			foreach (KeyValuePair<IEnumerator, double> routine in routines.ToList())
			{
				if (Time.now < routine.Value - 1e-6) continue;
				routines.Remove(routine);
				Step(routine.Key);
			}
			Input.mouseUp = false;
			Input.keyDown = KeyCode.None;
			if (pending != null) Load(pending.Value);
		}

		// Runs a coroutine to its next yield and keeps it until its wait is over.
		internal static void Step(IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add(new KeyValuePair<IEnumerator, double>(routine, Time.now + (wait != null ? wait.seconds : 0)));
		}

		// As the player does, an error in a script is written to the log and the frame goes on.
		internal static void Call(MonoBehaviour script, string method)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try { if (info != null) info.Invoke(script, null); }
			catch (TargetInvocationException e) { MonoBehaviour.print(e.InnerException); }
		}
	}
}
