// Stand-in for the Unity engine (UnityEngine): Camera with a plain pinhole/orthographic projection from its transform.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum DepthTextureMode
	{
		None = 0,
		Depth = 1,
		DepthNormals = 2,
		MotionVectors = 4
	}

	/// <summary>
	/// A camera looks along its transform's forward (+Z of its rotation); scale is ignored. Screen
	/// coordinates are pixels with (0, 0) at the bottom left of Screen.width x Screen.height;
	/// viewport coordinates are 0..1; the z of a screen or viewport point is the distance from the
	/// camera along its forward, in world units.
	/// </summary>
	public class Camera : Behaviour
	{
		static readonly List<Camera> s_Cameras = new List<Camera>();

		float m_Aspect = -1f;

		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public DepthTextureMode depthTextureMode;

		public Camera()
		{
			s_Cameras.Add(this);
		}

		/// <summary>The first enabled camera tagged "MainCamera", else the first enabled camera, else null.</summary>
		public static Camera main
		{
			get
			{
				Camera first = null;
				for (int i = s_Cameras.Count - 1; i >= 0; i--)
				{
					if (s_Cameras[i] == null)
					{
						s_Cameras.RemoveAt(i);
					}
				}
				for (int i = 0; i < s_Cameras.Count; i++)
				{
					Camera c = s_Cameras[i];
					if (!c.isActiveAndEnabled)
					{
						continue;
					}
					if (c.gameObject.tag == "MainCamera")
					{
						return c;
					}
					if (first == null)
					{
						first = c;
					}
				}
				return first;
			}
		}

		/// <summary>The camera that is rendering right now; nothing renders here, so always null.</summary>
		public static Camera current
		{
			get { return null; }
		}

		/// <summary>Width / height of the screen unless set; setting a value of 0 or less goes back to that.</summary>
		public float aspect
		{
			get
			{
				if (m_Aspect > 0f)
				{
					return m_Aspect;
				}
				return pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f;
			}
			set { m_Aspect = value; }
		}

		public int pixelWidth
		{
			get { return Screen.width; }
		}

		public int pixelHeight
		{
			get { return Screen.height; }
		}

		// Half the view's width and height at the given distance in front of the camera.
		void HalfExtents(float distance, out float halfW, out float halfH)
		{
			if (orthographic)
			{
				halfH = orthographicSize;
			}
			else
			{
				halfH = (float)System.Math.Tan(fieldOfView * 0.5 * System.Math.PI / 180.0) * distance;
			}
			halfW = halfH * aspect;
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 local = new Quaternion(-t.rotation.x, -t.rotation.y, -t.rotation.z, t.rotation.w) * (position - t.position);
			float halfW, halfH;
			HalfExtents(local.z, out halfW, out halfH);
			float vx = halfW != 0f ? 0.5f + local.x / (2f * halfW) : 0.5f;
			float vy = halfH != 0f ? 0.5f + local.y / (2f * halfH) : 0.5f;
			return new Vector3(vx, vy, local.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Transform t = transform;
			float halfW, halfH;
			HalfExtents(position.z, out halfW, out halfH);
			Vector3 local = new Vector3((position.x - 0.5f) * 2f * halfW, (position.y - 0.5f) * 2f * halfH, position.z);
			return t.position + t.rotation * local;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return ViewportToScreenPoint(WorldToViewportPoint(position));
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(ScreenToViewportPoint(position));
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			float w = pixelWidth;
			float h = pixelHeight;
			return new Vector3(w != 0f ? position.x / w : 0f, h != 0f ? position.y / h : 0f, position.z);
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z);
		}

		/// <summary>A ray starting on the near plane: through the point from the camera (perspective), or along forward (orthographic).</summary>
		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 start = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Transform t = transform;
			Vector3 dir = orthographic ? t.rotation * Vector3.forward : start - t.position;
			return new Ray(start, dir);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return ViewportPointToRay(ScreenToViewportPoint(position));
		}
	}
}
