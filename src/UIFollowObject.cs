/*
 * Keeps a UI element over a world object each frame. Update maps the target position plus offset
 * into the space of the root canvas found at Start. For a camera-space canvas it goes through the
 * follow camera and the UI camera, for a world-space canvas it uses the point directly, and
 * otherwise it takes a screen point. It can then keep chosen axes, clamp the element inside the
 * screen, scale it by camera distance, and hide itself when the target is inactive.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]//lua中调用的类

public class UIFollowObject : MonoBehaviour
{
    public Transform _target;
    public bool x = true;
    public bool z;
    public bool y = true;

    /// <summary>
    /// 是否必须设置在屏幕以内
    /// </summary>
    public bool isInScreen = false;
    public Vector3 offset;

    [Tooltip("用在大地图上的物体跟随镜头scale")]
    /// <summary>
    /// UI是否跟随镜头拉伸而缩放
    /// </summary>
    public bool isWithScale = false;

    public Camera followCamera;


    private RectTransform rectT;

    private bool scaleFactor;


    private Vector3 localScale;

    public float defaultScaleDistance = 1f;

    public float scaleDelta = 1.0f;

    private Canvas rootCanvas;
    private RenderMode renderMode;
    private Camera uiCamera;

    void Start()
    {
        rectT = GetComponent<RectTransform>();
        FindCanvas();

    }



    void Update()
    {
        // The follow camera is read from BillboardCamera every frame, replacing any value set in
        // the inspector.
        followCamera = BillboardCamera.CurrentCamera;
        if (null != _target)
        {
            Vector3 pos = transform.position;
            Vector3 tempP = Vector3.zero;
            if (renderMode == RenderMode.ScreenSpaceCamera && uiCamera != null && null != followCamera)
            {
                // Viewport coordinates are shared by both cameras, so the point is carried from
                // the scene camera into the UI camera's world space.
                Vector3 v = followCamera.WorldToViewportPoint(_target.position + offset);
                tempP = uiCamera.ViewportToWorldPoint(v);
            }
            else if (renderMode == RenderMode.WorldSpace) //world
            {
                tempP = _target.position + offset;
            }
            else if (null != followCamera)
            {
                tempP = followCamera.WorldToScreenPoint(_target.position + offset);
            }
            else
            {
                return;
            }

            // An axis that is switched off keeps the element's current value.
            if (!x) tempP.x = pos.x;
            if (!y) tempP.y = pos.y;
            if (!z) tempP.z = pos.z;

            if (isInScreen == true && renderMode != RenderMode.WorldSpace) //限制必须在屏幕内
            {
                // Through the UI camera tempP is a world point, so it is clamped as its screen point.
                bool byUICamera = renderMode == RenderMode.ScreenSpaceCamera && uiCamera != null;
                if (byUICamera) tempP = uiCamera.WorldToScreenPoint(tempP);
                float tw = rectT.sizeDelta.x;
                float th = rectT.sizeDelta.y;
                // Half the rect size keeps the whole element on screen. Example: a 100 wide
                // element on a 1920 wide screen has x held between 50 and 1870.
                tempP.x = Mathf.Clamp(tempP.x, (tw / 2), (Screen.width - (tw / 2)));
                tempP.y = Mathf.Clamp(tempP.y, (th / 2), (Screen.height - (th / 2)));
                if (byUICamera) tempP = uiCamera.ScreenToWorldPoint(tempP);
            }

            transform.position = tempP;

            if (isWithScale && null != followCamera)
            {
                var currentdis = T2MMath.GetPlaneCrossDistance(new Ray(followCamera.transform.position, followCamera.transform.forward), 0);
                var scaleDis = currentdis - defaultScaleDistance;
                Vector3 temp_scalevec = Vector3.one;
                // Scale grows linearly with distance beyond defaultScaleDistance. Example:
                // distance 11, default 1 and delta 0.1 give a uniform scale of 2.
                temp_scalevec += Vector3.one * scaleDis * scaleDelta;
                transform.localScale = temp_scalevec;
            }


            if (!_target.gameObject.activeSelf)
            {
                // Once this object is inactive its Update stops, so this script cannot reactivate
                // it.
                this.gameObject.SetActive(_target.gameObject.activeSelf);
            }
        }
    }

    private void FindCanvas()
    {
        if (rootCanvas == null)
        {
            // Uses the first Canvas found under the hierarchy root. If none is found, renderMode
            // keeps its default of ScreenSpaceOverlay and the screen-point branch is used.
            rootCanvas = rectT.root.GetComponentInChildren<Canvas>();
            if (rootCanvas != null)
            {
                renderMode = rootCanvas.renderMode;
                if (renderMode == RenderMode.ScreenSpaceCamera)
                {
                    uiCamera = rootCanvas.worldCamera;
                }
            }
        }
    }

    #region get set

    public Transform target
    {
        get { return _target; }
        set
        {
            _target = value;
            // rectT is set only in Start, so before Start the new target is applied by the first
            // Update instead of at once.
            if (rectT != null)
            {
                Update();
            }
        }
    }

    #endregion
}
