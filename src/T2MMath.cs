using UnityEngine;

/// <summary>
/// Where a ray meets the horizontal plane y = planeY: the distance along the ray, and the point.
/// </summary>
public static class T2MMath
{
    public static float GetPlaneCrossDistance(Ray ray, float planeY)
    {
        return (planeY - ray.origin.y) / ray.direction.y;
    }

    public static Vector3 GetPlaneCrossPoint(Ray ray, float planeY)
    {
        return ray.GetPoint(GetPlaneCrossDistance(ray, planeY));
    }
}
