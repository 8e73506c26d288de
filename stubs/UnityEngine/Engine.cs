// Stand-in for the Unity engine's player loop: scenes, frames, messages, coroutines, invokes and
// 2D triggers, run by the host (player/). Written from src/'s calls; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Drives the scene loop for the host: Load drops objects not kept, runs a registered builder
	/// with Awake held back until it returns, then awakens the new roots. Frame advances time and
	/// calls Start, the given input, trigger messages, due invokes, coroutine steps and LateUpdate
	/// in that order, then removes queued objects and performs any scene load requested meanwhile.
	/// </summary>
	public static class Engine
	{
		internal class Routine { public MonoBehaviour owner; public string name; public IEnumerator it; public int frame; public double until; public bool stopped; }
		internal class Pending { public MonoBehaviour owner; public string name; public double at; public float rate; public bool cancelled; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
		static readonly HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		internal static bool building;
		internal static double time;
		internal static int frame;
		static int levelToLoad = -1;

		/// <summary>Registers the builder of scene index.</summary>
		public static void Register(int index, Action builder) { scenes[index] = builder; }

		/// <summary>Forgets every object, routine and input: a new start of the program.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToList()) Kill(g);
			objects.Clear(); destroyQueue.Clear(); routines.Clear(); invokes.Clear(); toStart.Clear(); touching.Clear();
			time = 0; frame = 0; levelToLoad = -1; Time.deltaTime = 0;
			Input.touches.Clear();
		}

		/// <summary>Drops every object not kept across scenes, then builds scene index whole and awakens it.</summary>
		public static void Load(int index)
		{
			foreach (GameObject g in objects.Where(g => !g.transform.root.gameObject.keep).ToList()) Remove(g);
			touching.Clear();
			int first = objects.Count;
			building = true;
			try { scenes[index](); }
			finally { building = false; }
			foreach (GameObject g in objects.Skip(first).Where(g => g.transform.parent == null).ToList())
				if (g.activeInHierarchy) Awaken(g);
			Console.WriteLine("scene " + index + " loaded");
			DestroyQueued();
		}

		/// <summary>Keeps a built object out of the scene, as a prefab that Instantiate copies.</summary>
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			return go;
		}

		/// <summary>An object by path, active or not.</summary>
		public static GameObject FindAny(string path)
		{
			string[] parts = path.TrimStart('/').Split('/');
			foreach (GameObject g in objects)
			{
				Transform t = g.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts[i]) { t = t.parent; i--; }
				if (i < 0 && (!path.StartsWith("/") || t == null)) return g;
			}
			return null;
		}

		/// <summary>Runs one frame of the given length; input, such as a tap, comes after Start.</summary>
		public static void Frame(float seconds, Action input = null)
		{
			frame++;
			time += seconds;
			Time.deltaTime = seconds;
			Input.BeginFrame();
			foreach (MonoBehaviour b in toStart.ToList())
				if (b.gameObject != null && b.gameObject.activeInHierarchy) { toStart.Remove(b); b.started = true; Call(b, "Start", null); }
			if (input != null) input();
			Triggers();
			foreach (Pending p in invokes.ToList())
			{
				if (p.cancelled || p.owner == null) { invokes.Remove(p); continue; }
				if (p.at > time + 1e-6) continue;
				if (p.rate < 0) invokes.Remove(p); else p.at += p.rate;
				Call(p.owner, p.name, null);
			}
			foreach (Routine r in routines.ToList())
				if (!r.stopped && r.owner != null && r.frame <= frame && r.until <= time + 1e-6) Step(r);
			routines.RemoveAll(r => r.stopped || r.owner == null);
			// Only LateUpdate runs each frame here; Update is never called, unlike Unity, which
			// calls it before LateUpdate.
			foreach (MonoBehaviour b in objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
				if (b.started) Call(b, "LateUpdate", null);
			Input.EndFrame();
			DestroyQueued();
			if (levelToLoad >= 0) { int i = levelToLoad; levelToLoad = -1; Load(i); }
		}

		/// <summary>A tap on the object: the mouse and NGUI messages a click gives.</summary>
		public static void Tap(GameObject go)
		{
			foreach (string m in new[] { "OnMouseDown", "OnMouseUpAsButton", "OnMouseUp", "OnClick" })
				go.SendMessage(m, null, SendMessageOptions.DontRequireReceiver);
		}

		internal static void LoadLevel(int index) { levelToLoad = index; }

		internal static void Awaken(GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (!b.awake) { b.awake = true; toStart.Add(b); Call(b, "Awake", null); }
			foreach (Transform c in go.transform.children.ToList())
				if (c.gameObject.activeSelf) Awaken(c.gameObject);
		}

		static MethodInfo Method(MonoBehaviour b, string name)
		{
			for (Type t = b.GetType(); t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) return m;
			return null;
		}

		// Calls a method by name, with the value when it takes one; an exception is logged, as the engine does.
		internal static bool Call(MonoBehaviour b, string name, object value)
		{
			MethodInfo m = Method(b, name);
			if (m == null) return false;
			Invoke(b, m, value);
			return true;
		}

		static object Invoke(MonoBehaviour b, MethodInfo m, object value)
		{
			try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); return null; }
		}

		internal static void StartRoutine(MonoBehaviour b, string name, object value)
		{
			MethodInfo m = Method(b, name);
			IEnumerator it = m == null ? null : Invoke(b, m, value) as IEnumerator;
			if (it == null) { Debug.LogError("Coroutine '" + name + "' couldn't be started!"); return; }
			Routine r = new Routine { owner = b, name = name, it = it };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			bool more;
			try { more = r.it.MoveNext(); }
			catch (Exception e) { Debug.LogError(e); more = false; }
			if (!more) { r.stopped = true; return; }
			WaitForSeconds w = r.it.Current as WaitForSeconds;
			r.frame = frame + 1;
			r.until = w == null ? 0 : time + w.seconds;
		}

		static void Triggers()
		{
			List<Collider2D> all = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider2D>().ToList();
			HashSet<Tuple<Collider2D, Collider2D>> now = new HashSet<Tuple<Collider2D, Collider2D>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].Overlaps(all[j])) now.Add(Tuple.Create(all[i], all[j]));
			foreach (var p in now.Where(p => !touching.Contains(p)).ToList()) Contact(p, "OnTriggerEnter2D");
			foreach (var p in touching.Where(p => !now.Contains(p) && p.Item1 != null && p.Item2 != null).ToList()) Contact(p, "OnTriggerExit2D");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Contact(Tuple<Collider2D, Collider2D> p, string message)
		{
			p.Item1.gameObject.SendMessage(message, p.Item2, SendMessageOptions.DontRequireReceiver);
			p.Item2.gameObject.SendMessage(message, p.Item1, SendMessageOptions.DontRequireReceiver);
		}

		static void DestroyQueued()
		{
			foreach (Object o in destroyQueue.ToList())
				if (o is GameObject) Remove((GameObject)o);
			destroyQueue.Clear();
		}

		static void Remove(GameObject g)
		{
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			Kill(g);
		}

		static void Kill(GameObject g)
		{
			foreach (Transform c in g.transform.children) Kill(c.gameObject);
			foreach (Component c in g.components) c.destroyed = true;
			g.destroyed = true;
			objects.Remove(g);
		}
	}
}
