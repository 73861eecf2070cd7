// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. Screen point to rect conversions.
namespace UnityEngine
{
	/// <summary>
	/// A screen point becomes a ray (through the camera, or with a null camera a ray along +Z
	/// through (x, y), i.e. screen space is world space) that is cut with the rect's plane.
	/// </summary>
	public static class RectTransformUtility
	{
		static Ray ScreenPointToRay(Camera cam, Vector2 screenPos)
		{
			if (cam != null)
			{
				return cam.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0f));
			}
			return new Ray(new Vector3(screenPos.x, screenPos.y, -100f), new Vector3(0f, 0f, 1f));
		}

		public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
		{
			worldPoint = new Vector3(0f, 0f, 0f);
			Ray ray = ScreenPointToRay(cam, screenPoint);
			Vector3 normal = rect.rotation * new Vector3(0f, 0f, -1f);
			Vector3 planePoint = rect.position;
			float denom = Vector3.Dot(ray.direction, normal);
			if (Mathf.Abs(denom) < 1e-6f)
			{
				return false;
			}
			Vector3 o = ray.origin;
			Vector3 toPlane = new Vector3(planePoint.x - o.x, planePoint.y - o.y, planePoint.z - o.z);
			float distance = Vector3.Dot(toPlane, normal) / denom;
			// Through a camera the rect must lie in front of it.
			if (cam != null && distance < 0f)
			{
				return false;
			}
			worldPoint = ray.GetPoint(distance);
			return true;
		}

		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = new Vector2(0f, 0f);
			Vector3 world;
			if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world))
			{
				return false;
			}
			Vector3 local = rect.InverseTransformPoint(world);
			localPoint = new Vector2(local.x, local.y);
			return true;
		}

		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			Vector2 local;
			if (!ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local))
			{
				return false;
			}
			return rect.rect.Contains(local);
		}
	}
}
