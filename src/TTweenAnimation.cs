using UnityEngine;
using SLua;

/// <summary>
/// Tweens a value from 0 to 1 over duration seconds, after delay, in the frame loop, and hands each
/// step through animationCurve (when set) to TweenPlayIntervarl. isClock false plays it backwards,
/// from 1 to 0. With isAutoPlay it plays again from the start each time it is enabled.
/// </summary>
[CustomLuaClass]
public abstract class TTweenAnimation : MonoBehaviour
{
	public bool isClock = true;
	public float delay;
	public float duration = 1f;
	public bool isAutoPlay;
	public AnimationCurve animationCurve;

	private bool isPlaying;
	// Seconds since the tween started; negative while the delay runs.
	private float elapsed;

	void OnEnable()
	{
		if (isAutoPlay)
		{
			Play(0);
		}
	}

	void Update()
	{
		if (!isPlaying)
		{
			return;
		}
		elapsed += Time.deltaTime;
		if (elapsed < 0)
		{
			return;
		}
		float t = duration > 0 ? elapsed / duration : 1;
		if (t >= 1)
		{
			t = 1;
			isPlaying = false;
		}
		Sample(t);
	}

	/// <summary>
	/// Starts at start (0 the beginning, 1 the end, of the way the tween plays) and shows that step
	/// at once, so the first frame does not flash the old value while the delay runs.
	/// </summary>
	public virtual void Play(float start = 0)
	{
		elapsed = start * duration - delay;
		isPlaying = true;
		Sample(start);
	}

	/// <summary>
	/// Stops and leaves the target on frame fframe of the way it plays: 1 where it would end, 0
	/// where it began.
	/// </summary>
	public void Stop(int fframe = 1)
	{
		isPlaying = false;
		Sample(fframe);
	}

	private void Sample(float t)
	{
		float value = isClock ? t : 1 - t;
		if (animationCurve != null)
		{
			value = animationCurve.Evaluate(value);
		}
		TweenPlayIntervarl(value);
	}

	protected abstract void TweenPlayIntervarl(float value);
}
