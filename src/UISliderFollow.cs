/*
 * Moves target's anchored position along the straight line from start to end as the slider value
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISliderFollow : MonoBehaviour 
{
	public TSlider slider ;
	public RectTransform target;
	public Vector2 start;
	public Vector2 end;

	void LateUpdate()
	{
		if(slider!= null && target != null) 
		{
			target.anchoredPosition = Vector2.Lerp(start,end,slider.value);
		}

	}
}
