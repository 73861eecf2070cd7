// Stand-in for the Unity engine (UnityEngine): Shader, Material and MaterialPropertyBlock as plain property stores; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A placeholder shader: only a name. Shader.Find gives the same instance for the same name.
	/// Property ids come from PropertyToID: one stable id per name.
	/// </summary>
	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_Found = new Dictionary<string, Shader>();
		static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();

		/// <summary>Stored only; nothing reads it here.</summary>
		public static int globalMaximumLOD { get; set; } = int.MaxValue;

		/// <summary>The shader's own queue (Geometry, 2000), used by materials that do not set one.</summary>
		public int renderQueue
		{
			get { return 2000; }
		}

		/// <summary>A placeholder shader with that name (null for a null or empty name).</summary>
		public static Shader Find(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			Shader s;
			if (!s_Found.TryGetValue(name, out s) || s == null)
			{
				s = new Shader();
				s.name = name;
				s_Found[name] = s;
			}
			return s;
		}

		public static int PropertyToID(string name)
		{
			int id;
			lock (s_Ids)
			{
				if (!s_Ids.TryGetValue(name ?? string.Empty, out id))
				{
					id = s_Ids.Count + 1;
					s_Ids[name ?? string.Empty] = id;
				}
			}
			return id;
		}
	}

	/// <summary>Named shader values kept by id; an unset value reads as the type's default.</summary>
	sealed class ShaderProperties
	{
		public readonly Dictionary<int, float> floats = new Dictionary<int, float>();
		public readonly Dictionary<int, Color> colors = new Dictionary<int, Color>();
		public readonly Dictionary<int, Vector4> vectors = new Dictionary<int, Vector4>();
		public readonly Dictionary<int, Texture> textures = new Dictionary<int, Texture>();
		public readonly Dictionary<int, Vector2> textureScales = new Dictionary<int, Vector2>();

		public bool isEmpty
		{
			get { return floats.Count + colors.Count + vectors.Count + textures.Count + textureScales.Count == 0; }
		}

		public bool Has(int id)
		{
			return floats.ContainsKey(id) || colors.ContainsKey(id) || vectors.ContainsKey(id) || textures.ContainsKey(id) || textureScales.ContainsKey(id);
		}

		public static T Get<T>(Dictionary<int, T> d, int id)
		{
			T v;
			d.TryGetValue(id, out v);
			return v;
		}

		public void Clear()
		{
			floats.Clear();
			colors.Clear();
			vectors.Clear();
			textures.Clear();
			textureScales.Clear();
		}

		/// <summary>Copies every value of <paramref name="from"/> over this store's.</summary>
		public void CopyFrom(ShaderProperties from)
		{
			foreach (var kv in from.floats)
			{
				floats[kv.Key] = kv.Value;
			}
			foreach (var kv in from.colors)
			{
				colors[kv.Key] = kv.Value;
			}
			foreach (var kv in from.vectors)
			{
				vectors[kv.Key] = kv.Value;
			}
			foreach (var kv in from.textures)
			{
				textures[kv.Key] = kv.Value;
			}
			foreach (var kv in from.textureScales)
			{
				textureScales[kv.Key] = kv.Value;
			}
		}
	}

	/// <summary>
	/// A material: a shader plus values stored by property id. HasProperty answers whether a
	/// value was set (the placeholder shader declares nothing). Ints are stored as floats, as in
	/// Unity. color is "_Color", mainTexture is "_MainTex".
	/// </summary>
	public class Material : Object
	{
		static readonly int s_Color = Shader.PropertyToID("_Color");
		static readonly int s_MainTex = Shader.PropertyToID("_MainTex");

		internal readonly ShaderProperties props = new ShaderProperties();
		readonly HashSet<string> m_Keywords = new HashSet<string>();
		int m_RenderQueue = -1;

		public Shader shader;

		public Material(Shader shader)
		{
			this.shader = shader;
			name = string.Empty;
		}

		/// <summary>A copy of the source: shader, values, keywords, queue and name.</summary>
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			props.CopyFrom(source.props);
			m_Keywords.UnionWith(source.m_Keywords);
			m_RenderQueue = source.m_RenderQueue;
		}

		/// <summary>The set queue, or the shader's when none was set (a value of -1 goes back to that).</summary>
		public int renderQueue
		{
			get
			{
				if (m_RenderQueue >= 0 || shader == null)
				{
					return m_RenderQueue;
				}
				return shader.renderQueue;
			}
			set { m_RenderQueue = value; }
		}

		public Color color
		{
			get { return GetColor(s_Color); }
			set { SetColor(s_Color, value); }
		}

		public Texture mainTexture
		{
			get { return GetTexture(s_MainTex); }
			set { SetTexture(s_MainTex, value); }
		}

		public bool HasProperty(string name)
		{
			return props.Has(Shader.PropertyToID(name));
		}

		public bool HasProperty(int nameID)
		{
			return props.Has(nameID);
		}

		public void SetFloat(string name, float value)
		{
			SetFloat(Shader.PropertyToID(name), value);
		}

		public void SetFloat(int nameID, float value)
		{
			props.floats[nameID] = value;
		}

		public float GetFloat(string name)
		{
			return GetFloat(Shader.PropertyToID(name));
		}

		public float GetFloat(int nameID)
		{
			return ShaderProperties.Get(props.floats, nameID);
		}

		public void SetInt(string name, int value)
		{
			SetFloat(name, value);
		}

		public void SetInt(int nameID, int value)
		{
			SetFloat(nameID, value);
		}

		public int GetInt(string name)
		{
			return (int)GetFloat(name);
		}

		public int GetInt(int nameID)
		{
			return (int)GetFloat(nameID);
		}

		public void SetColor(string name, Color value)
		{
			SetColor(Shader.PropertyToID(name), value);
		}

		public void SetColor(int nameID, Color value)
		{
			props.colors[nameID] = value;
		}

		public Color GetColor(string name)
		{
			return GetColor(Shader.PropertyToID(name));
		}

		public Color GetColor(int nameID)
		{
			return ShaderProperties.Get(props.colors, nameID);
		}

		public void SetVector(string name, Vector4 value)
		{
			SetVector(Shader.PropertyToID(name), value);
		}

		public void SetVector(int nameID, Vector4 value)
		{
			props.vectors[nameID] = value;
		}

		public Vector4 GetVector(string name)
		{
			return GetVector(Shader.PropertyToID(name));
		}

		public Vector4 GetVector(int nameID)
		{
			return ShaderProperties.Get(props.vectors, nameID);
		}

		public void SetTexture(string name, Texture value)
		{
			SetTexture(Shader.PropertyToID(name), value);
		}

		public void SetTexture(int nameID, Texture value)
		{
			props.textures[nameID] = value;
		}

		public Texture GetTexture(string name)
		{
			return GetTexture(Shader.PropertyToID(name));
		}

		public Texture GetTexture(int nameID)
		{
			return ShaderProperties.Get(props.textures, nameID);
		}

		public void SetTextureScale(string name, Vector2 value)
		{
			props.textureScales[Shader.PropertyToID(name)] = value;
		}

		/// <summary>The set scale, or (1, 1).</summary>
		public Vector2 GetTextureScale(string name)
		{
			Vector2 v;
			return props.textureScales.TryGetValue(Shader.PropertyToID(name), out v) ? v : Vector2.one;
		}

		public void EnableKeyword(string keyword)
		{
			m_Keywords.Add(keyword);
		}

		public void DisableKeyword(string keyword)
		{
			m_Keywords.Remove(keyword);
		}

		public bool IsKeywordEnabled(string keyword)
		{
			return m_Keywords.Contains(keyword);
		}

		/// <summary>Copies the other material's values over this one's (shader, keywords and queue stay).</summary>
		public void CopyPropertiesFromMaterial(Material mat)
		{
			props.CopyFrom(mat.props);
		}
	}

	/// <summary>Per-renderer values given with Renderer.SetPropertyBlock; a plain store like Material's.</summary>
	public sealed class MaterialPropertyBlock
	{
		internal readonly ShaderProperties props = new ShaderProperties();

		public bool isEmpty
		{
			get { return props.isEmpty; }
		}

		public void Clear()
		{
			props.Clear();
		}

		public void SetFloat(string name, float value)
		{
			props.floats[Shader.PropertyToID(name)] = value;
		}

		public void SetFloat(int nameID, float value)
		{
			props.floats[nameID] = value;
		}

		public float GetFloat(string name)
		{
			return ShaderProperties.Get(props.floats, Shader.PropertyToID(name));
		}

		public float GetFloat(int nameID)
		{
			return ShaderProperties.Get(props.floats, nameID);
		}

		public void SetColor(string name, Color value)
		{
			props.colors[Shader.PropertyToID(name)] = value;
		}

		public void SetColor(int nameID, Color value)
		{
			props.colors[nameID] = value;
		}

		public Color GetColor(int nameID)
		{
			return ShaderProperties.Get(props.colors, nameID);
		}

		public void SetVector(int nameID, Vector4 value)
		{
			props.vectors[nameID] = value;
		}

		public Vector4 GetVector(int nameID)
		{
			return ShaderProperties.Get(props.vectors, nameID);
		}

		public void SetTexture(string name, Texture value)
		{
			props.textures[Shader.PropertyToID(name)] = value;
		}

		public void SetTexture(int nameID, Texture value)
		{
			props.textures[nameID] = value;
		}

		public Texture GetTexture(string name)
		{
			return ShaderProperties.Get(props.textures, Shader.PropertyToID(name));
		}

		public Texture GetTexture(int nameID)
		{
			return ShaderProperties.Get(props.textures, nameID);
		}
	}
}
