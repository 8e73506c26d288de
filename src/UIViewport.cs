using UnityEngine;

/// <summary>
/// Attaching this script to a camera will automatically force it to match the specified source camera's viewport rectangle.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public float fullSize = 1f;
	public Transform topLeft;
	public Transform bottomRight;

	Camera mCam;

	/// <summary>
	/// Cache the camera.
	/// </summary>

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	/// <summary>
	/// Update the camera's rectangle to match the source camera's viewport.
	/// </summary>

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			// This is much more precise than accessing sourceCamera.rect directly
			Vector3 p0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 p1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so bottomRight gives the bottom edge and the height is p0.y
			// minus p1.y.
			Rect rect = new Rect(
				p0.x / Screen.width,
				p1.y / Screen.height,
				(p1.x - p0.x) / Screen.width,
				(p0.y - p1.y) / Screen.height);

			// Orthographic size scales with the height fraction, so a half-height viewport gets
			// half of fullSize.
			float size = fullSize * rect.height;

			// Assigning only on change skips redundant writes every frame.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
