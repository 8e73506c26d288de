// Stand-in for the Unity engine's value types and static services (vectors, colours, time, screen,
// input, prefs, logs), written from src/'s calls; not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, this stub defines no == or != for Vector3, where Unity's == treats nearly
	/// equal vectors as equal; Equals here compares the three floats exactly.
	/// </summary>
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public override string ToString() { return string.Format("({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", x, y, width, height); }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { t = Math.Max(0, Math.Min(1, t)); return a + (b - a) * t; }
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();
		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 800;
		/// <summary>
		/// The fullscreen argument is ignored here, unlike Unity, which also sets fullscreen mode.
		/// </summary>
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}

	public enum RuntimePlatform { WindowsEditor, Android }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class Application
	{
		/// <summary>Set by the host; the player reports a player platform.</summary>
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
		public static void LoadLevel(int index) { Engine.LoadLevel(index); }
		/// <summary>
		/// Only prints the address, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
	}

	/// <summary>Saved ints in a small file: the file named by PLAYERPREFS_FILE, or one in the user's folder.</summary>
	public static class PlayerPrefs
	{
		static string File
		{
			get
			{
				return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "piano-playerprefs.txt");
			}
		}

		static Dictionary<string, string> Read()
		{
			return System.IO.File.Exists(File)
				? System.IO.File.ReadAllLines(File).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
				: new Dictionary<string, string>();
		}

		public static int GetInt(string key)
		{
			string v;
			return Read().TryGetValue(key, out v) ? int.Parse(v) : 0;
		}

		/// <summary>
		/// Each call rewrites the file at once, unlike Unity, which keeps values in memory until
		/// PlayerPrefs.Save or quitting.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> all = Read();
			all[key] = value.ToString();
			string dir = Path.GetDirectoryName(Path.GetFullPath(File));
			Directory.CreateDirectory(dir);
			System.IO.File.WriteAllLines(File, all.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("error: " + message); }
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Touches, fed by the host through Touch and Lift.</summary>
	public static class Input
	{
		internal class State { public int id; public Vector2 pos; public bool moved, lifted, seen; public TouchPhase phase; }
		internal static readonly List<State> touches = new List<State>();

		public static int touchCount { get { return touches.Count(t => t.seen); } }
		public static Touch GetTouch(int index)
		{
			State s = touches.Where(t => t.seen).ElementAt(index);
			return new Touch { position = s.pos, phase = s.phase };
		}
		// The player feeds touches only: it reports a player platform, where src/ reads no mouse.
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }

		/// <summary>Touch id goes down at, or moves to, a screen point.</summary>
		public static void Touch(int id, Vector2 screen)
		{
			State s = touches.FirstOrDefault(t => t.id == id && !t.lifted);
			if (s == null) touches.Add(new State { id = id, pos = screen });
			else { s.pos = screen; s.moved = true; }
		}

		/// <summary>Touch id ends in the next frame.</summary>
		public static void Lift(int id)
		{
			foreach (State s in touches.Where(t => t.id == id)) s.lifted = true;
		}

		internal static void BeginFrame()
		{
			foreach (State s in touches)
			{
				s.phase = !s.seen ? TouchPhase.Began : s.lifted ? TouchPhase.Ended : s.moved ? TouchPhase.Moved : TouchPhase.Stationary;
				s.seen = true;
				s.moved = false;
			}
		}

		internal static void EndFrame()
		{
			touches.RemoveAll(t => t.phase == TouchPhase.Ended);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class ExecuteInEditMode : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	/// <summary>
	/// Adds nothing to the object, unlike Unity, which adds the named component along with the
	/// script.
	/// </summary>
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
