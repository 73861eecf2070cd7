using UnityEngine;
using SLua;

/// <summary>
/// Tweens alpha from from to to on the CanvasGroup of this object, or, on an object without one,
/// on the colour of its SpriteRenderer (sprite).
/// </summary>
[CustomLuaClass]
public class AlphaAnimation : TTweenAnimation
{
	public float from;
	public float to = 1f;
	private CanvasGroup canvasGroup;

	public SpriteRenderer sprite { get; private set; }

	/// <summary>
	/// Looks the target up again, so a CanvasGroup added after this component is found.
	/// </summary>
	public override void Play(float start = 0)
	{
		canvasGroup = GetComponent<CanvasGroup>();
		if (canvasGroup == null)
		{
			sprite = GetComponent<SpriteRenderer>();
		}
		base.Play(start);
	}

	protected override void TweenPlayIntervarl(float value)
	{
		float alpha = Mathf.Lerp(from, to, value);
		if (canvasGroup != null)
		{
			canvasGroup.alpha = alpha;
		}
		else if (sprite != null)
		{
			Color c = sprite.color;
			c.a = alpha;
			sprite.color = c;
		}
	}
}
