using UnityEngine;

/// <summary>
/// Unity's camera can be used to draw into a subset of the screen -- just change its rect. UIViewport controls exactly that.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Markers are projected through this camera, which falls back to Camera.main when left unset.
	/// </summary>
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1.0f;

	Camera mCam;

	void Start()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate()
	{
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// The rect is in 0..1 screen fractions, with y taken from the bottom-right marker
				// because screen y grows upward. For example, tl (100,500) and br (300,200) on a
				// 400x800 screen give (0.25, 0.25, 0.5, 0.375).
				Rect rect = new Rect(
					tl.x / Screen.width,
					br.y / Screen.height,
					(br.x - tl.x) / Screen.width,
					(tl.y - br.y) / Screen.height);

				// Full screen height keeps fullSize, and half height halves it.
				float size = fullSize * rect.height;
				if (rect != mCam.rect) mCam.rect = rect;
				if (mCam.orthographicSize != size) mCam.orthographicSize = size;
				mCam.enabled = true;
			}
			else mCam.enabled = false;
		}
	}
}
