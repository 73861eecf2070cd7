// Stand-in for the Unity engine (UnityEngine.UI): only what the game's scripts use. Graphic and MaskableGraphic: color, material and the mesh a UI element builds.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>
	/// Nothing is drawn. The mesh is what OnPopulateMesh puts into a VertexHelper when
	/// UpdateGeometry runs; the dirty calls only mark that a rebuild is due. An enabled Graphic is
	/// a raycast target of EventSystem.RaycastAll while raycastTarget is set.
	/// </summary>
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		static Material s_DefaultUI;
		static readonly List<Graphic> s_Enabled = new List<Graphic>();
		static readonly VertexHelper s_VertexHelper = new VertexHelper();

		[SerializeField]
		protected Material m_Material;
		[SerializeField]
		Color m_Color = Color.white;
		[SerializeField]
		bool m_RaycastTarget = true;

		bool m_VertsDirty;
		bool m_MaterialDirty;

		public virtual Color color
		{
			get { return m_Color; }
			set
			{
				if (m_Color.Equals(value))
				{
					return;
				}
				m_Color = value;
				SetVerticesDirty();
			}
		}

		public virtual bool raycastTarget
		{
			get { return m_RaycastTarget; }
			set { m_RaycastTarget = value; }
		}

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}

		/// <summary>The nearest active and enabled Canvas among this object and its parents.</summary>
		public Canvas canvas
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Canvas c = t.GetComponent<Canvas>();
					if (c != null && c.isActiveAndEnabled)
					{
						return c;
					}
				}
				return null;
			}
		}

		/// <summary>The shared "UI/Default" material used when none is set.</summary>
		public virtual Material defaultMaterial
		{
			get
			{
				if (s_DefaultUI == null)
				{
					s_DefaultUI = new Material(Shader.Find("UI/Default"));
				}
				return s_DefaultUI;
			}
		}

		public virtual Material material
		{
			get { return m_Material != null ? m_Material : defaultMaterial; }
			set
			{
				if (ReferenceEquals(m_Material, value))
				{
					return;
				}
				m_Material = value;
				SetMaterialDirty();
			}
		}

		/// <summary>Blank: a plain graphic has no texture.</summary>
		public virtual Texture mainTexture
		{
			get { return null; }
		}

		public virtual void SetAllDirty()
		{
			SetVerticesDirty();
			SetMaterialDirty();
		}

		public virtual void SetVerticesDirty()
		{
			if (!IsActive())
			{
				return;
			}
			m_VertsDirty = true;
		}

		public virtual void SetMaterialDirty()
		{
			if (!IsActive())
			{
				return;
			}
			m_MaterialDirty = true;
		}

		protected virtual void UpdateMaterial()
		{
			m_MaterialDirty = false;
		}

		/// <summary>Builds the mesh through OnPopulateMesh (there is no renderer to hand it to).</summary>
		protected virtual void UpdateGeometry()
		{
			m_VertsDirty = false;
			s_VertexHelper.Clear();
			RectTransform rt = rectTransform;
			if (rt != null && rt.rect.width >= 0f && rt.rect.height >= 0f)
			{
				OnPopulateMesh(s_VertexHelper);
			}
		}

		/// <summary>One quad over the rect in the graphic's color, uv 0..1.</summary>
		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			Rect r = rectTransform.rect;
			AddQuad(vh, r, color, new Vector4(0f, 0f, 1f, 1f));
		}

		// Corners bottom-left, top-left, top-right, bottom-right; uv as (xMin, yMin, xMax, yMax).
		internal static void AddQuad(VertexHelper vh, Rect r, Color32 c, Vector4 uv)
		{
			vh.Clear();
			vh.AddVert(new Vector3(r.x, r.y, 0f), c, new Vector2(uv.x, uv.y));
			vh.AddVert(new Vector3(r.x, r.y + r.height, 0f), c, new Vector2(uv.x, uv.w));
			vh.AddVert(new Vector3(r.x + r.width, r.y + r.height, 0f), c, new Vector2(uv.z, uv.w));
			vh.AddVert(new Vector3(r.x + r.width, r.y, 0f), c, new Vector2(uv.z, uv.y));
			vh.AddTriangle(0, 1, 2);
			vh.AddTriangle(2, 3, 0);
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (!s_Enabled.Contains(this))
			{
				s_Enabled.Add(this);
			}
			SetAllDirty();
		}

		protected override void OnDisable()
		{
			s_Enabled.Remove(this);
			base.OnDisable();
		}

		protected override void OnRectTransformDimensionsChange()
		{
			SetVerticesDirty();
		}

		protected override void OnTransformParentChanged()
		{
			base.OnTransformParentChanged();
			SetAllDirty();
		}

		// The enabled graphics in the order they were enabled (destroyed ones dropped).
		internal static List<Graphic> ActiveGraphics()
		{
			s_Enabled.RemoveAll(g => g == null);
			return new List<Graphic>(s_Enabled);
		}
	}

	public abstract class MaskableGraphic : Graphic
	{
	}
}
