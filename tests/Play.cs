using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game and the engine keep their state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host's own start and commands, and returns what it printed.
/// </summary>
public static class Play
{
	public static readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt");
	static StringWriter output;

	public static string Start () {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
		PlayerPrefs.DeleteAll();
		return Restart();
	}

	/// <summary>
	/// A new start of the program with the saved PlayerPrefs.
	/// </summary>
	public static string Restart () {
		// Statics that only a new process sets back.
		Init.isMute = false;
		Init.gameMoney = 0;
		BathHandler.isBath = false;
		ToiletHandler.isToilet = false;
		SleepHandler.isSleep = false;
		Application.platform = RuntimePlatform.Android;
		output = new StringWriter();
		Console.SetOut(output);
		Console.SetError(output);
		Host.Start();
		return Take();
	}

	public static string Do (params string[] commands) {
		foreach (string command in commands) {
			Host.Command(command);
		}
		return Take();
	}

	/// <summary>
	/// What was printed since the last call; an exception in a frame fails the test.
	/// </summary>
	static string Take () {
		string s = output.ToString();
		output.GetStringBuilder().Clear();
		Assert.DoesNotContain("Exception", s);
		return s;
	}
}
