// Runs the game without Unity: builds one scene as the engine would (Scenes), runs the steps, then
// prints each object of the scene and each saved pref.
// Run: dotnet run --project example -- SCENE [STEP ...]
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	const string usage = "usage: SCENE [STEP ...]; SCENE: menupage, store, settings, upgrade or level; STEP: wait:SECONDS, tap:NAME, tap:X,Y, call:NAME.METHOD, complete:LEVEL,SCORE,BONUS,SECONDS, load:NAME";

	/// <summary>
	/// Main returns 2, with the usage line, when no scene is given or any step or name is rejected
	/// with an ArgumentException. It returns 0 after printing the scene that the last step left
	/// behind.
	/// </summary>
	public static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.WriteLine(usage);
			return 2;
		}
		// Register must come before Engine.Load, which looks the scene up in Engine.scenes. An
		// unknown scene name only prints a line and returns, so it gives no usage error.
		Scenes.Register();
		try
		{
			Engine.Load(args[0]);
			for (int i = 1; i < args.Length; i++)
				Step(args[i]);
		}
		catch (ArgumentException e)
		{
			Console.WriteLine(e.Message);
			Console.WriteLine(usage);
			return 2;
		}
		// Objects print in creation order, the inactive ones included; objects of earlier scenes
		// are gone because Load clears the list.
		foreach (GameObject o in Engine.objects)
		{
			string line = o.name + (o.activeInHierarchy ? " active" : " inactive") + " pos=" + Numbers(o.transform.position) + " scale=" + Numbers(o.transform.localScale);
			if (o.guiTexture)
				line += " alpha=" + Number(o.guiTexture.color.a);
			if (o.camera)
				line += " camera=" + (o.camera.enabled ? "on" : "off");
			if (o.audio)
				line += " sound=" + (o.audio.clip ? o.audio.clip.name : "none") + (o.audio.isPlaying ? " playing" : " stopped");
			if (o.guiText)
				line += " text=" + o.guiText.text;
			Console.WriteLine(line);
		}
		// stored is a SortedDictionary, so prefs print sorted by key, whether they hold an int or
		// a string.
		foreach (var pref in PlayerPrefs.stored)
			Console.WriteLine("pref " + pref.Key + "=" + pref.Value);
		return 0;
	}

	/// <summary>Runs one step given on the command line.</summary>
	public static void Step(string step)
	{
		int colon = step.IndexOf(':');
		// With no colon, colon is -1, so arg is the whole step. For example, "tap:10,10" gives
		// verb "tap", arg "10,10" and parts ["10","10"].
		string verb = colon < 0 ? step : step.Substring(0, colon), arg = step.Substring(colon + 1);
		string[] parts = arg.Split(',');
		float x, y;
		switch (verb)
		{
			case "wait":
				// Engine.Wait rounds to whole frames of 1/64 s, so wait:0.5 runs 32 frames.
				Engine.Wait(double.Parse(arg, CultureInfo.InvariantCulture));
				break;
			case "tap":
				// Two numbers tap that pixel; anything else is an object name, tapped at the
				// centre of its GUITexture's screen rect. As built, promobtn at (0.4, -0.77) with
				// a 256x64 inset has x 512 and y -554.4, so its centre is (640, -522.4).
				if (parts.Length == 2 && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
					Engine.Tap(x, y);
				else
				{
					Rect r = Named(arg).guiTexture.GetScreenRect();
					Engine.Tap(r.x + r.width / 2, r.y + r.height / 2);
				}
				break;
			case "call":
				// The method name follows the last dot, so "sound.bowpull" calls bowpull on the
				// object named sound.
				int dot = arg.LastIndexOf('.');
				Named(arg.Substring(0, dot)).SendMessage(arg.Substring(dot + 1));
				break;
			case "complete":
				// The four numbers are the level, score, bonus and seconds, in that order, as in
				// complete:3,4200,300,125.
				GameController.currentLevel = int.Parse(parts[0]);
				GameController.score = int.Parse(parts[1]);
				GameController.bonusscore = int.Parse(parts[2]);
				GameController.timer = int.Parse(parts[3]);
				levelcompleteScript.me.showPage();
				break;
			case "load":
				// LoadLevel only records the name, and the extra frame performs the switch at its
				// end.
				Application.LoadLevel(arg);
				Engine.Frame();
				break;
			default:
				throw new ArgumentException("unknown step: " + step);
		}
	}

	/// <summary>The scene's object of that name, shown or not.</summary>
	public static GameObject Named(string name)
	{
		// This also finds inactive objects, unlike GameObject.Find, so hidden ones can still be
		// checked; with duplicate names the first created wins.
		GameObject found = Engine.objects.Find(o => o.name == name);
		if (found == null)
			throw new ArgumentException("no object named " + name + " in this scene");
		return found;
	}

	static string Numbers(Vector3 v)
	{
		return Number(v.x) + "," + Number(v.y) + "," + Number(v.z);
	}

	static string Number(float f)
	{
		// The rounded == 0 test turns -0 into 0, so a value like -0.0001 prints "0", not "-0".
		double rounded = Math.Round(f, 3);
		return (rounded == 0 ? 0 : rounded).ToString(CultureInfo.InvariantCulture);
	}
}
