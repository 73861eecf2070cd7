/*
 * Keeps a static registry of cameras and chooses CurrentCamera, the camera that billboards face.
 * Each component registers its camera in Awake, takes focus when enabled, passes focus to another
 * live, active registered camera when disabled, and unregisters when destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

[CustomLuaClass]
public class BillboardCamera : MonoBehaviour {

    private static List<Camera> cameras;
    public static Camera CurrentCamera;

    [Tooltip("作为billboard的摄像机")]
    public Camera billboardCamera;

    static void AddCamera(Camera c)
    {
        if (c == null)
            return;

        if (cameras == null)
            cameras = new List<Camera>();

        // The first camera registered becomes current, but only when no camera is current yet.
        if (CurrentCamera == null)
            CurrentCamera = c;

        if (!cameras.Contains(c))
        {
            cameras.Add(c);
        }

    }

    static void RemoveCamera(Camera c)
    {
        if (cameras == null || c == null)
            return;
        if (cameras.Contains(c))
            cameras.Remove(c);
        LoseCamera(c);
    }

	/// <summary>
	/// 关注摄像机
	/// </summary>
	/// <param name="camera">Camera.</param>
    static void FocusCamera(Camera camera)
    {
        CurrentCamera = camera;
    }
	
	/// <summary>
	/// 该相机脱离关注
	/// </summary>
	/// <param name="camera">Camera.</param>
    static void LoseCamera(Camera camera)
    {
        if (CurrentCamera == camera)
        {
            // If no other registered camera is alive and active, CurrentCamera stays on the camera
            // that is losing focus.
            for (int i = 0; i < cameras.Count; i++)
            {
                Camera cam = cameras[i];
                // Unity's bool conversion skips cameras that have been destroyed.
                if (cam && cam != camera && cam && cam.gameObject.activeInHierarchy)
                {
                    CurrentCamera = cam;
                    return;
                }
            }
        }
    }

    void Awake()
    {
        

        if (billboardCamera == null)
        {
            // Falls back to the first Camera found on this object or its children.
            billboardCamera = GetComponentInChildren<Camera>();
        }

        AddCamera(billboardCamera);
    }

    void OnEnable()
    {
        FocusCamera(billboardCamera);
    }

    void OnDisable()
    {
        LoseCamera(billboardCamera);
    }

    void OnDestroy()
    {
        RemoveCamera(billboardCamera);
    }
}
