/*
 * A Slider that, with isTween set, moves toward an assigned value at constant speed over timeGap
 * seconds instead of jumping.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Scripting;
using SLua;


[CustomLuaClass]
public class TSlider : Slider
{
	public bool isTween = false;
	public float timeGap = 0.5f;
	float speed = 0.02f;
	float targetValue = -1;

    protected override void OnDestroy()
    {
        base.OnDestroy();
        onValueChanged.RemoveAllListeners();
    }

	public override float value
	{
		get { return base.value; }
		set {
			if (isTween) {
				targetValue = value;
				// Example: from 0.2 to 0.8 with timeGap 0.5 gives a speed of 1.2 per second.
				speed = (value - this.value) / timeGap;
			} else {
				base.value = value;
			}
		}
	}
	// Update is called once per frame
	void Update () {
		if (isTween && targetValue >= 0) {
			float dis = speed * Time.deltaTime;
			float tick = value + dis;
			// Clamped so the tween stops at the target from either direction.
			tick = speed >= 0 ? Mathf.Min(tick, targetValue) : Mathf.Max(tick, targetValue);
			base.value = tick;
		}
	}
}
