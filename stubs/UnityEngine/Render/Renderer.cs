// Stand-in for the Unity engine (UnityEngine): Renderer, MeshRenderer, SpriteRenderer and MeshFilter as plain holders; nothing is drawn.

namespace UnityEngine
{
	/// <summary>
	/// Holds the renderer's materials and sorting. material / materials give this renderer's own
	/// copies: the first read replaces each shared material with a copy, as in Unity.
	/// </summary>
	public class Renderer : Component
	{
		Material[] m_Materials = new Material[0];
		bool[] m_Instanced = new bool[0];
		MaterialPropertyBlock m_Block;

		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";

		public Material sharedMaterial
		{
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set
			{
				if (m_Materials.Length == 0)
				{
					m_Materials = new Material[1];
					m_Instanced = new bool[1];
				}
				m_Materials[0] = value;
				m_Instanced[0] = false;
			}
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])m_Materials.Clone(); }
			set
			{
				m_Materials = value != null ? (Material[])value.Clone() : new Material[0];
				m_Instanced = new bool[m_Materials.Length];
			}
		}

		public Material material
		{
			get
			{
				if (m_Materials.Length == 0)
				{
					return null;
				}
				Instance(0);
				return m_Materials[0];
			}
			set { sharedMaterial = value; }
		}

		public Material[] materials
		{
			get
			{
				for (int i = 0; i < m_Materials.Length; i++)
				{
					Instance(i);
				}
				return (Material[])m_Materials.Clone();
			}
			set
			{
				sharedMaterials = value;
				for (int i = 0; i < m_Instanced.Length; i++)
				{
					m_Instanced[i] = true;
				}
			}
		}

		void Instance(int i)
		{
			if (!m_Instanced[i] && m_Materials[i] != null)
			{
				Material copy = new Material(m_Materials[i]);
				copy.name = m_Materials[i].name + " (Instance)";
				m_Materials[i] = copy;
			}
			m_Instanced[i] = true;
		}

		/// <summary>Keeps a copy of the block's values (null clears them).</summary>
		public void SetPropertyBlock(MaterialPropertyBlock properties)
		{
			if (properties == null)
			{
				m_Block = null;
				return;
			}
			m_Block = new MaterialPropertyBlock();
			m_Block.props.CopyFrom(properties.props);
		}

		/// <summary>Fills the block with the values last given to SetPropertyBlock.</summary>
		public void GetPropertyBlock(MaterialPropertyBlock dest)
		{
			dest.Clear();
			if (m_Block != null)
			{
				dest.props.CopyFrom(m_Block.props);
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	/// <summary>mesh gives this filter's own copy of a shared mesh on first read, as in Unity.</summary>
	public sealed class MeshFilter : Component
	{
		Mesh m_Mesh;
		bool m_Instanced;

		public Mesh sharedMesh
		{
			get { return m_Mesh; }
			set
			{
				m_Mesh = value;
				m_Instanced = false;
			}
		}

		public Mesh mesh
		{
			get
			{
				if (!m_Instanced && m_Mesh != null)
				{
					Mesh copy = m_Mesh.Copy();
					copy.name = m_Mesh.name + " Instance";
					m_Mesh = copy;
				}
				m_Instanced = m_Mesh != null;
				return m_Mesh;
			}
			set
			{
				m_Mesh = value;
				m_Instanced = value != null;
			}
		}
	}
}
