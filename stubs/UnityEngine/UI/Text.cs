// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only what the game's scripts use. Text and a plain monospace text measure.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft = 0,
		UpperCenter = 1,
		UpperRight = 2,
		MiddleLeft = 3,
		MiddleCenter = 4,
		MiddleRight = 5,
		LowerLeft = 6,
		LowerCenter = 7,
		LowerRight = 8
	}

	public enum HorizontalWrapMode
	{
		Wrap = 0,
		Overflow = 1
	}

	public enum VerticalWrapMode
	{
		Truncate = 0,
		Overflow = 1
	}

	public struct TextGenerationSettings
	{
		public Font font;
		public int fontSize;
		public float lineSpacing;
		public bool richText;
		public float scaleFactor;
		public TextAnchor textAnchor;
		public HorizontalWrapMode horizontalOverflow;
		public VerticalWrapMode verticalOverflow;
		public Vector2 generationExtents;
	}

	/// <summary>
	/// A plain monospace measure: every visible character (rich-text tags removed when richText is
	/// set) is fontSize × 0.5 wide, every line fontSize × lineSpacing high, both times scaleFactor.
	/// Lines break at '\n' and, with Wrap and a width in generationExtents, after as many
	/// characters as fit in that width.
	/// </summary>
	public sealed class TextGenerator
	{
		static readonly Regex s_Tags = new Regex("</?(b|i|size|color|material)(=[^>]*)?>|<quad[^>]*>", RegexOptions.IgnoreCase);

		public float GetPreferredWidth(string str, TextGenerationSettings settings)
		{
			float max = 0f;
			foreach (string line in Lines(str, settings))
			{
				max = Mathf.Max(max, line.Length * CharWidth(settings));
			}
			return max;
		}

		public float GetPreferredHeight(string str, TextGenerationSettings settings)
		{
			return Lines(str, settings).Count * LineHeight(settings);
		}

		static float Scale(TextGenerationSettings settings)
		{
			return settings.scaleFactor > 0f ? settings.scaleFactor : 1f;
		}

		internal static float CharWidth(TextGenerationSettings settings)
		{
			return settings.fontSize * 0.5f * Scale(settings);
		}

		internal static float LineHeight(TextGenerationSettings settings)
		{
			return settings.fontSize * settings.lineSpacing * Scale(settings);
		}

		internal static string Visible(string str, bool richText)
		{
			if (string.IsNullOrEmpty(str))
			{
				return string.Empty;
			}
			return richText ? s_Tags.Replace(str, string.Empty) : str;
		}

		// The visible lines; an empty string has none.
		internal static List<string> Lines(string str, TextGenerationSettings settings)
		{
			List<string> lines = new List<string>();
			string visible = Visible(str, settings.richText);
			if (visible.Length == 0)
			{
				return lines;
			}
			int perLine = int.MaxValue;
			float charWidth = CharWidth(settings);
			if (settings.horizontalOverflow == HorizontalWrapMode.Wrap && settings.generationExtents.x > 0f && charWidth > 0f)
			{
				perLine = System.Math.Max(1, (int)(settings.generationExtents.x / charWidth + 1e-4f));
			}
			// Lines are never dropped for VerticalWrapMode.Truncate or a height in
			// generationExtents, whereas Unity cuts lines that do not fit vertically.
			foreach (string paragraph in visible.Replace("\r", string.Empty).Split('\n'))
			{
				if (paragraph.Length <= perLine)
				{
					lines.Add(paragraph);
					continue;
				}
				// Unity wraps at word boundaries where it can; here a long paragraph is cut
				// mid-word, e.g. perLine 4 turns "abcdefghij" into "abcd", "efgh" and "ij".
				for (int i = 0; i < paragraph.Length; i += perLine)
				{
					lines.Add(paragraph.Substring(i, System.Math.Min(perLine, paragraph.Length - i)));
				}
			}
			return lines;
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// preferredWidth is the widest line unwrapped; preferredHeight is the line count wrapped at the
	/// rect's width (see TextGenerator). The mesh is one quad per visible non-space character laid
	/// out the same way and placed by alignment; without a font there is no mesh.
	/// </summary>
	public class Text : MaskableGraphic
	{
		[SerializeField]
		Font m_Font;
		[SerializeField]
		protected string m_Text = string.Empty;
		[SerializeField]
		int m_FontSize = 14;
		[SerializeField]
		float m_LineSpacing = 1f;
		[SerializeField]
		bool m_RichText = true;
		[SerializeField]
		TextAnchor m_Alignment = TextAnchor.UpperLeft;
		[SerializeField]
		HorizontalWrapMode m_HorizontalOverflow = HorizontalWrapMode.Wrap;
		[SerializeField]
		VerticalWrapMode m_VerticalOverflow = VerticalWrapMode.Truncate;

		TextGenerator m_LayoutGenerator;

		/// <summary>
		/// Unity's Text setters for these settings also mark the layout dirty; this stub's setters
		/// only flag vertices (and, for font, the material).
		/// </summary>
		public virtual string text
		{
			get { return m_Text; }
			set
			{
				string v = value ?? string.Empty;
				if (m_Text == v)
				{
					return;
				}
				m_Text = v;
				SetVerticesDirty();
			}
		}

		public Font font
		{
			get { return m_Font; }
			set
			{
				if (ReferenceEquals(m_Font, value))
				{
					return;
				}
				m_Font = value;
				SetAllDirty();
			}
		}

		public int fontSize
		{
			get { return m_FontSize; }
			set
			{
				if (m_FontSize == value)
				{
					return;
				}
				m_FontSize = value;
				SetVerticesDirty();
			}
		}

		public float lineSpacing
		{
			get { return m_LineSpacing; }
			set
			{
				if (m_LineSpacing == value)
				{
					return;
				}
				m_LineSpacing = value;
				SetVerticesDirty();
			}
		}

		public bool supportRichText
		{
			get { return m_RichText; }
			set
			{
				if (m_RichText == value)
				{
					return;
				}
				m_RichText = value;
				SetVerticesDirty();
			}
		}

		public TextAnchor alignment
		{
			get { return m_Alignment; }
			set
			{
				if (m_Alignment == value)
				{
					return;
				}
				m_Alignment = value;
				SetVerticesDirty();
			}
		}

		public HorizontalWrapMode horizontalOverflow
		{
			get { return m_HorizontalOverflow; }
			set
			{
				if (m_HorizontalOverflow == value)
				{
					return;
				}
				m_HorizontalOverflow = value;
				SetVerticesDirty();
			}
		}

		/// <summary>Canvas scaling is not modelled: one layout unit is one pixel.</summary>
		public float pixelsPerUnit
		{
			get { return 1f; }
		}

		public TextGenerator cachedTextGeneratorForLayout
		{
			get
			{
				if (m_LayoutGenerator == null)
				{
					m_LayoutGenerator = new TextGenerator();
				}
				return m_LayoutGenerator;
			}
		}

		public TextGenerationSettings GetGenerationSettings(Vector2 extents)
		{
			TextGenerationSettings settings = new TextGenerationSettings();
			settings.font = m_Font;
			settings.fontSize = m_FontSize;
			settings.lineSpacing = m_LineSpacing;
			settings.richText = m_RichText;
			settings.scaleFactor = pixelsPerUnit;
			settings.textAnchor = m_Alignment;
			settings.horizontalOverflow = m_HorizontalOverflow;
			settings.verticalOverflow = m_VerticalOverflow;
			settings.generationExtents = extents;
			return settings;
		}

		public virtual float preferredWidth
		{
			get
			{
				TextGenerationSettings settings = GetGenerationSettings(new Vector2(0f, 0f));
				return cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, settings) / pixelsPerUnit;
			}
		}

		public virtual float preferredHeight
		{
			get
			{
				RectTransform rt = rectTransform;
				float width = rt == null ? 0f : rt.rect.width;
				TextGenerationSettings settings = GetGenerationSettings(new Vector2(width, 0f));
				return cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, settings) / pixelsPerUnit;
			}
		}

		protected override void OnPopulateMesh(VertexHelper toFill)
		{
			toFill.Clear();
			if (m_Font == null)
			{
				return;
			}
			Rect r = rectTransform.rect;
			TextGenerationSettings settings = GetGenerationSettings(new Vector2(r.width, r.height));
			List<string> lines = TextGenerator.Lines(m_Text, settings);
			float unit = pixelsPerUnit;
			float charWidth = TextGenerator.CharWidth(settings) / unit;
			float lineHeight = TextGenerator.LineHeight(settings) / unit;
			float glyphHeight = m_FontSize * (settings.scaleFactor > 0f ? settings.scaleFactor : 1f) / unit;
			float total = lines.Count * lineHeight;
			int column = (int)m_Alignment % 3;
			int row = (int)m_Alignment / 3;
			float top = row == 0 ? r.y + r.height : row == 1 ? r.y + (r.height + total) * 0.5f : r.y + total;
			Color32 c = color;
			int verts = 0;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i];
				float lineWidth = line.Length * charWidth;
				float x0 = column == 0 ? r.x : column == 1 ? r.x + (r.width - lineWidth) * 0.5f : r.x + r.width - lineWidth;
				float yTop = top - i * lineHeight;
				for (int k = 0; k < line.Length; k++)
				{
					if (char.IsWhiteSpace(line[k]))
					{
						continue;
					}
					float x = x0 + k * charWidth;
					// Each glyph gets uv 0..1 and a full fontSize height, not its own atlas rect
					// and metrics as in Unity's font rendering.
					toFill.AddVert(new Vector3(x, yTop - glyphHeight, 0f), c, new Vector2(0f, 0f));
					toFill.AddVert(new Vector3(x, yTop, 0f), c, new Vector2(0f, 1f));
					toFill.AddVert(new Vector3(x + charWidth, yTop, 0f), c, new Vector2(1f, 1f));
					toFill.AddVert(new Vector3(x + charWidth, yTop - glyphHeight, 0f), c, new Vector2(1f, 0f));
					toFill.AddTriangle(verts, verts + 1, verts + 2);
					toFill.AddTriangle(verts + 2, verts + 3, verts);
					verts += 4;
				}
			}
		}
	}
}
