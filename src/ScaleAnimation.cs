using UnityEngine;
using SLua;

/// <summary>
/// Tweens localScale from from to to.
/// </summary>
[CustomLuaClass]
public class ScaleAnimation : TTweenAnimation
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void TweenPlayIntervarl(float value)
	{
		transform.localScale = Vector3.Lerp(from, to, value);
	}
}
