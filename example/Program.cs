// Does Unity's part for src/Piano.cs: builds the scene, runs the frames and takes typed commands.
// Start: dotnet run --project example -- DATA_FOLDER, then type one command a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>The scene that Piano.cs expects, built at start and at every LoadLevel.</summary>
public static class PianoScene
{
	public static GameObject piano;
	public static GameObject panel;

	public static void Build()
	{
		piano = new GameObject("Piano");
		Piano component = piano.AddComponent<Piano>();
		// Fills the public fields from their names, as the scene does in Unity.
		foreach (FieldInfo field in typeof(Piano).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.FieldType == typeof(GUIStyle))
				field.SetValue(component, new GUIStyle { name = field.Name });
			else if (field.FieldType == typeof(AudioSource))
				field.SetValue(component, new GameObject(field.Name).AddComponent<AudioSource>());
			else if (field.FieldType == typeof(GameObject))
			{
				GameObject o = new GameObject(field.Name);
				o.SetActive(!field.Name.EndsWith("touch"));
				field.SetValue(component, o);
			}
		}
		panel = component.panel;
		panel.AddComponent<UIPanel>();
		panel.AddComponent<UIDraggablePanel>();
	}

	/// <summary>Starts a run of the app with its data in that folder, up to its first frame.</summary>
	public static void Start(string dataFolder)
	{
		Application.persistentDataPath = dataFolder;
		System.IO.Directory.CreateDirectory(dataFolder);
		Screen.width = 1280;
		Screen.height = 720;
		Engine.Run(Build);
		Engine.Frame();
	}

	static Piano component { get { return piano.GetComponent<Piano>(); } }

	/// <summary>Runs one typed command and the frames it takes; returns what to print.</summary>
	public static string Execute(string line)
	{
		string[] parts = line.Trim().Split(new[] { ' ' }, 2);
		string word = parts[0], arg = parts.Length > 1 ? parts[1] : string.Empty;
		int frames = 1;
		TouchScreenKeyboard keyboard = TouchScreenKeyboard.current;
		switch (word)
		{
			case "tap":
				var control = Engine.drawn.FirstOrDefault(c => c.Value == arg);
				if (control.Value == null) return arg + " is not on screen";
				Engine.tap = new Vector2(control.Key.x + control.Key.width / 2, control.Key.y + control.Key.height / 2);
				break;
			case "down": piano.SendMessage(arg + "OnBtnDown"); break;
			case "up": piano.SendMessage(arg + "OnBtnUp"); break;
			case "drag": panel.GetComponent<UIDraggablePanel>().Drag(float.Parse(arg, CultureInfo.InvariantCulture)); break;
			case "type":
			case "done":
			case "cancel":
				if (!IsOpen(keyboard)) return "no keyboard is open";
				if (word == "type") keyboard.text = arg;
				if (word == "cancel") keyboard.wasCanceled = true; else keyboard.done = true;
				break;
			case "back": Engine.Press(KeyCode.Escape); break;
			case "wait": frames = (int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) * Application.targetFrameRate); break;
			default: return "commands: tap NAME, down KEY, up KEY, drag DX, type TEXT, done, cancel, back, wait SECONDS";
		}
		for (int i = 0; i < frames && !Engine.quit; i++)
			Engine.Frame();
		return Status();
	}

	static bool IsOpen(TouchScreenKeyboard keyboard) { return keyboard != null && !keyboard.done && !keyboard.wasCanceled; }

	/// <summary>One line of what the screen shows.</summary>
	public static string Status()
	{
		Piano p = component;
		FieldInfo[] fields = typeof(Piano).GetFields(BindingFlags.Public | BindingFlags.Instance);
		string pressed = string.Join(" ", fields.Where(f => f.Name.EndsWith("touch") && ((GameObject)f.GetValue(p)).activeSelf).Select(f => f.Name.Substring(0, f.Name.Length - 5)));
		string sounding = string.Join(" ", fields.Where(f => f.FieldType == typeof(AudioSource)).Select(f => (AudioSource)f.GetValue(p)).Where(a => a.isPlaying && a.volume > 0).Select(a => a.gameObject.name));
		string keyboard = IsOpen(TouchScreenKeyboard.current) ? " | keyboard: " + TouchScreenKeyboard.current.text : string.Empty;
		return "screen: " + string.Join(", ", Engine.drawn.Select(c => c.Value)) + keyboard + " | pressed: " + pressed + " | sounding: " + sounding
			+ " | panel x: " + panel.transform.position.x.ToString(CultureInfo.InvariantCulture);
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		PianoScene.Start(System.IO.Path.GetFullPath(args.Length > 0 ? args[0] : "data"));
		Console.WriteLine(PianoScene.Status());
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null; )
			if (line.Trim() != string.Empty)
				Console.WriteLine(PianoScene.Execute(line));
	}
}
