// The host's part: registers the scene builders, loads a scene and runs frames from commands
// typed on standard input. It holds no game logic: src/'s scripts do the work.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads commands one per line, most naming an object by path, and drives the engine: wait runs
/// fixed frames of 1/60 s, click and send run one frame with a tap or a message, touch and lift
/// feed input, and show prints an object's state through Show.
/// </summary>
public static class Player
{
	const float FrameTime = 1 / 60f;

	public static void Main(string[] args)
	{
		// Invariant culture makes number parsing and the printed vectors use a dot.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The first argument picks the scene; with none the program starts at scene 0, the title.
		Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while ((line = Console.ReadLine()) != null && Exec(line)) { }
	}

	/// <summary>A new start of the program on scene index.</summary>
	public static void Start(int scene)
	{
		// Reset clears objects but not the registered builders, which Register simply overwrites.
		Engine.Reset();
		Application.platform = RuntimePlatform.Android;
		Engine.Register(0, TitleScene.Build);
		Engine.Register(1, GameScene.Build);
		Engine.Register(2, MusicScene.Build);
		Engine.Load(scene);
	}

	/// <summary>Runs one command; false on quit.</summary>
	public static bool Exec(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		// touch carries a finger id first, so its path is the third word; a missing word gives
		// null and the message no object.
		string path = w[0] == "touch" ? w.ElementAtOrDefault(2) : w.ElementAtOrDefault(1);
		GameObject go = path == null ? null : Engine.FindAny(path);
		switch (w[0])
		{
			case "quit":
				return false;
			case "wait":
				// Frames run while more than half a frame remains: wait 0.05 runs three frames,
				// wait 0.005 none.
				for (double t = double.Parse(w[1], CultureInfo.InvariantCulture); t > FrameTime / 2; t -= FrameTime) Engine.Frame(FrameTime);
				return true;
			case "lift":
				Input.Lift(int.Parse(w[1]));
				return true;
		}
		// quit, wait and lift have returned above; the four commands left all need an object.
		if (!new[] { "click", "touch", "send", "show" }.Contains(w[0])) { Console.WriteLine("unknown command " + w[0]); return true; }
		if (go == null) { Console.WriteLine("no object " + path); return true; }
		switch (w[0])
		{
			case "click":
				if (!go.activeInHierarchy) { Console.WriteLine(path + " is not active: not hit"); return true; }
				// The tap runs inside a frame, after that frame's Start calls.
				Engine.Frame(FrameTime, () => Engine.Tap(go));
				break;
			case "touch":
				Input.Touch(int.Parse(w[1]), Camera.main.WorldToScreenPoint(go.transform.position));
				break;
			case "send":
				Engine.Frame(FrameTime, () => go.SendMessage(w[2]));
				break;
			default:
				Console.WriteLine(Show(go));
				break;
		}
		return true;
	}

	/// <summary>One line of what the screen would show of the object.</summary>
	public static string Show(GameObject go)
	{
		Transform t = go.transform;
		string s = go.name + ": " + (go.activeInHierarchy ? "active" : "hidden") + " pos " + t.localPosition + " scale " + t.localScale;
		SpriteRenderer r = go.GetComponent<SpriteRenderer>();
		if (r != null) s += " sprite " + (r.sprite == null ? "none" : r.sprite.name) + " color " + r.color + " order " + r.sortingOrder;
		UISprite u = go.GetComponent<UISprite>();
		if (u != null) s += " sprite " + u.spriteName;
		UILabel l = go.GetComponent<UILabel>();
		if (l != null) s += " text \"" + l.text + "\"";
		AudioSource a = go.GetComponent<AudioSource>();
		if (a != null) s += " clip " + (a.clip == null ? "none" : a.clip.name) + " volume " + a.volume.ToString("0.##");
		Camera c = go.GetComponent<Camera>();
		if (c != null) s += " rect " + c.rect + " size " + c.orthographicSize.ToString("0.###");
		return s;
	}
}
