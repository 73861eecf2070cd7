// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use.

namespace UnityEngine
{
	/// <summary>An axis-aligned box: its center and its full size.</summary>
	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}
	}
}
