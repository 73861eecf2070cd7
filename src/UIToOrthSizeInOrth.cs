/*
 * Maps the main camera's orthographic size onto a uniform scale. Example: size range (5,15), scale
 * range (1,2) and size 10 give 0.5 and then scale 1.5.
 */
using UnityEngine;
public class UIToOrthSizeInOrth : MonoBehaviour {
	public Vector2 CameraSizeRange;
	public Vector2 ScaleRange;
	public float CurrentScale;
	public Camera MainCamera;

	void LateUpdate () {
		if (null == MainCamera) 
		{
			MainCamera = Camera.main;
			
			if (null == MainCamera) 
			{
				return;
			}
		}

		CurrentScale = MainCamera.orthographicSize;
		float scale = Mathf.InverseLerp(CameraSizeRange.x,CameraSizeRange.y,CurrentScale);
		float calScale = Mathf.Lerp(ScaleRange.x,ScaleRange.y,scale);
		transform.localScale = Vector3.one * calScale;
	}



}
