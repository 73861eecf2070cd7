// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. Canvas, CanvasGroup and RenderMode.
namespace UnityEngine
{
	public enum RenderMode
	{
		ScreenSpaceOverlay = 0,
		ScreenSpaceCamera = 1,
		WorldSpace = 2
	}

	/// <summary>
	/// Nothing is drawn. The root canvas's render mode and camera decide how screen points map onto
	/// its UI: overlay (or a camera canvas without camera) maps screen pixels straight to world x/y.
	/// A root overlay canvas drives its RectTransform to cover the screen (size Screen.width x
	/// Screen.height, centre at half of it, scale 1) when enabled, when its render mode is set and
	/// before each EventSystem raycast.
	/// </summary>
	[RequireComponent(typeof(RectTransform))]
	public sealed class Canvas : Behaviour
	{
		RenderMode m_RenderMode = RenderMode.ScreenSpaceOverlay;

		public RenderMode renderMode
		{
			get { return m_RenderMode; }
			set
			{
				m_RenderMode = value;
				DriveOverlayRect();
			}
		}

		void OnEnable()
		{
			DriveOverlayRect();
		}

		internal void DriveOverlayRect()
		{
			if (m_RenderMode != RenderMode.ScreenSpaceOverlay || m_GameObject == null || !ReferenceEquals(RootCanvas(), this))
			{
				return;
			}
			RectTransform rt = transform as RectTransform;
			if (rt == null)
			{
				return;
			}
			float w = Screen.width;
			float h = Screen.height;
			Vector2 half = new Vector2(0.5f, 0.5f);
			if (rt.pivot.x != 0.5f || rt.pivot.y != 0.5f)
			{
				rt.pivot = half;
			}
			if (rt.sizeDelta.x != w || rt.sizeDelta.y != h)
			{
				rt.sizeDelta = new Vector2(w, h);
			}
			Vector3 centre = new Vector3(w * 0.5f, h * 0.5f, 0f);
			Vector3 p = rt.position;
			if (p.x != centre.x || p.y != centre.y || p.z != centre.z)
			{
				rt.position = centre;
			}
			Vector3 s = rt.localScale;
			if (s.x != 1f || s.y != 1f || s.z != 1f)
			{
				rt.localScale = new Vector3(1f, 1f, 1f);
			}
			Quaternion q = rt.localRotation;
			if (q.x != 0f || q.y != 0f || q.z != 0f)
			{
				rt.localRotation = new Quaternion(0f, 0f, 0f, 1f);
			}
		}

		public Camera worldCamera { get; set; }

		// The topmost enabled Canvas among this one and its parents.
		internal Canvas RootCanvas()
		{
			Canvas root = this;
			for (Transform t = transform.parent; t != null; t = t.parent)
			{
				Canvas c = t.GetComponent<Canvas>();
				if (c != null && c.isActiveAndEnabled)
				{
					root = c;
				}
			}
			return root;
		}

		// The camera events on this canvas are seen through; null for screen-space overlay.
		internal Camera EventCamera()
		{
			Canvas root = RootCanvas();
			if (root.renderMode == RenderMode.ScreenSpaceOverlay)
			{
				return null;
			}
			return root.worldCamera;
		}
	}

	/// <summary>Only alpha is kept; nothing is drawn.</summary>
	public sealed class CanvasGroup : Behaviour
	{
		float m_Alpha = 1f;

		public float alpha
		{
			get { return m_Alpha; }
			set { m_Alpha = Mathf.Clamp01(value); }
		}
	}
}
