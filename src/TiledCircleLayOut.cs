using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Places active children on an arc. The circle's centre is toCenter.normalized * radius, so the
/// middle child always sits at local origin.
/// </summary>
[ExecuteInEditMode]
[DisallowMultipleComponent]
/// <summary>
/// used to align child items at a circle.
/// </summary>
public class TiledCircleLayOut : MonoBehaviour 
{
	/// <summary>
	/// always recalculate Layout or not;
	/// </summary>
	public bool alwaysUpdate;
	/// <summary>
	/// children to the center of the circle
	/// </summary>
	public Vector2 toCenter = new Vector2(0,1);

	public float radius = 200;

	public float offset = 20;

    public void ReLayout()
    {
		// Angle in radians between neighbours. Example: offset 20 and radius 200 give 0.05.
		float stepA =  offset/(radius*2);
		Vector2 center = toCenter.normalized*radius;
		Vector3 stepAxis = Vector3.right;
		//construct orignal axis
		if(toCenter.x == 0)
		{
			stepAxis = toCenter.y > 0?Vector3.right:Vector3.left;

		}else{
			stepAxis = toCenter.x > 0?Vector3.down:Vector3.up;
		}

		//calculate all child.
		List<Transform> lc = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++) 
		{
			if(transform.GetChild (i).gameObject.activeSelf) lc.Add(transform.GetChild(i));
		}

		for (int i = 0, max = lc.Count; i < max; i++) 
		{
			Transform t = lc [i];
			//calculate the step of the child
			float step = (lc.Count - 1) / 2.0f - i;
			if (Math.Abs (step) < 0.0001) 
			{
				Vector2 direction = (toCenter * -1).normalized;
				t.localPosition = center + direction * radius;
			} else 
			{
				// A maxMagnitudeDelta of 0 only turns the direction. A negative step turns away
				// from stepAxis, which spreads children to both sides.
				Vector3 v = Vector3.RotateTowards ((-1*toCenter), stepAxis, stepA * step, 0);
				Vector2 direction = new Vector2 (v.x, v.y).normalized;
				t.localPosition = center + direction*radius;

			}
		}
	}


	void OnEnable () 
	{
		ReLayout ();
	
	}

    void Update() {
        if (alwaysUpdate)
        {
            ReLayout();
        }
    }

	
}
