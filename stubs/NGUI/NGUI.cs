// Stand-in for the NGUI 2 widgets that src/ uses (sprite on an atlas, sliced and tiled sprite,
// label, image button), written from src/'s calls; not NGUI's code. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>A sprite sheet: named entries, each with its inner rectangle.</summary>
public class UIAtlas
{
	public class Sprite
	{
		public string name;
		public Rect inner;
	}

	public List<Sprite> spriteList = new List<Sprite>();
}

public class UISprite : MonoBehaviour
{
	public UIAtlas atlas;
	public string spriteName;

	/// <summary>The atlas entry named spriteName.</summary>
	public UIAtlas.Sprite GetAtlasSprite() { return atlas == null ? null : atlas.spriteList.FirstOrDefault(s => s.name == spriteName); }
}

public class UISlicedSprite : UISprite
{
	public enum Type { Simple, Sliced, Tiled }

	public virtual Type type { get { return Type.Sliced; } }
}

public class UILabel : MonoBehaviour
{
	public string text;
}

/// <summary>A button that shows normalSprite or pressedSprite on its target sprite.</summary>
public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string pressedSprite;
}
