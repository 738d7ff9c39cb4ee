// Plain stand-in for the Unity engine, which is the host and is not rebuilt: only the members the
// game's scripts and the other stand-ins call, plus the frame loop (Engine) that the example and
// the tests drive in place of the engine's player loop. Screen is a fixed 1280x720.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Time
	{
		/// <summary>Seconds since the first frame, advanced by the frame loop.</summary>
		public static float time { get { return (float)(Engine.frame * Engine.frameSeconds); } }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool tapped;
		public static bool GetMouseButtonDown(int button) { return button == 0 && tapped; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>Kept in memory; ints and strings share one key space as on the device.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> stored = new SortedDictionary<string, object>();
		public static int GetInt(string key) { object v; return stored.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { stored[key] = value; }
		public static string GetString(string key) { object v; return stored.TryGetValue(key, out v) ? v as string ?? "" : ""; }
		public static void SetString(string key, string value) { stored[key] = value; }
		public static void DeleteAll() { stored.Clear(); }
	}

	public static class Application
	{
		/// <summary>The scene switches at the end of the frame, as in the engine.</summary>
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static void LoadLevelAsync(string name) { Engine.pendingLoad = name; }
	}

	public class Object
	{
		public string name;
		internal bool destroyed;
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static T FindObjectOfType<T>() where T : Component
		{
			GameObject found = Engine.objects.Find(o => o.activeInHierarchy && o.GetComponent<T>() != null);
			return found == null ? null : found.GetComponent<T>();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>Awake runs as the component is added.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				Engine.behaviours.Add(b);
				b.Call("Awake");
			}
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Call(methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Camera camera { get { return gameObject.camera; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set { parentTransform = value; value.children.Add(this); }
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.gameObject.name == name);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { Console.WriteLine(message); }

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new KeyValuePair<double, Action>(Time.time + time, () => Call(methodName)));
		}

		internal void Call(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
			{
				try { m.Invoke(this, null); }
				catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			}
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(1, 1, 1, 1);

		/// <summary>Position is a share of the screen, measured from the bottom left; the inset adds pixels.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Engine.objects.ConvertAll(o => o.camera).Find(c => c != null && c.enabled && c.gameObject.tag == "MainCamera" && c.gameObject.activeInHierarchy); }
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public void Play() { isPlaying = true; Console.WriteLine("sound: " + (clip ? clip.name : "none")); }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>
	/// The frame loop in the engine's place. A frame: Start for each active behaviour not yet
	/// started, Update for each active one in creation order, then due Invokes, then a scene asked
	/// for by Application.LoadLevel. A tap holds the mouse button down for one frame.
	/// </summary>
	public static class Engine
	{
		/// <summary>A power of two, so that times are exact in float however long the game runs.</summary>
		public const double frameSeconds = 1.0 / 64;
		public static long frame;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<KeyValuePair<double, Action>> invokes = new List<KeyValuePair<double, Action>>();
		internal static string pendingLoad;
		/// <summary>The scenes in this build, by name; each builds its objects.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		static bool Runs(MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

		public static void Frame()
		{
			List<MonoBehaviour> now = new List<MonoBehaviour>(behaviours);
			foreach (MonoBehaviour b in now)
				if (!b.started && Runs(b))
				{
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in now)
				if (b.started && Runs(b))
					b.Call("Update");
			foreach (KeyValuePair<double, Action> due in invokes.FindAll(i => i.Key <= Time.time))
			{
				invokes.Remove(due);
				due.Value();
			}
			Input.tapped = false;
			frame++;
			if (pendingLoad != null)
				Load(pendingLoad);
		}

		public static void Wait(double seconds)
		{
			for (long end = frame + (long)Math.Round(seconds / frameSeconds); frame < end; )
				Frame();
		}

		/// <summary>Taps the pixel at x, y from the bottom left, then runs one frame.</summary>
		public static void Tap(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.tapped = true;
			Frame();
		}

		/// <summary>Destroys the objects of the scene, builds the named one and runs its first frame; statics survive.</summary>
		public static void Load(string name)
		{
			pendingLoad = null;
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Console.WriteLine("load: " + name + " is not in this build");
				return;
			}
			Console.WriteLine("load: " + name);
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			behaviours.Clear();
			invokes.Clear();
			build();
			Frame();
		}
	}
}
