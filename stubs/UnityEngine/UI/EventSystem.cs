// Stand-in for the Unity engine (UnityEngine.EventSystems): only what the game's scripts use. EventSystem, event data and raycast results.
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// current is the first enabled EventSystem. RaycastAll tests the pointer position against the
	/// rect of every enabled Graphic with raycastTarget that sits under a Canvas (the canvas itself
	/// plays the GraphicRaycaster), and lists the hits topmost first: overlay canvases over the
	/// others, then later in hierarchy order (depth first) over earlier.
	/// </summary>
	public class EventSystem : UIBehaviour
	{
		static readonly List<EventSystem> s_EventSystems = new List<EventSystem>();

		public static EventSystem current
		{
			get
			{
				for (int i = s_EventSystems.Count - 1; i >= 0; i--)
				{
					if (s_EventSystems[i] == null)
					{
						s_EventSystems.RemoveAt(i);
					}
				}
				return s_EventSystems.Count > 0 ? s_EventSystems[0] : null;
			}
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (!s_EventSystems.Contains(this))
			{
				s_EventSystems.Add(this);
			}
		}

		protected override void OnDisable()
		{
			s_EventSystems.Remove(this);
			base.OnDisable();
		}

		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
			List<KeyValuePair<List<int>, RaycastResult>> hits = new List<KeyValuePair<List<int>, RaycastResult>>();
			List<Graphic> graphics = Graphic.ActiveGraphics();
			for (int i = 0; i < graphics.Count; i++)
			{
				Graphic g = graphics[i];
				if (!g.raycastTarget || !g.isActiveAndEnabled)
				{
					continue;
				}
				Canvas canvas = g.canvas;
				if (canvas == null)
				{
					continue;
				}
				Canvas root = canvas.RootCanvas();
				root.DriveOverlayRect();
				Camera cam = canvas.EventCamera();
				RectTransform rt = g.rectTransform;
				if (rt == null || !RectTransformUtility.RectangleContainsScreenPoint(rt, eventData.position, cam))
				{
					continue;
				}
				Vector3 world;
				RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, eventData.position, cam, out world);
				RaycastResult result = new RaycastResult();
				result.gameObject = g.gameObject;
				result.screenPosition = eventData.position;
				result.worldPosition = world;
				// Overlay canvases are drawn over every camera and world-space canvas.
				List<int> key = HierarchyOrder(g.transform);
				key.Insert(0, root.renderMode == RenderMode.ScreenSpaceOverlay ? 1 : 0);
				hits.Add(new KeyValuePair<List<int>, RaycastResult>(key, result));
			}
			// Stable sort: the one drawn last (deepest, last sibling) comes first.
			List<int> order = new List<int>();
			for (int i = 0; i < hits.Count; i++)
			{
				order.Add(i);
			}
			order.Sort((a, b) =>
			{
				int c = CompareOrder(hits[b].Key, hits[a].Key);
				return c != 0 ? c : a.CompareTo(b);
			});
			for (int i = 0; i < order.Count; i++)
			{
				raycastResults.Add(hits[order[i]].Value);
			}
		}

		// Sibling indices from the root down to t.
		static List<int> HierarchyOrder(Transform t)
		{
			List<int> path = new List<int>();
			for (Transform p = t; p != null; p = p.parent)
			{
				path.Insert(0, SiblingIndex(p));
			}
			return path;
		}

		// Root objects have no known order among themselves: they count as 0.
		static int SiblingIndex(Transform t)
		{
			Transform parent = t.parent;
			if (parent == null)
			{
				return 0;
			}
			for (int i = 0; i < parent.childCount; i++)
			{
				if (ReferenceEquals(parent.GetChild(i), t))
				{
					return i;
				}
			}
			return 0;
		}

		// Depth-first drawing order: a parent is drawn before its children.
		static int CompareOrder(List<int> a, List<int> b)
		{
			int n = System.Math.Min(a.Count, b.Count);
			for (int i = 0; i < n; i++)
			{
				if (a[i] != b[i])
				{
					return a[i].CompareTo(b[i]);
				}
			}
			return a.Count.CompareTo(b.Count);
		}
	}

	public class BaseEventData
	{
		readonly EventSystem m_EventSystem;

		public BaseEventData(EventSystem eventSystem)
		{
			m_EventSystem = eventSystem;
		}
	}

	/// <summary>
	/// Positions are screen pixels. pressEventCamera is the camera of the canvas that was pressed;
	/// null means a screen-space overlay canvas, where screen space is world space.
	/// </summary>
	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}

		public Vector2 position { get; set; }

		public Vector2 delta { get; set; }

		public GameObject pointerDrag { get; set; }

		public Camera pressEventCamera { get; set; }

		public bool IsPointerMoving()
		{
			return delta.sqrMagnitude > 0f;
		}
	}

	public struct RaycastResult
	{
		public GameObject gameObject;
		public Vector3 worldPosition;
		public Vector2 screenPosition;
	}
}
