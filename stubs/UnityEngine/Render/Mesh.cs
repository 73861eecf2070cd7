// Stand-in for the Unity engine (UnityEngine): Mesh as plain vertex/index arrays with computed bounds.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Arrays are copied in and out, as in Unity. Setting triangles (or SetTriangles) recomputes
	/// the bounds from the vertices, as Unity does; bounds can also be set directly.
	/// </summary>
	public sealed class Mesh : Object
	{
		Vector3[] m_Vertices = new Vector3[0];
		Vector2[] m_Uv = new Vector2[0];
		Color[] m_Colors = new Color[0];
		int[] m_Triangles = new int[0];

		public Bounds bounds;

		public Mesh()
		{
			name = string.Empty;
		}

		internal Mesh Copy()
		{
			Mesh m = new Mesh();
			m.m_Vertices = (Vector3[])m_Vertices.Clone();
			m.m_Uv = (Vector2[])m_Uv.Clone();
			m.m_Colors = (Color[])m_Colors.Clone();
			m.m_Triangles = (int[])m_Triangles.Clone();
			m.bounds = bounds;
			return m;
		}

		public Vector3[] vertices
		{
			get { return (Vector3[])m_Vertices.Clone(); }
			set { m_Vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; }
		}

		public Vector2[] uv
		{
			get { return (Vector2[])m_Uv.Clone(); }
			set { m_Uv = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
		}

		public Color[] colors
		{
			get { return (Color[])m_Colors.Clone(); }
			set { m_Colors = value != null ? (Color[])value.Clone() : new Color[0]; }
		}

		public int[] triangles
		{
			get { return (int[])m_Triangles.Clone(); }
			set
			{
				m_Triangles = value != null ? (int[])value.Clone() : new int[0];
				RecalculateBounds();
			}
		}

		/// <summary>Only a hint in Unity; nothing to do here.</summary>
		public void MarkDynamic()
		{
		}

		/// <summary>Empties the vertex data and triangles (bounds stay).</summary>
		public void Clear()
		{
			m_Vertices = new Vector3[0];
			m_Uv = new Vector2[0];
			m_Colors = new Color[0];
			m_Triangles = new int[0];
		}

		public void SetVertices(List<Vector3> inVertices)
		{
			m_Vertices = inVertices.ToArray();
		}

		public void SetUVs(int channel, List<Vector2> uvs)
		{
			if (channel == 0)
			{
				m_Uv = uvs.ToArray();
			}
		}

		public void SetColors(List<Color> inColors)
		{
			m_Colors = inColors.ToArray();
		}

		/// <summary>Only submesh 0 is kept.</summary>
		public void SetTriangles(List<int> triangles, int submesh, bool calculateBounds = true)
		{
			if (submesh != 0)
			{
				return;
			}
			m_Triangles = triangles.ToArray();
			if (calculateBounds)
			{
				RecalculateBounds();
			}
		}

		/// <summary>The smallest axis-aligned box around all vertices (empty at the origin when there are none).</summary>
		public void RecalculateBounds()
		{
			if (m_Vertices.Length == 0)
			{
				bounds = new Bounds(Vector3.zero, Vector3.zero);
				return;
			}
			Vector3 min = m_Vertices[0];
			Vector3 max = m_Vertices[0];
			for (int i = 1; i < m_Vertices.Length; i++)
			{
				Vector3 v = m_Vertices[i];
				min = new Vector3(System.Math.Min(min.x, v.x), System.Math.Min(min.y, v.y), System.Math.Min(min.z, v.z));
				max = new Vector3(System.Math.Max(max.x, v.x), System.Math.Max(max.y, v.y), System.Math.Max(max.z, v.z));
			}
			bounds = new Bounds((min + max) * 0.5f, max - min);
		}
	}
}
