using UnityEngine;
using SLua;

/// <summary>
/// Steps through frames as the tween runs: the value 0 shows the first frame, and each frame holds
/// for an equal share of the way, the last one included.
/// </summary>
[CustomLuaClass]
public abstract class FrameAnimation : TTweenAnimation
{
	private int frameCount;

	/// <summary>
	/// Collects the frames again first, so frames changed since the last play are shown.
	/// </summary>
	public override void Play(float start = 0)
	{
		frameCount = LoadFrames();
		base.Play(start);
	}

	/// <summary>
	/// Gathers the frames and returns how many there are.
	/// </summary>
	protected abstract int LoadFrames();

	protected abstract void SetFrame(int frame);

	protected override void TweenPlayIntervarl(float value)
	{
		if (frameCount == 0)
		{
			return;
		}
		SetFrame(Mathf.Clamp((int)(value * frameCount), 0, frameCount - 1));
	}
}
