using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from clean PlayerPrefs and statics, builds the example's scenes and drives
/// them with the example's steps; Play and Steps return what was printed meanwhile.
/// </summary>
public abstract class Game
{
	readonly StringWriter output = new StringWriter();

	protected Game()
	{
		PlayerPrefs.DeleteAll();
		GameController.currentLevel = 1;
		GameController.score = GameController.bonusscore = GameController.totalscore = 0;
		GameController.moneyavailable = GameController.leveltoload = GameController.timer = 0;
		GameController.mute = GameController.gamePaused = false;
		BowSwitcher.currentBow = 1;
		AudioListener.volume = 1;
		soundcontroller.bowBool = true;
		Scenes.Register();
		Console.SetOut(output);
	}

	protected string Play(string scene, params string[] steps)
	{
		int start = output.GetStringBuilder().Length;
		Engine.Load(scene);
		Steps(steps);
		return output.ToString().Substring(start);
	}

	protected string Steps(params string[] steps)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string step in steps)
			Program.Step(step);
		return output.ToString().Substring(start);
	}

	protected static GameObject Named(string name)
	{
		return Program.Named(name);
	}

	protected static bool Shown(string name)
	{
		return Named(name).activeInHierarchy;
	}

	protected static string Text(string name)
	{
		return Named(name).guiText.text;
	}
}
