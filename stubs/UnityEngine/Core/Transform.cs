// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. A real parent/child hierarchy with local position, rotation and scale.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps a tree of transforms, each with a local position, rotation and scale. World position,
	/// world rotation and both matrices are found by walking up the m_Parent chain through
	/// TransformPoint and InverseTransformPoint. GetLocalPosition and SetLocalPosition are virtual
	/// so that a subclass can compute the local position itself. SetParent moves a transform with
	/// Reparent, which sends no messages, and then sends the hierarchy messages itself.
	/// </summary>
	public class Transform : Component
	{
		internal Vector3 m_LocalPosition = new Vector3(0f, 0f, 0f);
		internal Quaternion m_LocalRotation = new Quaternion(0f, 0f, 0f, 1f);
		internal Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);
		internal Transform m_Parent;
		internal List<Transform> m_Children = new List<Transform>();

		protected Transform()
		{
		}

		internal static Transform CreateFor(GameObject go)
		{
			Transform t = new Transform();
			t.m_GameObject = go;
			return t;
		}

		// A new transform starts as changed, as in Unity.
		public bool hasChanged { get; set; } = true;

		internal void MarkChanged()
		{
			hasChanged = true;
			for (int i = 0; i < m_Children.Count; i++)
			{
				m_Children[i].MarkChanged();
			}
		}

		// Local position as the transform sees it; RectTransform computes it from its anchors.
		internal virtual Vector3 GetLocalPosition()
		{
			return m_LocalPosition;
		}

		internal virtual void SetLocalPosition(Vector3 value)
		{
			m_LocalPosition = value;
		}

		public Vector3 localPosition
		{
			get { return GetLocalPosition(); }
			set
			{
				SetLocalPosition(value);
				MarkChanged();
			}
		}

		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set
			{
				m_LocalRotation = CoreMath.Sane(value);
				MarkChanged();
			}
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set
			{
				m_LocalScale = value;
				MarkChanged();
			}
		}

		public Vector3 position
		{
			get { return m_Parent == null ? GetLocalPosition() : m_Parent.TransformPoint(GetLocalPosition()); }
			set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? m_LocalRotation : CoreMath.Mul(m_Parent.rotation, m_LocalRotation); }
			set
			{
				Quaternion q = CoreMath.Sane(value);
				localRotation = m_Parent == null ? q : CoreMath.Mul(CoreMath.Inverse(m_Parent.rotation), q);
			}
		}

		public Vector3 eulerAngles
		{
			get { return CoreMath.ToEuler(rotation); }
			set { rotation = CoreMath.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return CoreMath.ToEuler(m_LocalRotation); }
			set { localRotation = CoreMath.Euler(value); }
		}

		// World scale as the product of the local scales up the chain (rotations ignored).
		public Vector3 lossyScale
		{
			get
			{
				Vector3 s = m_LocalScale;
				for (Transform p = m_Parent; p != null; p = p.m_Parent)
				{
					s = new Vector3(s.x * p.m_LocalScale.x, s.y * p.m_LocalScale.y, s.z * p.m_LocalScale.z);
				}
				return s;
			}
		}

		public Vector3 right
		{
			get { return CoreMath.Rotate(rotation, new Vector3(1f, 0f, 0f)); }
		}

		public Vector3 forward
		{
			get { return CoreMath.Rotate(rotation, new Vector3(0f, 0f, 1f)); }
			set { rotation = CoreMath.LookRotation(value, new Vector3(0f, 1f, 0f)); }
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 lp = GetLocalPosition();
			Vector3 scaled = new Vector3(p.x * m_LocalScale.x, p.y * m_LocalScale.y, p.z * m_LocalScale.z);
			Vector3 r = CoreMath.Rotate(m_LocalRotation, scaled);
			Vector3 inParent = new Vector3(r.x + lp.x, r.y + lp.y, r.z + lp.z);
			return m_Parent == null ? inParent : m_Parent.TransformPoint(inParent);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 inParent = m_Parent == null ? p : m_Parent.InverseTransformPoint(p);
			Vector3 lp = GetLocalPosition();
			Vector3 d = new Vector3(inParent.x - lp.x, inParent.y - lp.y, inParent.z - lp.z);
			Vector3 r = CoreMath.Rotate(CoreMath.Inverse(m_LocalRotation), d);
			return new Vector3(SafeDiv(r.x, m_LocalScale.x), SafeDiv(r.y, m_LocalScale.y), SafeDiv(r.z, m_LocalScale.z));
		}

		static float SafeDiv(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 p = position;
			Vector3 dir = new Vector3(worldPosition.x - p.x, worldPosition.y - p.y, worldPosition.z - p.z);
			if (dir.x == 0f && dir.y == 0f && dir.z == 0f)
			{
				return;
			}
			rotation = CoreMath.LookRotation(dir, worldUp);
		}

		public void LookAt(Vector3 worldPosition)
		{
			LookAt(worldPosition, new Vector3(0f, 1f, 0f));
		}

		// The matrices are built from where the transform sends the origin and the unit axes.
		public Matrix4x4 localToWorldMatrix
		{
			get { return AffineOf(TransformPoint); }
		}

		public Matrix4x4 worldToLocalMatrix
		{
			get { return AffineOf(InverseTransformPoint); }
		}

		static Matrix4x4 AffineOf(Func<Vector3, Vector3> map)
		{
			Vector3 o = map(new Vector3(0f, 0f, 0f));
			Vector3 ex = map(new Vector3(1f, 0f, 0f));
			Vector3 ey = map(new Vector3(0f, 1f, 0f));
			Vector3 ez = map(new Vector3(0f, 0f, 1f));
			Matrix4x4 m = new Matrix4x4();
			m.m00 = ex.x - o.x; m.m01 = ey.x - o.x; m.m02 = ez.x - o.x; m.m03 = o.x;
			m.m10 = ex.y - o.y; m.m11 = ey.y - o.y; m.m12 = ez.y - o.y; m.m13 = o.y;
			m.m20 = ex.z - o.z; m.m21 = ey.z - o.z; m.m22 = ez.z - o.z; m.m23 = o.z;
			m.m30 = 0f; m.m31 = 0f; m.m32 = 0f; m.m33 = 1f;
			return m;
		}

		// ---- hierarchy ----

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform p)
		{
			SetParent(p, true);
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, m_Parent))
			{
				return;
			}
			if (!ReferenceEquals(p, null) && (ReferenceEquals(p, this) || p.IsChildOf(this)))
			{
				Debug.LogError("Cannot make a transform a child of itself or of one of its children: " + name);
				return;
			}
			GameObject go = gameObject;
			EngineLoop.SendToTree(go, EngineMessage.OnBeforeTransformParentChanged);
			bool wasActive = go.activeInHierarchy;
			RectSizes sizes = RectSizes.Capture(this);
			Vector3 worldPos = default(Vector3);
			Quaternion worldRot = default(Quaternion);
			Vector3 worldScale = default(Vector3);
			if (worldPositionStays)
			{
				worldPos = position;
				worldRot = rotation;
				worldScale = lossyScale;
			}
			Transform old = m_Parent;
			Reparent(p, -1);
			if (worldPositionStays)
			{
				position = worldPos;
				rotation = worldRot;
				Vector3 ps = m_Parent == null ? new Vector3(1f, 1f, 1f) : m_Parent.lossyScale;
				m_LocalScale = new Vector3(SafeDiv(worldScale.x, ps.x), SafeDiv(worldScale.y, ps.y), SafeDiv(worldScale.z, ps.z));
			}
			MarkChanged();
			EngineLoop.ParentChanged(this, wasActive);
			sizes.Notify();
			ChildrenChanged(old);
			ChildrenChanged(m_Parent);
		}

		// OnTransformChildrenChanged, to the components of p once its list of children has changed.
		internal static void ChildrenChanged(Transform p)
		{
			if (p != null)
			{
				EngineLoop.SendToObject(p.m_GameObject, EngineMessage.OnTransformChildrenChanged);
			}
		}

		// Moves this transform under p (or to the root) at the given sibling index, with no messages.
		internal void Reparent(Transform p, int index)
		{
			if (m_Parent != null)
			{
				m_Parent.m_Children.Remove(this);
			}
			m_Parent = p;
			if (p != null)
			{
				if (index < 0 || index > p.m_Children.Count)
				{
					p.m_Children.Add(this);
				}
				else
				{
					p.m_Children.Insert(index, this);
				}
			}
		}

		public int childCount
		{
			get { return m_Children.Count; }
		}

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= m_Children.Count)
			{
				// An index out of range throws ArgumentOutOfRangeException in this stub. Unity
				// throws a UnityException with this same message.
				throw new ArgumentOutOfRangeException("index", "Transform child out of bounds");
			}
			return m_Children[index];
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_Parent != null)
				{
					t = t.m_Parent;
				}
				return t;
			}
		}

		public bool IsChildOf(Transform p)
		{
			if (ReferenceEquals(p, null))
			{
				return false;
			}
			for (Transform t = this; t != null; t = t.m_Parent)
			{
				if (ReferenceEquals(t, p))
				{
					return true;
				}
			}
			return false;
		}

		// Finds a child by name, or by a path of names separated by '/' (inactive children too).
		public Transform Find(string n)
		{
			if (n == null)
			{
				return null;
			}
			string[] parts = n.Split('/');
			Transform t = this;
			for (int i = 0; i < parts.Length && t != null; i++)
			{
				if (parts[i].Length == 0)
				{
					continue;
				}
				t = t.FindDirectChild(parts[i]);
			}
			return t;
		}

		internal Transform FindDirectChild(string n)
		{
			for (int i = 0; i < m_Children.Count; i++)
			{
				if (m_Children[i].gameObject.name == n)
				{
					return m_Children[i];
				}
			}
			return null;
		}

		public void SetAsLastSibling()
		{
			if (m_Parent != null)
			{
				m_Parent.m_Children.Remove(this);
				m_Parent.m_Children.Add(this);
				ChildrenChanged(m_Parent);
			}
		}

		public void SetSiblingIndex(int index)
		{
			if (m_Parent != null)
			{
				m_Parent.m_Children.Remove(this);
				m_Parent.m_Children.Insert(Mathf.Clamp(index, 0, m_Parent.m_Children.Count), this);
				ChildrenChanged(m_Parent);
			}
		}
	}
}
