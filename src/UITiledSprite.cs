using UnityEngine;

/// <summary>
/// Take advantage of the tiled texture to create repeatable gradients, line segments and other geometric shapes.
/// </summary>

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
    /// <summary>
    /// Only the reported type differs from the sliced base, so this sprite draws tiled.
    /// </summary>
    public override Type type { get {
        return Type.Tiled;
    } }
}
