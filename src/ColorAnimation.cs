using UnityEngine;
using UnityEngine.UI;
using SLua;

/// <summary>
/// Tweens the colour of the Graphic on this object from from to to. Subclasses tint something
/// else by overriding TweenPlayIntervarl.
/// </summary>
[CustomLuaClass]
public class ColorAnimation : TTweenAnimation
{
	public Color from = Color.white;
	public Color to = Color.white;
	private Graphic graphic;

	public virtual void Awake()
	{
		graphic = GetComponent<Graphic>();
	}

	protected override void TweenPlayIntervarl(float value)
	{
		if (graphic != null)
		{
			graphic.color = Color.Lerp(from, to, value);
		}
	}
}
