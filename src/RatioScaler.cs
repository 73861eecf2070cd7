/*
 * Sets this object's local scale from how much wider the screen is than the reference resolution
 * of the nearest CanvasScaler on this object or its parents; it scales again when the rect size or
 * the parent changes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[ExecuteInEditMode]
public class RatioScaler : UIBehaviour 
{
	private CanvasScaler cs;
	public Vector3 scaleMin = Vector3.zero;
	public Vector3 scaleMax = Vector3.one;

	protected override void Awake ()
	{
		base.Awake();
		ReScale();
	}
	
	private void ReScale()
	{
		if(cs == null)
		{
			cs = GetComponentInParent<CanvasScaler>();
		}
		
		if(cs != null)
		{
			Vector2 size = cs.referenceResolution;
			// Example: reference 1334x750 on a 2400x1080 screen gives h = 1.44, w = 1920.96 and a
			// scale of about 1.25; each axis is then multiplied by scaleMax minus scaleMin, which
			// is (1, 1, 1) by default.
			float h = Screen.height / (size.y);
			float w = size.x * h;
			
			float scale = Screen.width / w;
			
			transform.localScale = new Vector3(scale*(scaleMax.x-scaleMin.x), scale*(scaleMax.y-scaleMin.y), scale*(scaleMax.z-scaleMin.z));
		}
	}
	
	protected override void OnRectTransformDimensionsChange ()
	{
		ReScale();
	}
	
	protected override void OnTransformParentChanged ()
	{
		ReScale();
	}
}
