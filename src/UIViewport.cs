/*
 * Every frame, fits this camera's viewport to the screen area between two world markers as seen by
 * a source camera, and scales its orthographic size to match.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to the camera will make it adjust to viewport changes on the screen dynamically.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// On a 1000×500 screen with tl at (100,400) and br at (600,100), the rect is x 0.1, y
			// 0.2, width 0.5, height 0.6.
			Rect rect = new Rect(
				tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

			// With fullSize 1 and height 0.6, the size becomes 0.6.
			float size = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
