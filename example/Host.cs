// The host program: it does Unity's part of loading the scenes, runs frames, takes typed commands
// and prints what the screen shows.
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
	public static void Main(string[] args)
	{
		// Invariant culture makes float.Parse and the 0.## formats below read and write '.' as the
		// decimal point on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Log = Console.WriteLine;
		PlayerPrefs.File = "prefs.txt";
		Scenes.Register();
		Engine.Load(args.Length > 0 ? args[0] : "page1");
		// ReadLine gives null at end of input, which ends the program; every other line, blank
		// ones included, goes to Command.
		for (string line; (line = Console.ReadLine()) != null;) Command(line);
	}

	/// <summary>frames N, click X Y, touch X Y, touch off, press BUTTON, axis NAME VALUE, load SCENE, show.</summary>
	public static void Command(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.Length == 0 ? "" : w[0])
			{
				case "": break;
				// Runs N frames one after another; an N of zero or less runs none.
				case "frames": for (int i = int.Parse(w[1]); i > 0; i--) Engine.Step(); break;
				// A click lasts one frame, because Step clears GUI.click once OnGUI has seen it.
				case "click": GUI.click = new Vector2(float.Parse(w[1]), float.Parse(w[2])); break;
				// The when guard makes "touch off" win over the general touch case below.
				case "touch" when w[1] == "off": Input.touch = null; break;
				case "touch": Input.touch = new Touch { position = new Vector2(float.Parse(w[1]), float.Parse(w[2])) }; break;
				case "press": Input.buttons.Add(w[1]); break;
				// The words between the first and the last form the axis name, so "axis Mouse
				// ScrollWheel 0.5" sets axes["Mouse ScrollWheel"] to 0.5.
				case "axis": Input.axes[string.Join(" ", w[1..^1])] = float.Parse(w[^1]); break;
				case "load": Engine.Load(w[1]); break;
				case "show": Show(); break;
				default: throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			// Unknown commands, missing words and unreadable numbers end up here; the line is
			// reported and reading goes on.
			Console.WriteLine("can't read: " + line);
		}
	}

	static void Show()
	{
		Console.WriteLine("scene " + Engine.Level);
		foreach (var o in Engine.Objects)
		{
			var p = o.transform.position;
			var s = $"  {o.name} ({p.x:0.##}, {p.y:0.##}, {p.z:0.##})";
			var scale = o.transform.localScale;
			if (scale.x != 1 || scale.y != 1) s += $" scale ({scale.x:0.##}, {scale.y:0.##}, {scale.z:0.##})";
			var q = o.transform.rotation;
			// Rotation is kept normalized, so a w of 1 means no turn, and only turned objects
			// print one.
			if (q.w != 1) s += $" rotation ({q.x:0.###}, {q.y:0.###}, {q.z:0.###}, {q.w:0.###})";
			if (o.GetComponent<GUIText>() is GUIText t) s += $" text \"{t.text.Replace("\n", " / ")}\" alpha {t.color.a:0.##}";
			if (o.guiTexture is GUITexture g) s += $" texture alpha {g.color.a:0.##}";
			if (o.renderer is Renderer r) s += $" renderer {(r.enabled ? "on" : "off")} {r.material.mainTexture?.name}";
			if (o.GetComponent<Animation>() is Animation a) s += " clip " + a.clip;
			if (o.GetComponent<Camera>() is Camera c) s += $" field of view {c.fieldOfView:0.##}";
			Console.WriteLine(s);
		}
		foreach (var d in GUI.drawn) Console.WriteLine("  gui " + d);
		Console.WriteLine($"volume {AudioListener.volume:0.##}");
	}
}
