using UnityEngine;
using UnityEngine.UI;
using SLua;

/// <summary>
/// Each frame, after things have moved, stretches line from rectTransform to the point on screen
/// where lineCamera sees target (plus offset). line is left-anchored: it sits at rectTransform,
/// turns towards the target, and is as long as the distance in canvas units, where the canvas is
/// canvasScaler.referenceResolution.x units across the screen's width.
/// </summary>
[CustomLuaClass]
public class UILineToObject : MonoBehaviour
{
	public RectTransform line;
	public Transform target;
	public Camera lineCamera;
	public Vector3 offset;
	public RectTransform rectTransform;
	public CanvasScaler canvasScaler;

	void LateUpdate()
	{
		if (target == null)
		{
			return;
		}
		Vector3 screenPos = lineCamera.WorldToScreenPoint(target.position + offset);
		float scale = Screen.width / canvasScaler.referenceResolution.x;
		// Canvas units from the canvas centre, as the screen point lies on it.
		Vector3 end = new Vector3((screenPos.x - Screen.width / 2f) / scale, (screenPos.y - Screen.height / 2f) / scale, 0);
		Vector3 start = canvasScaler.transform.InverseTransformPoint(rectTransform.position);
		Vector3 dir = end - start;
		dir.z = 0;
		line.position = rectTransform.position;
		line.sizeDelta = new Vector2(dir.magnitude, line.sizeDelta.y);
		line.localEulerAngles = new Vector3(0, 0, Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg);
	}
}
