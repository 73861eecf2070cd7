// Stand-in for the Unity engine (UnityEngine): Texture, Texture2D, Sprite and Font as blank placeholders with sizes.

namespace UnityEngine
{
	public enum TextureFormat
	{
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5,
		ETC_RGB4 = 34,
		ETC2_RGBA8 = 47
	}

	/// <summary>A blank image: only its size.</summary>
	public class Texture : Object
	{
		protected int m_Width;
		protected int m_Height;

		public int width
		{
			get { return m_Width; }
		}

		public int height
		{
			get { return m_Height; }
		}
	}

	/// <summary>A blank texture: size and format; no pixel data is kept.</summary>
	public sealed class Texture2D : Texture
	{
		public TextureFormat format { get; private set; }

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
		{
		}

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
		{
			m_Width = width;
			m_Height = height;
			format = textureFormat;
			name = string.Empty;
		}

		/// <summary>Wraps a native texture handle; here only the size and format are kept.</summary>
		public static Texture2D CreateExternalTexture(int width, int height, TextureFormat format, bool mipChain, bool linear, System.IntPtr nativeTex)
		{
			return new Texture2D(width, height, format, mipChain);
		}

		/// <summary>Takes the size from a PNG or JPEG header; false (size unchanged) for anything else.</summary>
		public bool LoadImage(byte[] data)
		{
			int w, h;
			if (!ImageHeader.TryGetSize(data, out w, out h))
			{
				return false;
			}
			m_Width = w;
			m_Height = h;
			return true;
		}
	}

	/// <summary>Reads the pixel size from a PNG or JPEG file's header.</summary>
	static class ImageHeader
	{
		public static bool TryGetSize(byte[] d, out int width, out int height)
		{
			width = height = 0;
			if (d == null)
			{
				return false;
			}
			// PNG: 8-byte signature, then the IHDR chunk: length, "IHDR", width, height (big-endian).
			if (d.Length >= 24 && d[0] == 0x89 && d[1] == (byte)'P' && d[2] == (byte)'N' && d[3] == (byte)'G')
			{
				width = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
				height = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
				return width > 0 && height > 0;
			}
			// JPEG: walk the segments to a start-of-frame marker (C0..CF except C4, C8, CC).
			if (d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < d.Length)
				{
					if (d[i] != 0xFF)
					{
						return false;
					}
					byte marker = d[i + 1];
					int len = (d[i + 2] << 8) | d[i + 3];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						height = (d[i + 5] << 8) | d[i + 6];
						width = (d[i + 7] << 8) | d[i + 8];
						return width > 0 && height > 0;
					}
					i += 2 + len;
				}
			}
			return false;
		}
	}

	/// <summary>A rectangle of a texture, with its pivot in pixels from the rectangle's bottom left.</summary>
	public sealed class Sprite : Object
	{
		public Texture2D texture { get; private set; }

		public Rect rect { get; private set; }

		public Vector2 pivot { get; private set; }

		public float pixelsPerUnit { get; private set; }

		/// <param name="pivot">Relative to the rectangle: (0, 0) bottom left, (1, 1) top right.</param>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
		{
			Sprite s = new Sprite();
			s.name = string.Empty;
			s.texture = texture;
			s.rect = rect;
			s.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
			s.pixelsPerUnit = pixelsPerUnit;
			return s;
		}
	}

	/// <summary>A blank font: only a name.</summary>
	public sealed class Font : Object
	{
		public Font()
		{
			name = string.Empty;
		}

		public Font(string name)
		{
			this.name = name;
		}
	}
}
