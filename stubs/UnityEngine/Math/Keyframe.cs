// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use.

namespace UnityEngine
{
	/// <summary>One key of an AnimationCurve: a value at a time, with the slopes on either side.</summary>
	public struct Keyframe
	{
		public float time;
		public float value;
		public float inTangent;
		public float outTangent;

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}
	}
}
