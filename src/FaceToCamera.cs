/*
 * Copies a camera's rotation onto this object every frame in play mode, so the object stays
 * parallel to the view. The camera can come from SetCamera, the inspector, or Camera.current on
 * enable. With forceMainCamera set it comes from Camera.main instead, which is rechecked each
 * frame.
 */
using UnityEngine;
using SLua;

[ExecuteInEditMode]
[CustomLuaClass]
public class FaceToCamera : MonoBehaviour
{
    public Camera toCamera;

    public bool forceMainCamera;
    public void SetCamera(Camera camera)
    {
        this.toCamera = camera;
        // The rotation is applied at once, so it is correct before the next Update runs.
        transform.eulerAngles = toCamera.transform.eulerAngles;
    }

	public virtual void OnEnable() {
        if (toCamera == null)
        {
            toCamera = Camera.current;
        }
        if (forceMainCamera)
        {
            toCamera = Camera.main;
        }
    }
	public virtual void OnDisable () {
	
	}
    void EditorUpdate()
    {
    }
    void Update()
    {
        if(Application.isPlaying)
        {
            if (forceMainCamera && toCamera != Camera.main)
            {
                toCamera = Camera.main;
            }
            if (toCamera != null)
            {
                transform.eulerAngles = toCamera.transform.eulerAngles;
            }
        }
    }
}
