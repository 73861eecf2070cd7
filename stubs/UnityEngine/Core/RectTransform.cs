// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. A rectangle laid out from its parent's rect by anchors, pivot, size delta and anchored position.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		public enum Edge
		{
			Left = 0,
			Right = 1,
			Top = 2,
			Bottom = 3
		}

		public enum Axis
		{
			Horizontal = 0,
			Vertical = 1
		}

		float m_AnchorMinX = 0.5f, m_AnchorMinY = 0.5f;
		float m_AnchorMaxX = 0.5f, m_AnchorMaxY = 0.5f;
		float m_PivotX = 0.5f, m_PivotY = 0.5f;
		float m_SizeDeltaX = 100f, m_SizeDeltaY = 100f;
		float m_AnchoredX, m_AnchoredY;

		internal RectTransform()
		{
		}

		// The rectangle of the parent's rect that the anchors span, relative to the parent's pivot.
		RectTransform ParentRect
		{
			get { return m_Parent as RectTransform; }
		}

		void ParentSize(out float w, out float h)
		{
			RectTransform p = ParentRect;
			if (p == null)
			{
				w = 0f;
				h = 0f;
				return;
			}
			p.Size(out w, out h);
		}

		internal void Size(out float w, out float h)
		{
			float pw, ph;
			ParentSize(out pw, out ph);
			w = pw * (m_AnchorMaxX - m_AnchorMinX) + m_SizeDeltaX;
			h = ph * (m_AnchorMaxY - m_AnchorMinY) + m_SizeDeltaY;
		}

		// The point in the parent's space that anchoredPosition is measured from.
		void AnchorReference(out float x, out float y)
		{
			RectTransform p = ParentRect;
			if (p == null)
			{
				x = 0f;
				y = 0f;
				return;
			}
			float pw, ph;
			p.Size(out pw, out ph);
			float minX = -p.m_PivotX * pw;
			float minY = -p.m_PivotY * ph;
			float ax = m_AnchorMinX + (m_AnchorMaxX - m_AnchorMinX) * m_PivotX;
			float ay = m_AnchorMinY + (m_AnchorMaxY - m_AnchorMinY) * m_PivotY;
			x = minX + pw * ax;
			y = minY + ph * ay;
		}

		internal override Vector3 GetLocalPosition()
		{
			float rx, ry;
			AnchorReference(out rx, out ry);
			return new Vector3(rx + m_AnchoredX, ry + m_AnchoredY, m_LocalPosition.z);
		}

		internal override void SetLocalPosition(Vector3 value)
		{
			float rx, ry;
			AnchorReference(out rx, out ry);
			m_AnchoredX = value.x - rx;
			m_AnchoredY = value.y - ry;
			m_LocalPosition = new Vector3(m_LocalPosition.x, m_LocalPosition.y, value.z);
		}

		// Takes over the state of the plain Transform it replaces (see GameObject.AddComponent).
		internal void TakeOver(Transform old)
		{
			m_GameObject = old.m_GameObject;
			m_LocalRotation = old.m_LocalRotation;
			m_LocalScale = old.m_LocalScale;
			hasChanged = old.hasChanged;
			Transform p = old.m_Parent;
			int index = p == null ? -1 : p.m_Children.IndexOf(old);
			old.Reparent(null, -1);
			Reparent(p, index);
			for (int i = 0; i < old.m_Children.Count; i++)
			{
				old.m_Children[i].m_Parent = this;
				m_Children.Add(old.m_Children[i]);
			}
			old.m_Children.Clear();
			SetLocalPosition(old.m_LocalPosition);
		}

		// Copies the layout fields of another RectTransform (used by Instantiate).
		internal void CopyLayoutFrom(RectTransform o)
		{
			m_AnchorMinX = o.m_AnchorMinX; m_AnchorMinY = o.m_AnchorMinY;
			m_AnchorMaxX = o.m_AnchorMaxX; m_AnchorMaxY = o.m_AnchorMaxY;
			m_PivotX = o.m_PivotX; m_PivotY = o.m_PivotY;
			m_SizeDeltaX = o.m_SizeDeltaX; m_SizeDeltaY = o.m_SizeDeltaY;
			m_AnchoredX = o.m_AnchoredX; m_AnchoredY = o.m_AnchoredY;
		}

		// Runs a change and then sends OnRectTransformDimensionsChange where a size changed.
		void Change(Action change)
		{
			RectSizes sizes = RectSizes.Capture(this);
			change();
			MarkChanged();
			sizes.Notify();
		}

		public Vector2 anchorMin
		{
			get { return new Vector2(m_AnchorMinX, m_AnchorMinY); }
			set { Change(() => { m_AnchorMinX = value.x; m_AnchorMinY = value.y; }); }
		}

		public Vector2 anchorMax
		{
			get { return new Vector2(m_AnchorMaxX, m_AnchorMaxY); }
			set { Change(() => { m_AnchorMaxX = value.x; m_AnchorMaxY = value.y; }); }
		}

		public Vector2 pivot
		{
			get { return new Vector2(m_PivotX, m_PivotY); }
			set { Change(() => { m_PivotX = value.x; m_PivotY = value.y; }); }
		}

		public Vector2 sizeDelta
		{
			get { return new Vector2(m_SizeDeltaX, m_SizeDeltaY); }
			set { Change(() => { m_SizeDeltaX = value.x; m_SizeDeltaY = value.y; }); }
		}

		public Vector2 anchoredPosition
		{
			get { return new Vector2(m_AnchoredX, m_AnchoredY); }
			set
			{
				m_AnchoredX = value.x;
				m_AnchoredY = value.y;
				MarkChanged();
			}
		}

		// In local space: the pivot sits at the origin.
		public Rect rect
		{
			get
			{
				float w, h;
				Size(out w, out h);
				return new Rect(-m_PivotX * w, -m_PivotY * h, w, h);
			}
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			float pw, ph;
			ParentSize(out pw, out ph);
			Change(() =>
			{
				if (axis == Axis.Horizontal)
				{
					m_SizeDeltaX = size - pw * (m_AnchorMaxX - m_AnchorMinX);
				}
				else
				{
					m_SizeDeltaY = size - ph * (m_AnchorMaxY - m_AnchorMinY);
				}
			});
		}

		// Anchors the rect to one edge of the parent, inset from it, with the given size.
		public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
		{
			bool vertical = edge == Edge.Top || edge == Edge.Bottom;
			bool fromEnd = edge == Edge.Top || edge == Edge.Right;
			float anchor = fromEnd ? 1f : 0f;
			Change(() =>
			{
				if (vertical)
				{
					m_AnchorMinY = anchor;
					m_AnchorMaxY = anchor;
					m_SizeDeltaY = size;
					m_AnchoredY = fromEnd ? -inset - size * (1f - m_PivotY) : inset + size * m_PivotY;
				}
				else
				{
					m_AnchorMinX = anchor;
					m_AnchorMaxX = anchor;
					m_SizeDeltaX = size;
					m_AnchoredX = fromEnd ? -inset - size * (1f - m_PivotX) : inset + size * m_PivotX;
				}
			});
		}

		// Bottom-left, top-left, top-right, bottom-right, in world space.
		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			if (fourCornersArray == null || fourCornersArray.Length < 4)
			{
				Debug.LogError("Calling GetWorldCorners with an array that is null or has less than 4 elements.");
				return;
			}
			Rect r = rect;
			fourCornersArray[0] = TransformPoint(new Vector3(r.x, r.y, 0f));
			fourCornersArray[1] = TransformPoint(new Vector3(r.x, r.y + r.height, 0f));
			fourCornersArray[2] = TransformPoint(new Vector3(r.x + r.width, r.y + r.height, 0f));
			fourCornersArray[3] = TransformPoint(new Vector3(r.x + r.width, r.y, 0f));
		}

		// True when this rect's size follows its parent's on some axis.
		internal bool Stretches
		{
			get { return m_AnchorMinX != m_AnchorMaxX || m_AnchorMinY != m_AnchorMaxY; }
		}
	}

	// The sizes of a RectTransform and of the descendants whose size follows it, taken before a
	// change; Notify sends OnRectTransformDimensionsChange to those whose size then differs.
	internal struct RectSizes
	{
		List<RectTransform> m_Rects;
		List<float> m_Sizes;

		public static RectSizes Capture(Transform t)
		{
			RectSizes s = new RectSizes();
			RectTransform rt = t as RectTransform;
			if (rt == null)
			{
				return s;
			}
			s.m_Rects = new List<RectTransform>();
			s.m_Sizes = new List<float>();
			s.Add(rt);
			return s;
		}

		void Add(RectTransform rt)
		{
			float w, h;
			rt.Size(out w, out h);
			m_Rects.Add(rt);
			m_Sizes.Add(w);
			m_Sizes.Add(h);
			for (int i = 0; i < rt.m_Children.Count; i++)
			{
				RectTransform c = rt.m_Children[i] as RectTransform;
				if (c != null && c.Stretches)
				{
					Add(c);
				}
			}
		}

		public void Notify()
		{
			if (m_Rects == null)
			{
				return;
			}
			for (int i = 0; i < m_Rects.Count; i++)
			{
				RectTransform rt = m_Rects[i];
				float w, h;
				rt.Size(out w, out h);
				if (w != m_Sizes[2 * i] || h != m_Sizes[2 * i + 1])
				{
					EngineLoop.SendToObject(rt.gameObject, EngineMessage.OnRectTransformDimensionsChange);
				}
			}
		}
	}
}
