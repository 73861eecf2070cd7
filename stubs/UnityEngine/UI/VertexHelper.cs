// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only what the game's scripts use. UI vertices and the helper a Graphic fills its mesh through.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct UIVertex
	{
		public Vector3 position;
		public Vector3 normal;
		public Color32 color;
		public Vector2 uv0;

		// White, facing -Z, at the origin.
		public static UIVertex simpleVert = new UIVertex
		{
			position = new Vector3(0f, 0f, 0f),
			normal = new Vector3(0f, 0f, -1f),
			color = new Color32(255, 255, 255, 255),
			uv0 = new Vector2(0f, 0f)
		};
	}
}

namespace UnityEngine.UI
{
	/// <summary>A vertex list plus a triangle index list, as a Graphic builds them in OnPopulateMesh.</summary>
	public class VertexHelper
	{
		readonly List<UIVertex> m_Verts = new List<UIVertex>();
		readonly List<int> m_Indices = new List<int>();

		public void Clear()
		{
			m_Verts.Clear();
			m_Indices.Clear();
		}

		public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
		{
			UIVertex v = UIVertex.simpleVert;
			v.position = position;
			v.color = color;
			v.uv0 = uv0;
			m_Verts.Add(v);
		}

		public void AddTriangle(int idx0, int idx1, int idx2)
		{
			m_Indices.Add(idx0);
			m_Indices.Add(idx1);
			m_Indices.Add(idx2);
		}

		/// <summary>One vertex per triangle corner, in index order.</summary>
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			for (int i = 0; i < m_Indices.Count; i++)
			{
				stream.Add(m_Verts[m_Indices[i]]);
			}
		}

		/// <summary>Appends the vertices, every three of them making a triangle.</summary>
		public void AddUIVertexTriangleStream(List<UIVertex> verts)
		{
			if (verts == null)
			{
				return;
			}
			int start = m_Verts.Count;
			m_Verts.AddRange(verts);
			for (int i = 0; i + 2 < verts.Count; i += 3)
			{
				AddTriangle(start + i, start + i + 1, start + i + 2);
			}
		}
	}
}
