// Stand-in for the Unity engine (UnityEngine): only the members this project calls, written from
// its callers. No renderer, no physics solver: the host (or a test) delivers trigger messages with
// SendMessage. Engine is the host's side: Step runs one frame, Log prints what the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<string> log = new List<string> ();
		public static bool quit;
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<Tuple<float, MonoBehaviour, string>> invokes = new List<Tuple<float, MonoBehaviour, string>> ();

		public static void Log (string what)
		{
			log.Add (what);
			Console.WriteLine (what);
		}

		/// <summary>One frame: Start for new components, Update, tweens, LateUpdate, due Invokes.</summary>
		public static void Step (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> live = scene.Where (go => go.active).SelectMany (go => go.components.OfType<MonoBehaviour> ())
				.Where (c => Application.isPlaying || c.GetType ().IsDefined (typeof (ExecuteInEditMode), true)).ToList ();
			foreach (MonoBehaviour c in live.Where (c => !c.started).ToList ()) {
				c.started = true;
				c.Message ("Start");
			}
			live.ForEach (c => c.Message ("Update"));
			DG.Tweening.DOTween.Update (deltaTime);
			live.ForEach (c => c.Message ("LateUpdate"));
			foreach (var due in invokes.Where (i => i.Item1 <= Time.time).ToList ()) {
				invokes.Remove (due);
				due.Item2.Message (due.Item3);
			}
			Input.keysDown.Clear ();
		}

		/// <summary>A new, empty world: what a fresh start of the player would be.</summary>
		public static void Reset ()
		{
			scene.ToList ().ForEach (Object.Destroy);
			invokes.Clear ();
			log.Clear ();
			DG.Tweening.DOTween.running.Clear ();
			PlayerPrefs.DeleteAll ();
			AndroidJavaObject.device.Clear ();
			Application.isPlaying = true;
			quit = false;
			Time.time = 0;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.internetReachability = NetworkReachability.NotReachable;
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		internal virtual bool Destroyed { get { return false; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b)
		{
			return ReferenceEquals (Live (a), Live (b));
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		static Object Live (Object o)
		{
			return ReferenceEquals (o, null) || o.Destroyed ? null : o;
		}

		/// <summary>Copies a GameObject with its components; references inside it point at the copy.</summary>
		public static T Instantiate<T> (T original) where T : Object
		{
			// Only a GameObject can be copied here (for a component, source is null and the copy
			// throws), and the copy keeps the source's name, unlike Unity, which also clones a
			// component's object and appends "(Clone)" to the name.
			GameObject source = original as GameObject;
			GameObject copy = new GameObject (source.name) { active = false, tag = source.tag, layer = source.layer };
			copy.transform.position = source.transform.position;
			copy.transform.localScale = source.transform.localScale;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> { { source, copy }, { source.transform, copy.transform } };
			foreach (Component c in source.components.Where (c => !(c is Transform))) {
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
				map [c] = clone;
			}
			foreach (Component c in copy.components)
				for (Type t = c.GetType (); t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						Object value = f.GetValue (c) as Object;
						if (!ReferenceEquals (value, null) && map.ContainsKey (value))
							f.SetValue (c, map [value]);
					}
			copy.SetActive (source.active);
			return copy as T;
		}

		public static void Destroy (Object o)
		{
			// Destruction here happens at once, sends no OnDisable or OnDestroy, and throws for a
			// component, unlike Unity, which waits until the end of the frame, sends those
			// messages and can remove a single component.
			GameObject go = o as GameObject;
			go.destroyed = true;
			Engine.scene.Remove (go);
		}

		public static void DontDestroyOnLoad (Object o)
		{
			(o as GameObject ?? ((Component)o).gameObject).kept = true;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return Engine.scene.Where (go => go.active).SelectMany (go => go.components.OfType<T> ()).FirstOrDefault ();
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public int layer;
		public readonly Transform transform = new Transform ();
		internal bool active = true, destroyed, kept;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform.gameObject = this;
			components.Add (transform);
			Engine.scene.Add (this);
		}

		internal override bool Destroyed { get { return destroyed; } }

		public bool activeSelf { get { return active; } }

		public void SetActive (bool value)
		{
			bool waking = value && !active && Engine.scene.Contains (this);
			// Switching an object off sends no OnDisable here, unlike Unity, which sends it to
			// each enabled behaviour on the object.
			active = value;
			if (waking)
				components.OfType<MonoBehaviour> ().ToList ().ForEach (c => c.Wake ());
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (active && Engine.scene.Contains (this) && c is MonoBehaviour)
				(c as MonoBehaviour).Wake ();
			return c;
		}

		public T GetComponent<T> () where T : class
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SendMessage (string methodName, object value = null)
		{
			// A message that no behaviour handles is dropped silently here, unlike Unity, whose
			// default SendMessage logs an error when no receiver is found.
			components.OfType<MonoBehaviour> ().ToList ().ForEach (c => c.Message (methodName, value));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal override bool Destroyed { get { return gameObject.destroyed; } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string tag)
		{
			return gameObject.tag == tag;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		internal void Wake ()
		{
			if (!awake) {
				awake = true;
				Message ("Awake");
			}
			Message ("OnEnable");
		}

		/// <summary>Calls the named method, private ones too, found up the class chain as Unity does.</summary>
		internal void Message (string method, object value = null)
		{
			for (Type t = GetType (); t != typeof (MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (x => x.Name == method);
				if (m != null) {
					m.Invoke (this, m.GetParameters ().Length == 0 ? null : new [] { value });
					return;
				}
			}
		}

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (Tuple.Create (Time.time + time, this, methodName));
		}
	}

	public struct Vector2
	{
		public float x, y;
		public static readonly Vector2 zero = new Vector2 (0, 0), right = new Vector2 (1, 0);

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 one = new Vector3 (1, 1, 1);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public class Collider2D : Component {}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		/// <summary>The nearest box in the scene that the segment from start to end crosses.</summary>
		public static RaycastHit2D Linecast (Vector2 start, Vector2 end)
		{
			RaycastHit2D hit = new RaycastHit2D ();
			float nearest = 2;
			foreach (BoxCollider2D box in Engine.scene.Where (go => go.active).SelectMany (go => go.components.OfType<BoxCollider2D> ())) {
				Vector2 c = box.transform.position;
				float enter = 0, leave = 1;
				if (Clip (start.x, end.x - start.x, c.x - box.size.x / 2, c.x + box.size.x / 2, ref enter, ref leave)
				    && Clip (start.y, end.y - start.y, c.y - box.size.y / 2, c.y + box.size.y / 2, ref enter, ref leave) && enter < nearest) {
					nearest = enter;
					hit.collider = box;
				}
			}
			return hit;
		}

		static bool Clip (float from, float delta, float low, float high, ref float enter, ref float leave)
		{
			if (delta == 0)
				return from >= low && from <= high;
			float a = (low - from) / delta, b = (high - from) / delta;
			enter = Math.Max (enter, Math.Min (a, b));
			leave = Math.Min (leave, Math.Max (a, b));
			return enter <= leave;
		}
	}

	public class LineRenderer : Component
	{
		public Vector3[] positions = new Vector3[2];

		public void SetPosition (int index, Vector3 position)
		{
			positions [index] = position;
		}
	}

	public class AudioClip : Object
	{
		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name };
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play () { Engine.Log ("play " + clip.name); }
		public void Stop () { Engine.Log ("stop " + clip.name); }
		public void PlayOneShot (AudioClip clip, float volumeScale) { Engine.Log ("play " + clip.name); }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		public static Object Load (string path)
		{
			Object asset;
			return assets.TryGetValue (path, out asset) ? asset : null;
		}

		/// <summary>The asset import's part: a new prefab under path, outside the scene.</summary>
		public static GameObject Prefab (string path)
		{
			GameObject prefab = new GameObject (path);
			Engine.scene.Remove (prefab);
			assets [path] = prefab;
			return prefab;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static bool isPlaying = true;
		public static NetworkReachability internetReachability;
		public static string loadedLevelName;
		public static int loadedLevel;

		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			Load (name);
		}

		public static void LoadLevel (int index)
		{
			loadedLevel = index;
			Load (index.ToString ());
		}

		static void Load (string level)
		{
			// Loading here only destroys every object not kept by DontDestroyOnLoad and logs the
			// level, unlike Unity, which also builds the new level's objects.
			Engine.scene.Where (go => !go.kept).ToList ().ForEach (Object.Destroy);
			Engine.Log ("load level " + level);
		}

		public static void OpenURL (string url) { Engine.Log ("open " + url); }

		public static void Quit ()
		{
			Engine.quit = true;
			Engine.Log ("quit");
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static void SetString (string key, string value) { prefs [key] = value; }
		public static string GetString (string key) { return prefs.ContainsKey (key) ? (string)prefs [key] : string.Empty; }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static int GetInt (string key, int defaultValue = 0) { return prefs.ContainsKey (key) ? (int)prefs [key] : defaultValue; }
		public static void DeleteKey (string key) { prefs.Remove (key); }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		/// <summary>The keys pressed this frame, as the host gives them.</summary>
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }
	}

	public struct LayerMask
	{
		/// <summary>The project's layer names, as the host gives them.</summary>
		public static readonly string[] layerNames = new string[32];

		public static int NameToLayer (string layerName) { return Array.IndexOf (layerNames, layerName); }
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public class ExecuteInEditMode : Attribute {}

	/// <summary>
	/// The device: static fields and filled objects answer what the host or a test put in device.
	/// A call for a string answers nothing: this device has no package of the game's.
	/// </summary>
	public class AndroidJavaObject : IDisposable
	{
		public static readonly Dictionary<string, object> device = new Dictionary<string, object> ();
		readonly Dictionary<string, object> fields = new Dictionary<string, object> ();

		public AndroidJavaObject (string className) {}

		public T GetStatic<T> (string fieldName) { return Answer<T> (device, fieldName); }
		public T Get<T> (string fieldName) { return Answer<T> (fields, fieldName); }
		public T Call<T> (string methodName, params object[] args) { return Answer<T> (null, methodName); }

		/// <summary>A query that fills the object passed in with the device's values.</summary>
		public void Call (string methodName, params object[] args)
		{
			foreach (AndroidJavaObject filled in args.OfType<AndroidJavaObject> ())
				foreach (var value in device)
					filled.fields [value.Key] = value.Value;
		}

		static T Answer<T> (Dictionary<string, object> values, string name)
		{
			if (values != null && values.ContainsKey (name))
				return (T)values [name];
			return typeof (T) == typeof (AndroidJavaObject) ? (T)(object)new AndroidJavaObject (name) : default (T);
		}

		public void Dispose () {}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) {}
	}
}
