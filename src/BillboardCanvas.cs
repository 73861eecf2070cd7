/*
 * On each tick, turns its object to face the same way as BillboardCamera.CurrentCamera, and is
 * registered with TickManager only while enabled.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class BillboardCanvas : MonoBehaviour,ITick
{
    new internal Transform _transform;

    void Awake()
    {
        _transform = transform;
    }

    void OnEnable()
    {
        TickManager.AddTick(this);
    }

    void OnDisable()
    {
        TickManager.RemoveTick(this);
    }

    void OnDestory()
    {
        TickManager.RemoveTick(this);
    }

    public void Tick()
    {
        Camera cam = BillboardCamera.CurrentCamera;
        if (cam != null)
        {
            Transform camT = cam.transform;
            // Looking along the camera's forward axis with the camera's up vector copies the
            // camera's rotation, so billboards stay parallel to the view.
            _transform.LookAt(_transform.position + camT.rotation * Vector3.forward, camT.rotation * Vector3.up);
        }
    }
}
