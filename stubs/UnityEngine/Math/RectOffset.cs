// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use.

namespace UnityEngine
{
	/// <summary>Padding or margins of a rectangle, in whole units.</summary>
	[System.Serializable]
	public class RectOffset
	{
		public int left;
		public int right;
		public int top;
		public int bottom;

		public RectOffset(int left, int right, int top, int bottom)
		{
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
	}
}
