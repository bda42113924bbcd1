// Stand-in for the Unity engine (namespace UnityEngine), which can't be had here and is not rebuilt:
// only the members that src/Piano.cs calls, and Engine, the frame loop that Unity runs, which a host
// program drives with its scene builder, taps and keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public enum KeyCode { Escape }

	public enum TouchScreenKeyboardType { Default, ASCIICapable }

	/// <summary>The phone's on-screen keyboard: the host types into the one now open.</summary>
	public class TouchScreenKeyboard
	{
		public static TouchScreenKeyboard current;
		public string text;
		public bool done;
		public bool wasCanceled;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert)
		{
			current = new TouchScreenKeyboard { text = text };
			return current;
		}
	}

	public class GameObject
	{
		public string name;
		public Transform transform;
		readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		internal IEnumerable<MonoBehaviour> behaviours { get { return components.OfType<MonoBehaviour>(); } }

		/// <summary>Calls the method of that name on each behaviour of this object.</summary>
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour b in behaviours.ToList())
				received |= Engine.Call(b, methodName);
			if (!received)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component
	{
		public GameObject gameObject;
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
	}

	/// <summary>Stands in for the sound device: a note played is one printed line.</summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine(string.Format("[{0:0.000} s] note {1}", Time.realtimeSinceStartup, gameObject.name));
		}
	}

	public class GUIStyle
	{
		public string name = string.Empty;
	}

	/// <summary>Immediate-mode controls: each notes what it draws; a button or a grid row takes the
	/// pending tap when the tap lies in it.</summary>
	public static class GUI
	{
		static Vector2 offset;

		public static bool Button(Rect position, string text, GUIStyle style) { return Engine.Draw(Shift(position), text == string.Empty ? style.name : text, true); }

		public static void Box(Rect position, string text, GUIStyle style) { Engine.Draw(Shift(position), text == string.Empty ? style.name : text, false); }

		public static void Label(Rect position, string text, GUIStyle style) { Engine.Draw(Shift(position), text == string.Empty ? style.name : text, false); }

		/// <summary>Controls up to EndScrollView are placed in viewRect's space, shown in position.</summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			offset = new Vector2(position.x - viewRect.x - scrollPosition.x, position.y - viewRect.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView() { offset = Vector2.zero; }

		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			for (int i = 0; i < texts.Length; i++)
			{
				Rect cell = new Rect(position.x + i % xCount * position.width / xCount, position.y + i / xCount * position.height / rows, position.width / xCount, position.height / rows);
				if (Engine.Draw(Shift(cell), texts[i], true)) selected = i;
			}
			return selected;
		}

		static Rect Shift(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }
	}

	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
	}

	public static class Time
	{
		public static float realtimeSinceStartup { get { return (float)Engine.clock; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keyDown == key; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string persistentDataPath;
		public static int loadedLevel { get; internal set; }

		public static void Quit() { Engine.quit = true; }

		public static void OpenURL(string url) { Console.WriteLine("open " + url); }

		/// <summary>The level is loaded at the end of this frame.</summary>
		public static void LoadLevel(int index) { Engine.levelToLoad = index; }
	}

	/// <summary>Ints kept in memory; Save writes them to the data folder, read at the next run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		static string file { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }

		public static void Save() { File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value)); }

		internal static void Load()
		{
			ints = !File.Exists(file) ? new Dictionary<string, int>()
				: File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}
	}

	/// <summary>
	/// The engine's player loop. Run builds the scene; each Frame runs Start for behaviours not yet
	/// started, Update, the Invokes now due, OnGUI with the pending tap and once more to repaint, then
	/// a level load if one was asked. Lifecycle methods are found by name, as Unity does.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Tuple<MonoBehaviour, string, double, long>> invokes = new List<Tuple<MonoBehaviour, string, double, long>>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static Action build;
		static long invokeCount;
		internal static double clock;
		internal static KeyCode? keyDown;
		internal static int? levelToLoad;

		/// <summary>True once the app has called Application.Quit.</summary>
		public static bool quit;
		/// <summary>A screen point tapped before the next frame, taken by the first control that holds it.</summary>
		public static Vector2? tap;
		/// <summary>What the last OnGUI pass drew: each control's rect and its style name or text.</summary>
		public static List<KeyValuePair<Rect, string>> drawn = new List<KeyValuePair<Rect, string>>();

		/// <summary>Starts a run of the app: reads the saved PlayerPrefs and builds the scene.</summary>
		public static void Run(Action sceneBuilder)
		{
			build = sceneBuilder;
			quit = false;
			tap = null;
			TouchScreenKeyboard.current = null;
			PlayerPrefs.Load();
			Load(0);
		}

		/// <summary>The key counts as pressed during the next frame.</summary>
		public static void Press(KeyCode key) { keyDown = key; }

		public static void Frame()
		{
			Time.deltaTime = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
			clock += Time.deltaTime;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.behaviours).Where(b => b.enabled).ToList();
			foreach (MonoBehaviour b in behaviours)
				if (started.Add(b)) Call(b, "Start");
			foreach (MonoBehaviour b in behaviours)
				Call(b, "Update");
			for (Tuple<MonoBehaviour, string, double, long> due; (due = invokes.Where(i => i.Item3 <= clock).OrderBy(i => i.Item3).ThenBy(i => i.Item4).FirstOrDefault()) != null; )
			{
				invokes.Remove(due);
				if (!Call(due.Item1, due.Item2))
					Console.WriteLine("Trying to Invoke method: " + due.Item1.GetType().Name + "." + due.Item2 + " couldn't be called.");
			}
			// OnGUI runs for the tap's event, then again to repaint what the host shows.
			for (int pass = 0; pass < 2; pass++)
			{
				drawn = new List<KeyValuePair<Rect, string>>();
				foreach (MonoBehaviour b in behaviours)
					Call(b, "OnGUI");
				tap = null;
			}
			keyDown = null;
			if (levelToLoad.HasValue)
			{
				Console.WriteLine("scene reloaded");
				Load(levelToLoad.Value);
			}
		}

		static void Load(int level)
		{
			objects.Clear();
			invokes.Clear();
			started.Clear();
			levelToLoad = null;
			Application.loadedLevel = level;
			build();
			foreach (MonoBehaviour b in objects.SelectMany(o => o.behaviours).ToList())
				Call(b, "Awake");
		}

		internal static void Invoke(MonoBehaviour target, string methodName, float delay)
		{
			invokes.Add(Tuple.Create(target, methodName, clock + delay, invokeCount++));
		}

		internal static bool Call(MonoBehaviour target, string methodName)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) return false;
			method.Invoke(target, null);
			return true;
		}

		internal static bool Draw(Rect rect, string name, bool takesTap)
		{
			drawn.Add(new KeyValuePair<Rect, string>(rect, name));
			if (!takesTap || !tap.HasValue || !rect.Contains(tap.Value)) return false;
			tap = null;
			return true;
		}
	}
}
