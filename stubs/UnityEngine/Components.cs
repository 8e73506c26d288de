// Stand-in for the Unity engine's built-in components (camera, 2D box collider, sprite renderer,
// audio, animator) and assets (sprite, clip): no drawing and no sound device; sounds are printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>An orthographic camera over Screen.width x Screen.height pixels.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		float unitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unitsPerPixel, c.y + (p.y - Screen.height / 2f) * unitsPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / unitsPerPixel + Screen.width / 2f, (p.y - c.y) / unitsPerPixel + Screen.height / 2f, p.z - c.z);
		}
	}

	public class Collider2D : Behaviour
	{
		internal virtual bool Overlaps(Collider2D other) { return false; }
	}

	/// <summary>A box of size (in local units) centred on its object.</summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override bool Overlaps(Collider2D other)
		{
			BoxCollider2D o = other as BoxCollider2D;
			if (o == null) return false;
			Vector3 a = transform.position, b = o.transform.position, sa = transform.lossyScale, sb = o.transform.lossyScale;
			return Math.Abs(a.x - b.x) * 2 < Math.Abs(size.x * sa.x) + Math.Abs(o.size.x * sb.x)
				&& Math.Abs(a.y - b.y) * 2 < Math.Abs(size.y * sa.y) + Math.Abs(o.size.y * sb.y);
		}
	}

	/// <summary>A blank placeholder image with a name.</summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
		public int sortingOrder;
	}

	/// <summary>A silent placeholder clip with a name and a length in seconds.</summary>
	public class AudioClip : Object
	{
		public float length { get; private set; }
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	/// <summary>Prints a line for each sound it starts.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;

		public void Play() { Say(clip); }
		public void Stop() { }
		public void PlayOneShot(AudioClip one) { Say(one); }

		void Say(AudioClip c) { Console.WriteLine("sound: " + transform.path + " plays " + (c == null ? "nothing" : c.name)); }
	}

	/// <summary>Keeps the animation parameters that scripts set; plays nothing.</summary>
	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
	}
}
