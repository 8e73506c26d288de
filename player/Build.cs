// The host's part: small helpers that the scene builders use to lay out objects as the Unity
// inspector would, with blank placeholder sprites and silent clips.
using System.Linq;
using UnityEngine;

static class Build
{
	public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>The main camera: 8 units high over the screen's 800 pixels.</summary>
	public static void MainCamera()
	{
		GameObject cam = Obj("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>().orthographicSize = 4;
	}

	public static SpriteRenderer Image(GameObject go, string sprite, int order = 0)
	{
		SpriteRenderer r = go.AddComponent<SpriteRenderer>();
		r.sprite = new Sprite(sprite);
		r.sortingOrder = order;
		return r;
	}

	public static Sprite[] Sprites(string prefix, int count) { return Enumerable.Range(0, count).Select(i => new Sprite(prefix + i)).ToArray(); }

	public static AudioClip[] Clips(string prefix, int count, float length = 1) { return Enumerable.Range(0, count).Select(i => new AudioClip(prefix + i, length)).ToArray(); }

	/// <summary>src/'s own button: a sprite, its click sound, and the handler it calls on target.</summary>
	public static GUIButton Button(string name, Transform parent, GameObject target, string func, float x = 0, float y = 0, bool sprite = true)
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<AudioSource>();
		GUIButton b = go.AddComponent<GUIButton>();
		if (sprite) b.SpriteTarget = Image(go, "btn_" + name);
		b.FuncTarget = target;
		b.FuncName = func;
		b.AudioClip = new AudioClip("click", 0.2f);
		return b;
	}

	/// <summary>An NGUI image button that calls func on target through a GUIButton.</summary>
	public static UIImageButton ImageButton(string name, Transform parent, GameObject target, string func, string sprite, float x = 0, float y = 0)
	{
		GUIButton b = Button(name, parent, target, func, x, y, false);
		UIImageButton i = b.gameObject.AddComponent<UIImageButton>();
		i.target = b.gameObject.AddComponent<UISprite>();
		i.target.spriteName = i.normalSprite = sprite;
		return i;
	}
}
