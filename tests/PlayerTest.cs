using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the player's own scenes and commands, with its output and saved prefs kept apart.</summary>
public abstract class PlayerTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	readonly string prefs = Path.Combine(Path.GetTempPath(), "piano-prefs-" + Guid.NewGuid() + ".txt");

	protected PlayerTest()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}

	/// <summary>Runs the commands and gives what they printed.</summary>
	protected string Run(params string[] commands)
	{
		int from = output.ToString().Length;
		foreach (string c in commands) Player.Exec(c);
		return output.ToString().Substring(from);
	}

	protected static GameObject Obj(string path) { return GameObject.Find(path); }
	protected static Vector3 Pos(string path) { return Obj(path).transform.localPosition; }
	protected static string Sprite(string path) { return Obj(path).GetComponent<SpriteRenderer>().sprite.name; }
	protected static void AssertAt(string where, string what)
	{
		Vector3 a = Obj(where).transform.position, b = Obj(what).transform.position;
		Assert.True(Math.Abs(a.x - b.x) < 0.001f && Math.Abs(a.y - b.y) < 0.001f, what + " is at " + b + ", not at " + where);
	}
	protected static bool Shown(string path) { return Obj(path) != null; }

	/// <summary>From the title, picks song n on its page and waits for its first prompt.</summary>
	protected string StartSong(int n)
	{
		Player.Start(0);
		return Run("click Title/Play", "wait 1", "click Pages/" + n / 8, "click Pages/List" + n / 8 + "/s" + n.ToString("00"), "wait 0.3");
	}

	protected static GameManager Game { get { return Obj("Game").GetComponent<GameManager>(); } }
}
