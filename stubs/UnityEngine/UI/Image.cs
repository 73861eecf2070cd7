// Stand-in for the Unity engine (UnityEngine.UI, UnityEngine.Sprites): only what the game's scripts use. Image, RawImage and the sprite UV helper.
using UnityEngine.Sprites;

namespace UnityEngine.UI
{
	/// <summary>A sprite drawn as one quad over the rect (simple type).</summary>
	public class Image : MaskableGraphic
	{
		[SerializeField]
		Sprite m_Sprite;
		[SerializeField]
		float m_FillAmount = 1f;

		public Sprite sprite
		{
			get { return m_Sprite; }
			set
			{
				if (ReferenceEquals(m_Sprite, value))
				{
					return;
				}
				m_Sprite = value;
				SetAllDirty();
			}
		}

		/// <summary>Kept in 0..1.</summary>
		public float fillAmount
		{
			get { return m_FillAmount; }
			set
			{
				float v = Mathf.Clamp01(value);
				if (m_FillAmount == v)
				{
					return;
				}
				m_FillAmount = v;
				SetVerticesDirty();
			}
		}

		public override Texture mainTexture
		{
			get { return m_Sprite == null ? null : m_Sprite.texture; }
		}

		/// <summary>Sizes the rect to the sprite's size in pixels (anchors collapsed to anchorMin).</summary>
		public void SetNativeSize()
		{
			if (m_Sprite == null)
			{
				return;
			}
			RectTransform rt = rectTransform;
			rt.anchorMax = rt.anchorMin;
			rt.sizeDelta = new Vector2(m_Sprite.rect.width, m_Sprite.rect.height);
			SetAllDirty();
		}

		protected override void OnPopulateMesh(VertexHelper toFill)
		{
			if (m_Sprite == null)
			{
				base.OnPopulateMesh(toFill);
				return;
			}
			AddQuad(toFill, rectTransform.rect, color, DataUtility.GetOuterUV(m_Sprite));
		}
	}

	public class RawImage : MaskableGraphic
	{
		[SerializeField]
		Texture m_Texture;

		public Texture texture
		{
			get { return m_Texture; }
			set
			{
				if (ReferenceEquals(m_Texture, value))
				{
					return;
				}
				m_Texture = value;
				SetVerticesDirty();
				SetMaterialDirty();
			}
		}

		public override Texture mainTexture
		{
			get { return m_Texture; }
		}
	}
}

namespace UnityEngine.Sprites
{
	public static class DataUtility
	{
		/// <summary>The sprite's rect in its texture's 0..1 space as (xMin, yMin, xMax, yMax).</summary>
		public static Vector4 GetOuterUV(Sprite sprite)
		{
			if (sprite == null || sprite.texture == null || sprite.texture.width <= 0 || sprite.texture.height <= 0)
			{
				return new Vector4(0f, 0f, 1f, 1f);
			}
			Rect r = sprite.rect;
			float w = sprite.texture.width;
			float h = sprite.texture.height;
			return new Vector4(r.x / w, r.y / h, (r.x + r.width) / w, (r.y + r.height) / h);
		}
	}
}
