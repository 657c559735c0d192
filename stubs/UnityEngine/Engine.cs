// Stand-in for the Unity engine, which cannot run here: only the members that src/ calls, doing
// the engine's work in the plainest way, and the frame loop that the host (example/) drives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side: scenes by name, the running scene's objects, frames and events.</summary>
	public static class Engine
	{
		public static Action<string> Log = s => { };
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static string Level;
		internal static string pending;
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Builds the scene registered under this name, then loads its scripts.</summary>
		public static void Load(string name)
		{
			if (!Scenes.TryGetValue(name, out var build)) { Log("level '" + name + "' couldn't be loaded"); return; }
			Objects.Clear(); doomed.Clear(); ignored.Clear(); touching.Clear(); GUI.drawn.Clear();
			Level = name;
			Time.timeSinceLevelLoad = 0;
			build();
			Log("level loaded: " + name);
			foreach (var c in Objects.SelectMany(o => o.components).ToList()) Loaded(c);
		}

		internal static void Loaded(Component c)
		{
			Send(c, "Main");
			Send(c, "Awake");
		}

		/// <summary>One frame: Start, Update, physics, OnGUI, then destruction and level loading.</summary>
		public static void Step()
		{
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			var scripts = Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var s in scripts.Where(s => !s.started)) { s.started = true; Send(s, "Start"); }
			foreach (var s in scripts) Send(s, "Update");
			Simulate();
			GUI.drawn.Clear();
			foreach (var s in scripts) { GUI.color = Color.white; GUI.skin = null; Send(s, "OnGUI"); }
			GUI.click = null; Input.buttons.Clear(); Input.axes.Clear();
			foreach (var o in doomed.Distinct())
			{
				if (o is GameObject g) { if (Objects.Remove(g)) Log("destroyed " + g.name); }
				else ((Component)o).gameObject.components.Remove((Component)o);
			}
			doomed.Clear();
			if (pending != null) { var name = pending; pending = null; Load(name); }
		}

		internal static void Send(Component c, string message)
		{
			var key = (c.GetType(), message);
			// GetMethod with a name and no parameter types finds only public parameterless
			// methods, so, unlike Unity, a private Update or an OnCollisionEnter(Collision) is
			// never called here.
			if (!methods.TryGetValue(key, out var m)) methods[key] = m = key.Item1.GetMethod(message, Type.EmptyTypes);
			try { m?.Invoke(c, null); }
			catch (TargetInvocationException e) { Log("error in " + c.name + "." + message + ": " + e.InnerException.Message); }
		}

		/// <summary>Moves each Rigidbody by its velocity; a box collider that comes to overlap another gets OnCollisionEnter on both objects.</summary>
		static void Simulate()
		{
			var colliders = Objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
			foreach (var body in Objects.Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null).ToList())
			{
				// Unlike Unity, a body here has no gravity, drag or push-back: it moves only by
				// its velocity, and overlapping boxes sized by localScale stand for contact.
				body.transform.position += body.velocity * Time.deltaTime;
				var a = body.collider;
				if (a == null) continue;
				foreach (var b in colliders.Where(b => b != a && !ignored.Contains((a, b))))
				{
					if (!Overlap(a.transform, b.transform)) { touching.Remove((a, b)); touching.Remove((b, a)); }
					else if (touching.Add((a, b)) && touching.Add((b, a)))
						foreach (var c in a.gameObject.components.Concat(b.gameObject.components).ToList()) Send(c, "OnCollisionEnter");
				}
			}
		}

		static bool Overlap(Transform a, Transform b)
		{
			Vector3 d = a.position - b.position, s = (a.localScale + b.localScale) * 0.5f;
			return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Clones the object with its components and their field values; a Component in, the clone's component of that type out.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = original as GameObject ?? ((Component)original).gameObject;
			var clone = new GameObject(from.name + "(Clone)", true) { tag = from.tag };
			foreach (var c in from.components.Skip(1)) clone.AddComponent(c.GetType());
			for (int i = 0; i < from.components.Count; i++)
				for (var t = from.components[i].GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(clone.components[i], f.GetValue(from.components[i]));
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Objects.Add(clone);
			Engine.Log("made " + clone.name);
			foreach (var c in clone.components.ToList()) Engine.Loaded(c);
			return original is Component ? clone.components.First(c => c.GetType() == original.GetType()) : clone;
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy(Object obj) => Engine.doomed.Add(obj);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly List<Component> components = new List<Component>();
		public Transform transform => (Transform)components[0];

		/// <summary>A prefab is kept out of the running scene: only its clones run.</summary>
		public GameObject(string name, bool prefab = false)
		{
			this.name = name;
			AddComponent<Transform>();
			if (!prefab) Engine.Objects.Add(this);
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Animation animation => gameObject.GetComponent<Animation>();
		public GUIText guiText => gameObject.GetComponent<GUIText>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public Camera camera => gameObject.GetComponent<Camera>();
		public Collider collider => gameObject.GetComponent<Collider>();
		public ConstantForce constantForce => gameObject.GetComponent<ConstantForce>();
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) => Engine.Log(Convert.ToString(message, CultureInfo.InvariantCulture));
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Quaternion turn = Quaternion.identity;

		/// <summary>Kept normalized, whatever is written to it.</summary>
		public Quaternion rotation { get => turn; set => turn = value.normalized; }

		/// <summary>The stand-in keeps no hierarchy: every object is its own root.</summary>
		public Transform root => this;

		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
		public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// Plays nothing, unlike Unity's AudioSource.Play; it only logs the object's name, which
		/// the tests look for.
		/// </summary>
		public void Play() => Engine.Log("sound: " + name);
	}

	public enum WrapMode { Default, Loop }

	public class Animation : Component
	{
		public string clip;
		public WrapMode wrapMode;
		/// <summary>
		/// Sets clip at once, with no blending over time, whereas Unity's CrossFade fades between
		/// clips and leaves the clip field alone.
		/// </summary>
		public void CrossFade(string animation) => clip = animation;
		public void Play(string animation) => clip = animation;
	}

	public class Texture : Object
	{
		public Texture(string name) => this.name = name;
	}

	public class Texture2D : Texture
	{
		public Texture2D(string name) : base(name) { }
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class GUITexture : Component
	{
		public Color color = Color.white;
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;
	}

	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class ConstantForce : Component
	{
		public Vector3 torque;
	}

	public static class Physics
	{
		public static void IgnoreCollision(Collider a, Collider b)
		{
			Engine.ignored.Add((a, b));
			Engine.ignored.Add((b, a));
		}
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 0.02 s per frame, unlike Unity, where deltaTime follows real frame time; here 50
		/// frames are exactly one second.
		/// </summary>
		public static float deltaTime => 0.02f;
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed, writable numbers, unlike Unity, where width and height come from the actual
		/// window.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>Answers from what the host set: buttons and axes for one frame, a touch until taken off.</summary>
	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttons = new HashSet<string>();
		public static Touch? touch;
		public static int touchCount => touch == null ? 0 : 1;
		/// <summary>
		/// Ignores the index and gives the single touch, unlike Unity, which returns the touch at
		/// that index.
		/// </summary>
		public static Touch GetTouch(int index) => touch.Value;
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
		public static bool GetButtonDown(string buttonName) => buttons.Contains(buttonName);
	}

	public class GUISkin : Object { }

	/// <summary>Buttons answer the host's click (pixels, y down); what is drawn is recorded for the host.</summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = Color.white;
		public static Vector2? click;
		public static readonly List<string> drawn = new List<string>();

		public static bool Button(Rect position, string text)
		{
			Record("button " + position + " \"" + text + "\"");
			return click is Vector2 p && position.Contains(p);
		}

		public static void DrawTexture(Rect position, Texture image) => Record("texture " + position + " " + image?.name);

		static void Record(string what) => drawn.Add(what + " alpha " + color.a.ToString("0.##", CultureInfo.InvariantCulture));
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform => OperatingSystem.IsAndroid() ? RuntimePlatform.Android
			: OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
			: OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

		/// <summary>Loads the level at the end of the frame; statics stay.</summary>
		public static void LoadLevel(string name) => Engine.pending = name;
	}

	/// <summary>Strings by key; Save writes them to the file the host names, read back when it is named again.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();
		static string file;

		public static string File
		{
			get => file;
			set
			{
				file = value;
				prefs.Clear();
				if (value != null && System.IO.File.Exists(value))
					foreach (var pair in System.IO.File.ReadAllLines(value).Select(line => line.Split('\t'))) prefs[pair[0]] = pair[1];
			}
		}

		public static string GetString(string key) => prefs.TryGetValue(key, out var v) ? v : "";
		public static void SetString(string key, string value) => prefs[key] = value;

		public static void Save()
		{
			// With no file named, nothing is written, unlike Unity, which keeps prefs in the
			// platform's own store.
			if (file != null) System.IO.File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}
}
