/*
 * In each LateUpdate, aims Ray from UICamera and sets a uniform scale equal to the
 * T2MMath.GetPlaneCrossDistance result divided by DefaultScaleDistance, never below 1.
 */
using UnityEngine;
using SLua;

[RequireComponent(typeof(Camera))]
[CustomLuaClass]//lua中调用的类
public class UIToOrthSizeInPerspective : MonoBehaviour
{
    [Header("Required")]
    public Camera UICamera;

    [Header("Optional")]
    public Ray Ray = new Ray(Vector3.zero, Vector3.forward);
    public float DefaultScaleDistance = 1;
    public float Offset = 0;

    void LateUpdate()
    {
		if (UICamera == null) return;

        Ray.origin = UICamera.transform.position;
        Ray.direction = UICamera.transform.forward;

		float dis = T2MMath.GetPlaneCrossDistance (Ray,transform.position.y + Offset);
		float calScale = dis / (DefaultScaleDistance);
		// With DefaultScaleDistance 2, a distance of 6 gives scale 3, while a distance of 1 gives
		// 0.5, which is clamped to 1.
		if (calScale < 1) {
			calScale = 1;
		}

		transform.localScale = Vector3.one * calScale;



    }
}
