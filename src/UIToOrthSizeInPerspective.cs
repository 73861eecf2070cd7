using UnityEngine;

/// <summary>
/// Unity adds a Camera alongside this component and prevents removing it.
/// </summary>
[RequireComponent(typeof(Camera))]
public class UIToOrthSizeInPerspective : MonoBehaviour
{
    [Header("Required")]
    public Camera UICamera;

    [Header("Optional")]
    public Ray Ray = new Ray(Vector3.zero, Vector3.forward);
    public float DefaultScaleDistance = 1;
    public float Offset = 0;
}
