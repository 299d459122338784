// Stand-in for the Unity engine, which cannot run here: the types and members of UnityEngine,
// UnityEngine.UI, UnityEngine.SceneManagement and UnityEngine.EventSystems that the game's scripts
// call, and Host, the engine's own part (the scenes of the build, the frame loop, the messages to
// scripts, coroutines and invokes). Nothing is drawn or played: what would be seen or heard is
// printed to Host.Output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in Unity, a destroyed object equals null and is false as a bool.
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return ReferenceEquals (a, b) || (!a && !b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object x ? this == x : o == null && !this; }
		public override int GetHashCode () { return RuntimeHelpers.GetHashCode (this); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				Host.Activated (this, value);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b)
				Host.Added (b);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		// Like Unity's, it looks at this object and then its children, active ones only.
		public T GetComponentInChildren<T> ()
		{
			if (!activeInHierarchy)
				return default (T);
			T found = GetComponent<T> ();
			foreach (var child in transform.children)
				if (found == null)
					found = child.gameObject.GetComponentInChildren<T> ();
			return found;
		}

		// Calls the method on every script of an active object; the host uses it for clicks and triggers.
		public void SendMessage (string methodName, object value = null)
		{
			var receivers = activeInHierarchy ? components.OfType<MonoBehaviour> ().Where (b => Host.Method (b, methodName) != null).ToList () : new List<MonoBehaviour> ();
			foreach (var b in receivers)
				Host.Send (b, methodName, value);
			if (receivers.Count == 0)
				Host.Error ("SendMessage " + methodName + " has no receiver on " + name + (activeInHierarchy ? "" : " (inactive)"));
		}

		/// <summary>
		/// A name holding '/' is matched whole here, while Unity reads it as a path down the
		/// hierarchy.
		/// </summary>
		public static GameObject Find (string name) { return Host.objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name); }
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws a
		/// UnityException.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) { return Host.objects.FirstOrDefault (o => o.activeInHierarchy && o.tag == tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		// Set while a scene is built: reparenting sends no activation messages.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Changing enabled sends no OnEnable or OnDisable here, while Unity calls them when a
		/// script on an active object is enabled or disabled. Update still stops, because Host's
		/// Live check reads this flag.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) { return Host.StartRoutine (this, routine); }

		// A method that returns no IEnumerator just runs.
		public Coroutine StartCoroutine (string methodName)
		{
			var routine = Host.Send (this, methodName) as IEnumerator;
			return routine == null ? null : StartCoroutine (routine);
		}

		public void Invoke (string methodName, float time) { Host.Schedule (this, methodName, time, -1); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Host.Schedule (this, methodName, time, repeatRate); }
		public void CancelInvoke (string methodName) { Host.calls.RemoveAll (c => ReferenceEquals (c.owner, this) && c.method == methodName); }
	}

	public sealed class Coroutine
	{
		internal Coroutine () { }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		internal int scene;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header) { }
	}

	/// <summary>
	/// Only Escape exists in this stub, so the key command throws ArgumentException for every other
	/// name, while Unity's KeyCode lists every key.
	/// </summary>
	public enum KeyCode { Escape }

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) { return Host.keys.Contains (key); }
	}

	public static class Debug
	{
		public static void Log (object message) { Host.Print ("[log] " + message); }
	}

	public static class Application
	{
		public static void OpenURL (string url) { Host.Print ("[url] " + url); }

		public static void Quit ()
		{
			Host.Print ("[quit]");
			Host.HasQuit = true;
		}

		public static void LoadLevel (int index) { SceneManagement.SceneManager.LoadScene (index); }
		public static AsyncOperation LoadLevelAsync (string name) { return SceneManagement.SceneManager.LoadSceneAsync (Host.SceneIndex (name)); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs live only in this dictionary, so they last until Host.Reset or the end of the
		/// process; Unity writes PlayerPrefs to storage that outlasts a run.
		/// </summary>
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) { return prefs.TryGetValue (key, out var v) && v is int i ? i : defaultValue; }
		public static float GetFloat (string key, float defaultValue = 0) { return prefs.TryGetValue (key, out var v) && v is float f ? f : defaultValue; }
		public static string GetString (string key, string defaultValue = "") { return prefs.TryGetValue (key, out var v) && v is string s ? s : defaultValue; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void SetFloat (string key, float value) { prefs[key] = value; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static bool HasKey (string key) { return prefs.ContainsKey (key); }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public void PlayOneShot (AudioClip clip) { Host.Print ("[sound] " + clip.name); }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1, time, length;
	}

	public class Animation : Behaviour, IEnumerable
	{
		/// <summary>
		/// Nothing ever adds a state to this list, so the indexer gives null and Play returns
		/// false. Unity's Animation holds a state for each clip assigned to it.
		/// </summary>
		readonly List<AnimationState> states = new List<AnimationState> ();
		public AnimationState this[string name] { get { return states.Find (s => s.name == name); } }
		public bool Play (string animation) { return this[animation] != null; }
		public IEnumerator GetEnumerator () { return states.GetEnumerator (); }
	}

	/// <summary>
	/// The engine's own part, which a Unity player does by itself: the scenes of the build, the frame
	/// loop, the messages to scripts, coroutines and invokes. The example and the tests drive it.
	/// </summary>
	public static class Host
	{
		internal class Routine { internal MonoBehaviour owner; internal IEnumerator body; internal double wake; internal long frame; internal AsyncOperation load; }
		internal class Call { internal MonoBehaviour owner; internal string method; internal double due; internal float repeat; }

		public const float FrameLength = 0.02f;
		public static TextWriter Output = Console.Out;
		public static readonly List<string> Errors = new List<string> ();
		public static bool HasQuit;

		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<Call> calls = new List<Call> ();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static List<(FieldInfo field, object value)> firstValues;
		static bool building;
		static long frame;
		static double now;
		internal static int activeScene = -1, nextScene = -1;

		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		public static void Print (string line) { Output.WriteLine (line); }

		internal static void Error (string message)
		{
			Errors.Add (message);
			Print ("[error] " + message);
		}

		/// <summary>Adds a scene to the build: its index, its name and the code that makes its objects.</summary>
		public static void RegisterScene (int index, string name, Action build)
		{
			while (scenes.Count <= index)
				scenes.Add (default (KeyValuePair<string, Action>));
			scenes[index] = new KeyValuePair<string, Action> (name, build);
		}

		internal static int SceneIndex (string name) { return scenes.FindIndex (s => s.Key == name); }
		internal static string SceneName (int index) { return index >= 0 && index < scenes.Count ? scenes[index].Key : null; }

		internal static void Load (int index)
		{
			if (SceneName (index) == null)
				Error ("Scene " + index + " is not in the build");
			else
				nextScene = index;
		}

		/// <summary>A fresh install started anew: the scene unloaded, prefs cleared, every static field back to its first value.</summary>
		public static void Reset ()
		{
			Unload ();
			activeScene = nextScene = -1;
			keys.Clear ();
			Errors.Clear ();
			PlayerPrefs.DeleteAll ();
			Time.timeScale = 1;
			now = 0;
			HasQuit = false;
			if (firstValues == null)
				firstValues = typeof (Host).Assembly.GetTypes ()
					.Where (t => t.Namespace != "UnityEngine" && !t.ContainsGenericParameters)
					.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					.Where (f => !f.IsInitOnly && !f.IsLiteral)
					.Select (f => (f, f.GetValue (null))).ToList ();
			foreach (var (field, value) in firstValues)
				field.SetValue (null, value);
		}

		/// <summary>The host presses a key: Input.GetKeyDown sees it during the next frame.</summary>
		public static void Press (KeyCode key) { keys.Add (key); }

		/// <summary>One frame of the given length: scene switches, Start, Update, coroutines, invokes, OnGUI.</summary>
		public static void Step (float length)
		{
			frame++;
			foreach (var op in loads.ToList ())
			{
				if (op.progress >= 0.9f && op.allowSceneActivation)
				{
					loads.Remove (op);
					op.isDone = true;
					op.progress = 1;
					Load (op.scene);
				}
				else
					op.progress = 0.9f;
			}
			if (nextScene >= 0)
				Switch ();
			Time.deltaTime = length * Time.timeScale;
			now += Time.deltaTime;
			foreach (var b in scripts.ToList ())
			{
				if (!b.started && Live (b))
				{
					b.started = true;
					if (Send (b, "Start") is IEnumerator routine)
						StartRoutine (b, routine);
				}
			}
			Each ("Update");
			foreach (var r in routines.ToList ())
				if (routines.Contains (r) && r.frame < frame && now >= r.wake && (r.load == null || r.load.isDone))
					Resume (r);
			foreach (var c in calls.ToList ())
			{
				if (!calls.Contains (c) || now < c.due || c.owner.destroyed)
					continue;
				if (c.repeat < 0)
					calls.Remove (c);
				else
					c.due += c.repeat;
				Send (c.owner, c.method);
			}
			// OnGUI runs once per frame here; Unity calls it at least for the layout and repaint
			// events of each frame, and again for each input event.
			Each ("OnGUI");
			keys.Clear ();
		}

		static void Each (string message)
		{
			foreach (var b in scripts.ToList ())
				if (b.started && Live (b))
					Send (b, message);
		}

		static bool Live (MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static void Switch ()
		{
			var scene = scenes[nextScene];
			Unload ();
			activeScene = nextScene;
			nextScene = -1;
			Print ("[scene] " + scene.Key);
			building = true;
			scene.Value ();
			building = false;
			foreach (var o in objects.ToList ())
				if (o.transform.parent == null && o.activeSelf)
					Activated (o, true);
		}

		static void Unload ()
		{
			foreach (var b in scripts.ToList ())
				if (b.awoken && Live (b))
					Send (b, "OnDisable");
			// The unloaded scripts get no OnDestroy here; Unity calls OnDestroy on the scripts of
			// an unloaded scene after OnDisable.
			foreach (var c in objects.SelectMany (o => o.components))
				c.destroyed = c.gameObject.destroyed = true;
			objects.Clear ();
			loads.Clear ();
			scripts.Clear ();
			routines.Clear ();
			calls.Clear ();
		}

		internal static void Added (MonoBehaviour b)
		{
			scripts.Add (b);
			if (!building && b.gameObject.activeInHierarchy)
			{
				b.awoken = true;
				Send (b, "Awake");
				Send (b, "OnEnable");
			}
		}

		// The object's activeInHierarchy turned to on: Awake and OnEnable, or OnDisable, down its tree.
		internal static void Activated (GameObject go, bool on)
		{
			if (building)
				return;
			foreach (var b in go.components.OfType<MonoBehaviour> ().ToList ())
			{
				if (on && go.activeInHierarchy)
				{
					if (!b.awoken)
					{
						b.awoken = true;
						Send (b, "Awake");
					}
					if (b.enabled && go.activeInHierarchy)
						Send (b, "OnEnable");
				}
				else if (!on && b.awoken)
				{
					if (b.enabled)
						Send (b, "OnDisable");
					routines.RemoveAll (r => ReferenceEquals (r.owner, b));
				}
			}
			foreach (var child in go.transform.children.ToList ())
				if (child.gameObject.activeSelf)
					Activated (child.gameObject, on);
		}

		internal static MethodInfo Method (MonoBehaviour b, string name)
		{
			var key = (b.GetType (), name);
			if (!methods.TryGetValue (key, out var found))
			{
				for (var t = b.GetType (); found == null && t != typeof (MonoBehaviour); t = t.BaseType)
					found = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length <= 1);
				methods[key] = found;
			}
			return found;
		}

		// Calls a script's method by name, private or public; an exception is printed and play goes on, as in Unity.
		internal static object Send (MonoBehaviour b, string name, object value = null)
		{
			var m = Method (b, name);
			try
			{
				return m?.Invoke (b, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
			catch (Exception e)
			{
				var cause = e is TargetInvocationException ? e.InnerException : e;
				Error (cause.GetType ().Name + " in " + b.GetType ().Name + "." + name + ": " + cause.Message);
				return null;
			}
		}

		internal static Coroutine StartRoutine (MonoBehaviour owner, IEnumerator body)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Error ("Coroutine couldn't be started because " + owner.name + " is inactive");
				return null;
			}
			var r = new Routine { owner = owner, body = body };
			routines.Add (r);
			Resume (r);
			return new Coroutine ();
		}

		static void Resume (Routine r)
		{
			try
			{
				if (!r.body.MoveNext ())
				{
					routines.Remove (r);
					return;
				}
			}
			catch (Exception e)
			{
				routines.Remove (r);
				Error (e.GetType ().Name + " in a coroutine of " + r.owner.GetType ().Name + ": " + e.Message);
				return;
			}
			r.frame = frame;
			r.load = r.body.Current as AsyncOperation;
			r.wake = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
		}

		internal static void Schedule (MonoBehaviour owner, string method, float delay, float repeat)
		{
			calls.Add (new Call { owner = owner, method = method, due = now + delay, repeat = repeat });
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = new Color (1, 1, 1, 1);
		public float fillAmount = 1;
	}

	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>The current scene's objects are destroyed and the new scene built at the next frame.</summary>
		public static void LoadScene (int sceneBuildIndex) { Host.Load (sceneBuildIndex); }
		public static void LoadScene (string sceneName) { Host.Load (Host.SceneIndex (sceneName)); }

		/// <summary>As in Unity: loaded in the background by the next frame, where progress holds at 0.9 until
		/// allowSceneActivation is true; then isDone turns true and the scene switches.</summary>
		public static AsyncOperation LoadSceneAsync (int sceneBuildIndex)
		{
			var op = new AsyncOperation { scene = sceneBuildIndex };
			Host.loads.Add (op);
			return op;
		}

		public static Scene GetActiveScene () { return new Scene { buildIndex = Host.activeScene }; }
	}
}

namespace UnityEngine.EventSystems
{
}
