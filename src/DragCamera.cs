/*
 * Lets touch input pan a camera rig over a ground plane, pinch-zoom its child camera, and drag
 * marked objects across the floor. Update reads touches and routes each press through OnDown into
 * either an object drag (OnDraging) or a camera drag (OnDragCamera), and then through OnUp and
 * OnUpEnd on release. During a camera drag, per-frame ground motion is stored in a four-slot ring
 * buffer. OnUpEnd turns that buffer into a fling speed, which OnUpdate decays in LateUpdate.
 * Position changes are clamped to clipRange and reported through DealMoveEvent to the UGUIEvent
 * handlers and the onCameraMove callback.
 */
using UnityEngine.UI;
using UnityEngine;

using System.Collections.Generic;
using System;
using UnityEngine.EventSystems;

/// <summary>
/// 可以拖动Camera和拖动Camera注视的物体。
/// </summary>
/// 
[SLua.CustomLuaClassAttribute]
public class DragCamera : MonoBehaviour
{

    //摄像机
    public Camera dragCamera;
    /// <summary>
    /// Not read or written anywhere in this class.
    /// </summary>
    public GameObject targetGo;
    /// <summary>
    /// 拖拉结束时最大速度
    /// </summary>
    [Tooltip("拖拉结束时最大速度")]
    public float maxSpeed = 50.0f;
    /// <summary>
    /// 拖拉结束时缓动加速度
    /// </summary>
    [Tooltip("拖拉结束时缓动加速度")]
    public float acceleration = 50.0f;
    /// <summary>
    /// Camera允许的缩放范围系数,x是最小距离,y是最大距离
    /// </summary>
    [Tooltip("Camera允许的缩放范围系数,x是最小距离,y是最大距离")]
    public Vector2 scaleRange = new Vector2(0.8f, 1.2f);

    /// <summary>
    /// 当前缩放
    /// </summary>
    public float currentScale = 1.0f;
    /// <summary>
    /// 手势使用时按照斜边计算移动多大到达缩放最大值
    /// </summary>
    [Tooltip("手势使用时按照斜边计算移动多大到达缩放最大值")]
    [Range(0, 2.0f)]
    public float touchMaxLevel = 2.0f;
    /// <summary>
    /// 允许缩放
    /// </summary>
    [Tooltip("允许缩放")]
    public bool scaleEnable = true;
    /// <summary>
    /// 对于需要拖动的地方,使用什么地板高度来确定
    /// </summary>
    [Tooltip("地板世界高度")]
    public float groudHeight = 0.0f;
    /// <summary>
    /// 可拖拉的世界范围
    /// </summary>
    [Tooltip("可拖拉的世界范围")]
    public Rect clipRange;
    /// <summary>
    /// 禁止拖拉
    /// </summary>
    [Tooltip("禁止拖拉")]
    public bool locked;
    /// <summary>
    /// 允许放大后世界范围跟着放大
    /// </summary>
    [Tooltip("允许放大后世界范围跟着放大")]
    public bool clipRangeFollowScale;
    /// <summary>
    /// 可拖拉的世界范围 - 最远
    /// </summary>
    [Tooltip("可拖拉的世界范围 - 最远")]
    public Rect farClipRange;
    /// <summary>
    /// 可拖拉的世界范围 - 最近
    /// </summary>
    [Tooltip("可拖拉的世界范围 - 最近")]
    public Rect nearClipRange;

    /// <summary>
    /// 当拖动物体时候影响的GameObject层级
    /// </summary>
    [Tooltip("当拖动物体时候影响的GameObject层级")]
    public LayerMask dragLayerMask;

    /// <summary>
    /// 当拖动物体时候可以依附的地板层
    /// </summary>
    [Tooltip("当拖动物体时候可以依附的地板层")]
    public LayerMask floorLayerMask;
    /// <summary>
    /// 拖动时候 忽略的UI layer
    /// </summary>
    [Tooltip("拖动时候 忽略的UI layer")]
    public LayerMask ignoreOverUILayer;

    /// <summary>
    /// 拖动镜头时候回调
    /// </summary>
    public Action<Vector2> onCameraMove;

    /// <summary>
    /// 镜头缩放回调
    /// </summary>
    public Action<float> onCameraScale;

    /// <summary>
    /// Set by DealMoveEvent to the latest move delta: the drag's total ground offset while
    /// dragging, the per-frame fling step while easing, or zero when motion ends.
    /// </summary>
    [HideInInspector]
    public Vector3 dragDelta;

    //结束滑动后的currentSpeed
    private float currentSpeed = 0.0f;

    //记录按下地板时坐标
    private Vector3 prevWorldPos;
    /// <summary>
    /// Ground point under the finger at press time. Each drag frame measures against this fixed
    /// point, not against the previous frame, so small per-frame errors do not accumulate.
    /// </summary>
    private Vector3 startDownWorldPos;
    /// <summary>
    /// Rig position at press time. OnDragCamera restores it before each raycast.
    /// </summary>
    private Vector3 rootStartWorldPos;

    //记录moving期间几帧的totalMoveDistanceInFrame变量
    private Vector3[] totalMoveDistanceInFrame = new Vector3[4] { 
    	Vector3.zero,
    	Vector3.zero,
    	Vector3.zero,
    	Vector3.zero    	
    }; //最多4帧的移动距离
    //记录moving期间几帧的totalMoveTimeInFrame变量
    private float[] totalMoveTimeInFrame = new float[4]
    {
    0,0,0,0
    };

    /// <summary>
    /// Next slot to write in the two ring buffers above. It wraps modulo 4 and is reset to 0 on
    /// each camera-drag press.
    /// </summary>
    private int moveCacheIndex = 0;
    /// <summary>
    /// Camera orthographic size, or the length of its local offset from the rig, captured in Awake.
    /// Every scale multiplies this base value.
    /// </summary>
    [HideInInspector]
    public float cameraDistanceAtInit;

    //记录Camera方向
    private Vector3 cameraTowards;
    //滑动方向
    private Vector3 currentDir = Vector3.zero;

    //记录touch触摸镜头的开始触摸的位置距离

    private float touchStartDistance = -1;
    /// <summary>
    /// Scale at the moment a second finger lands; a pinch is applied relative to this value.
    /// </summary>
    private float touchStartScale = -1;

    //是否正在滑动
    private bool isTouchingMoving = false;

    /// <summary>
    /// fingerId of the touch that owns the current press, or -1 when no single-finger press is
    /// being tracked.
    /// </summary>
    private int touchIDUsing = -1;
    /// <summary>
    /// Screen position where the tracked touch began. Move and release deltas are measured from
    /// here, not from the previous frame.
    /// </summary>
    private Vector2 lastInputPosition = Vector2.up;//上次鼠标位置

    /// <summary>
    /// Optional UI slider kept in sync with the zoom; bound through SetSlider.
    /// </summary>
    private Slider slider;

    /// <summary>
    /// Chosen in OnDown and reset to None in OnUpEnd; it decides which drag handler Update calls on
    /// touch moves.
    /// </summary>
    private DragType dragType;

    /// <summary>
    /// The object being dragged while dragType is DragObject, otherwise null.
    /// </summary>
    private DragObject dragObject;

    


    /// <summary>
    /// Cancels any fling. It zeroes the speed, the distance samples and the direction, then runs
    /// OnUpEnd so the drag state is cleared as on a release.
    /// </summary>
    public void StopEase()
    {
        // Zeroed first, so that OnUpEnd computes its speed from the cleared samples and OnUpdate
        // stops easing.
        currentSpeed = 0.0f;
        for (int i = 0; i < totalMoveDistanceInFrame.Length; i++)
        {
            totalMoveDistanceInFrame[i] = Vector3.zero;
        }
        currentDir = Vector3.zero;
        OnUpEnd();
    }

    /// <summary>
    /// Casts a ray from pos along the camera's forward direction and moves the rig to the point at
    /// distance pos.y minus the camera's local height.
    /// </summary>
    public void RayTo(Vector3 pos)
    {
        Ray ray = new Ray(pos, dragCamera.transform.forward); 
        Vector3 v = ray.GetPoint(pos.y - dragCamera.transform.localPosition.y);
        MoveTo(v);
    }


    /// <summary>
    /// Places the rig at pos, keeping its current height, clamping x and z into clipRange, and
    /// stopping any fling. The Rect's y axis maps to world z. For example, with xMax 20, a target x
    /// of 25 becomes 20.
    /// </summary>
    public void MoveTo(Vector3 pos)
    {
        pos.y = transform.localPosition.y;

        if (pos.x < clipRange.xMin)
        {
            pos.x = clipRange.xMin;
        }else if (pos.x > clipRange.xMax)
        {
            pos.x = clipRange.xMax;
        }

        if (pos.z < clipRange.yMin)
        {
            pos.z = clipRange.yMin;
        }else if (pos.z > clipRange.yMax)
        {
            pos.z = clipRange.yMax;
        }


        transform.localPosition = pos;
        currentSpeed = 0;
        // Reports the final clamped position, not the requested one.
        Hugula.UGUIExtend.UGUIEvent.onCustomerHandle(this, pos);
    }

    /// <summary>
    /// Rig position at the last onDragHandle report. DealMoveEvent compares against it to fire only
    /// when the whole-unit x or z cell changes.
    /// </summary>
    private Vector3 lastCameraPos;
    /// <summary>
    /// Last floor point reported for a dragged object. It uses the same cell-change check, with
    /// Floor.
    /// </summary>
    private Vector3 lastDragGameObjectPos;
    /// <summary>
    /// 缩放镜头
    /// </summary>
    /// <param name="from">起始比例</param>
    /// <param name="to">终止比例</param>
    /// <param name="time">缩放时间</param>
    /// <returns></returns>
    public LTDescr CameraScaleTo(float from, float to, float time)
    {
        // Drives ScaleCameraDistance each tween step. Intermediate values are clamped there, so
        // tweening beyond scaleRange stays at the limit.
        return LeanTween.value(dragCamera.gameObject, (float val) =>
        {
            ScaleCameraDistance(val);

        }, from, to, time);
    }


    /// <summary>
    /// 移动镜头
    /// </summary>
    /// <param name="to">终止位置</param>
    /// <param name="time">移动时间</param>
    /// <param name="max_dis">最小移动距离</param>
    public LTDescr CameraScollTo(Vector3 to, float time, float max_dis)
    {
        // The target keeps the rig's height so the tween moves it only horizontally.
        to.y = transform.localPosition.y;
        Vector3 from = transform.localPosition;
        float dis = Vector3.Distance(from, to);
        // Returns null, with no tween started, when the move is shorter than max_dis; callers must
        // handle a null LTDescr.
        if ( dis< max_dis) return null;

        return LeanTween.value(this.gameObject, (float t) => {

            if (gameObject != null) {
                // The tween sets the position directly, without clipRange clamping or move events.
                transform.localPosition = Vector3.Lerp(from, to, t);
            }


        }, 0, 1, time);

    }


    /// <summary>
    /// Replaces the pan bounds. When clipRangeFollowScale is set, the next ScaleCameraDistance call
    /// overwrites them again from nearClipRange and farClipRange.
    /// </summary>
    public void SetSize(Rect clip)
    {
        clipRange = clip;
    }

    /// <summary>
    /// Must run before OnEnable and Start, which rely on dragCamera and cameraDistanceAtInit set
    /// here.
    /// </summary>
    void Awake()
    {

        if (dragCamera == null) {
            dragCamera = GetComponentInChildren<Camera>();
        }

        // Reused for every UI hit test, so IsPointOverUIObject allocates nothing per touch.
        pointTest = new PointerEventData(EventSystem.current);
        overList = new List<RaycastResult>();

        if (dragCamera.orthographic)
        {
            cameraDistanceAtInit = dragCamera.orthographicSize;
        }
        else
        {
            cameraDistanceAtInit = dragCamera.transform.localPosition.magnitude;
        }

        // Converts the inspector fraction into pixels of screen diagonal, once per Awake. For
        // example, on 1920x1080 the diagonal is about 2203 px, so 2.0 becomes about 4406 px.
        touchMaxLevel *= new Vector2(Screen.width, Screen.height).magnitude;

        // Zoom moves the camera along this fixed unit direction from the rig.
        cameraTowards = dragCamera.transform.localPosition.normalized;

    }

    void OnEnable()
    {
        currentSpeed = 0.0f;
        // Reapplies the stored scale each time the component is enabled, so the camera position,
        // clip range and slider match currentScale.
        ScaleCameraDistance(currentScale);
    }

    void Start()
    {
        dragCamera.depthTextureMode = DepthTextureMode.None;
        // Starting point for DealMoveEvent's cell-change check.
        lastCameraPos = transform.localPosition;
    }

    void Update()
    {
        Vector2 delta = Vector3.zero;
        Vector2 pos;

        int touchCount = Input.touchCount;
		// 双指缩放
        if (touchCount == 2 && scaleEnable && !locked)
        {
            Touch t1 = Input.GetTouch(0);
            Touch t2 = Input.GetTouch(1);
            // A second finger landing restarts the pinch baseline from the current finger distance
            // and scale.
            if (t1.phase == TouchPhase.Began || t2.phase == TouchPhase.Began)
            {
                touch1last = t1.position;
                touch2last = t2.position;
                touchStartDistance = Vector2.Distance(touch1last, touch2last);
                touchStartScale = currentScale;
            }
            if (t1.phase == TouchPhase.Moved || t2.phase == TouchPhase.Moved)
            {
                touch1last = t1.position;
                touch2last = t2.position;
                float curDistance = Vector2.Distance(touch1last, touch2last);
                float dif = (touchStartDistance - curDistance);

                // With touchMaxLevel about 4406 px and the fingers 440 px closer than at the
                // start, level is about 0.1. With scaleRange 0.8 to 1.2, the scale then rises by
                // 0.04, which moves the camera farther away. Spreading the fingers gives a
                // negative level, which zooms in.
                float level = dif / touchMaxLevel;

                ScaleCameraDistance(touchStartScale + (scaleRange.y - scaleRange.x) * level);

            }

            if (t1.phase == TouchPhase.Ended || t2.phase == TouchPhase.Ended)
            {
                Hugula.UGUIExtend.UGUIEvent.onPressHandle(this.gameObject, false);
            }

            // A pinch drops any single-finger tracking, so lifting back to one finger does not
            // continue the old drag.
            touchIDUsing = -1;
        }
		// 单击移动
		else if(touchCount > 0)
        {
            // First pass: any touch that begins outside the UI becomes the tracked touch. If
            // several begin in the same frame, the last one wins.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.touches[i];
                pos = touch.position;
                if (touch.phase == TouchPhase.Began)
                {
                    lastInputPosition = pos;
                    // Passes the index in the touches list to IsOverCanvas, which reads
                    // Input.GetTouch at that index.
                    if (!IsOverCanvas(i))
                    {
                        touchIDUsing = touch.fingerId;

                        cameraRay = dragCamera.ScreenPointToRay(pos);
                        OnDown(pos);
                    }
                }
            }

            // Second pass: handles only the tracked finger, then stops at the break.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.touches[i];
                pos = touch.position;
                if (touch.fingerId == touchIDUsing)
                {

                    cameraRay = dragCamera.ScreenPointToRay(pos);
                   
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        // A release still runs OnUp and OnUpEnd, so a tap produces a click and a
                        // camera drag produces a fling.
                        delta = pos - lastInputPosition;
                        OnUp(pos);
                        OnUpEnd();
                        touchIDUsing = -1;
                        isTouchingMoving = false;
                    }
                    else if (touch.phase == TouchPhase.Moved)
                    {
                        // The delta is measured from the touch's start position; the drag handlers
                        // work from their own stored start points.
                        delta = pos - lastInputPosition;
                        if (dragType == DragType.DragObject)
                        {
                            OnDraging(delta);
                        }
                        else if (dragType == DragType.DragCamera)
                        {
                            OnDragCamera(delta, pos);
                        }
                        isTouchingMoving = true;
                    }
                    break;
                }
            }
        }
    }

    void LateUpdate()
    {
        // Runs after Update, so fling motion set up by a release in this frame's Update starts
        // easing in the same frame.
        OnUpdate();
    }


    void OnDestroy()
    {
        onCameraMove = null;
        onCameraScale = null;
    }

    /// <summary>
    /// Clamps the scale, applies it as orthographic size or camera distance, notifies listeners,
    /// and can resize and re-clamp the pan bounds. On every path it returns true, including when
    /// there is no camera.
    /// </summary>
    public bool ScaleCameraDistance(float scale)
    {

        if (dragCamera == null)
        {
            return true;
        }

        // True when the request does not zoom in. Only then is the rig pushed back inside the clip
        // range.
        bool scal_max = scale >= currentScale;

        currentScale = scale;
        currentScale = Mathf.Clamp(currentScale, scaleRange.x, scaleRange.y);

        if (dragCamera.orthographic)
        {
            dragCamera.orthographicSize = cameraDistanceAtInit * currentScale;
        }
        else
        {
            dragCamera.transform.localPosition = this.cameraTowards * cameraDistanceAtInit * currentScale;
        }

        if (onCameraScale != null)
        {
            // Sends the scale normalized to 0..1 across scaleRange; for example, 1.0 in 0.8..1.2
            // gives 0.5.
            onCameraScale(((currentScale - scaleRange.x) / (scaleRange.y - scaleRange.x)));
        }

        if (clipRangeFollowScale)
        {
            // InverseLerp clamps, so the raw request gives the same 0..1 factor as the clamped
            // scale at the limits.
            float _scale = Mathf.InverseLerp(this.scaleRange.x, this.scaleRange.y, scale);

            var range_w = Mathf.Lerp(nearClipRange.width, farClipRange.width, _scale);
            var range_h = Mathf.Lerp(nearClipRange.height, farClipRange.height, _scale);

            // Keeps the interpolated rect centered on farClipRange. For example, with far width 20
            // and near width 10 at factor 0.5, the width is 15 and x becomes far.x plus 2.5.
            clipRange.x = farClipRange.x - (range_w - farClipRange.width) / 2;
            clipRange.y = farClipRange.y - (range_h - farClipRange.height) / 2;

            this.clipRange.width = range_w;
            this.clipRange.height = range_h;

            if (scal_max)
            {
                transform.localPosition += JudgeEdge();
            }

        }


        if (slider != null)
        {
            // Gets the requested value rather than the clamped currentScale; the slider's own min
            // and max limit it.
            slider.value = scale;
        }

        return true;
    }

    /// <summary>
    /// Ground point under a screen position, taken from T2MMath.GetPlaneCrossPoint at groudHeight.
    /// Floor colliders are ignored here, so camera panning uses a flat reference plane.
    /// </summary>
    private Vector3 GetCameraRayPointOfPlane(Vector3 screenPos)
    {
        Ray r = dragCamera.ScreenPointToRay(screenPos);
        return T2MMath.GetPlaneCrossPoint(r,this.groudHeight);
    }

    private void OnDown(Vector2 pos)
    {
        // RayCast returns the rig itself when nothing is hit, so pressed is never null here. An
        // empty-space press therefore takes the camera-drag branch.
        pressed = RayCast();
        pressedPosition = pos;
        if (pressed != null)
        {
            DragObject dobj = pressed.GetComponent<DragObject>();
            // An object with a DragObject whose canDrag is false is treated like empty space and
            // pans the camera instead.
            if (dobj != null && dobj.canDrag)
            {
                dragObject = dobj;
                dragType = DragType.DragObject;
                lastDragGameObjectPos = pressed.transform.localPosition;
            }
            else
            {
                // Clears the fling history so a new drag does not inherit speed samples from the
                // previous one.
                moveCacheIndex = 0;
                currentSpeed = 0.0f;
                for (int i = 0; i < totalMoveDistanceInFrame.Length; i++)
                {
                    totalMoveDistanceInFrame[i] = Vector3.zero;
                    totalMoveTimeInFrame[i] = 0;
                }
                startDownWorldPos = GetCameraRayPointOfPlane(pos);
                prevWorldPos = startDownWorldPos;
                rootStartWorldPos = transform.localPosition;
                dragObject = null;
                dragType = DragType.DragCamera;
                isMoving = true;
            }
            Hugula.UGUIExtend.UGUIEvent.onPressHandle(this.pressed, true);
        }
        isDowning = true;

    }

    /// <summary>
    /// Moves the dragged object to the floor point under the finger plus the horizontal part of its
    /// offset. It keeps the object inside clipRange and reports only when the object enters a new
    /// whole-unit cell.
    /// </summary>
    private void OnDraging(Vector2 delta)
    {
        if (dragObject != null && !locked)
        {
            bool success = false;//是否射中

            // Uses cameraRay, which Update refreshed for this touch before calling here.
            Vector3 screenPoint = GetRayFloorPoint(out success);
            
            var v3 = dragObject.offset;
            v3.y = 0.0f;
            var pos = screenPoint + v3;

            // Shifts the object back inside clipRange before its height is chosen.
            pos += JudgeEdgeGap(pos);
            if (success)
            {
                pos.y += v3.y;
            } else
            {
                 // Without a floor hit, the height comes from WorldMap at the clamped position.
                 pos.y = WorldMap.GetHeightAt(pos) + v3.y;
            }
           
                       
            dragObject.transform.localPosition = pos;

            // Floor, rather than a cast, makes negative coordinates fall into the cell below; for
            // example, -0.5 is cell -1.
            int x = (int)Mathf.Floor(lastDragGameObjectPos.x);
            int z = (int)Mathf.Floor(lastDragGameObjectPos.z); ;
            int nx = (int)Mathf.Floor(screenPoint.x);
            int nz = (int)Mathf.Floor(screenPoint.z); ;

            if (x != nx || nz != z)
            {
                Hugula.UGUIExtend.UGUIEvent.onDragHandle(this.dragObject, screenPoint);
                lastDragGameObjectPos = screenPoint;
            }
        }
    }

    /// <summary>
    /// Pans the rig so the ground point grabbed at press time stays under the finger. It also
    /// records a velocity sample for the fling.
    /// </summary>
    private void OnDragCamera(Vector2 delta, Vector3 pos)
    {
        if (!locked)
        {


            // The rig is restored first so the screen ray is cast from the press-time camera pose.
            // Casting from the already-moved pose would feed back into the offset.
            transform.localPosition = rootStartWorldPos;

            Vector3 newWorldPos = GetCameraRayPointOfPlane(pos);

            Vector3 worldDif = newWorldPos - startDownWorldPos;
            transform.localPosition = rootStartWorldPos - worldDif;

            // JudgeEdge clamps the rig and returns its correction, which is folded into this
            // velocity sample.
            newWorldPos += JudgeEdge();


            // Stores this frame's ground motion and frame time in the ring buffer. After four
            // frames the oldest sample is overwritten.
            totalMoveDistanceInFrame[moveCacheIndex] = newWorldPos - prevWorldPos;
            totalMoveTimeInFrame[moveCacheIndex] = Time.deltaTime;
            moveCacheIndex++;
            moveCacheIndex %= totalMoveDistanceInFrame.Length;
            prevWorldPos = newWorldPos;

            
            // Reports the total ground offset since the press, not this frame's step.
            Vector2 moveDelta = TMathf.V3t2(worldDif);
            DealMoveEvent(ref moveDelta);
        }
    }

    private float upDownSqrMagnitude = 0;
    /// <summary>
    /// Fires a click when the release hits the pressed object within about 12.6 px of the press
    /// point (squared limit 160). It fires a drop when the pressed object is not the rig itself.
    /// </summary>
    private void OnUp(Vector2 pos)
    {
        pressedUp = RayCast();
        // Squared screen distance between press and release, compared with the squared limit so no
        // square root is needed.
        upDownSqrMagnitude = (pressedPosition - pos).sqrMagnitude;
        if (pressedUp != null && pressedUp == pressed){
            if (upDownSqrMagnitude <= clickDistanceFaultbitSquare)
            {
                bool success = false;//是否射中
                Vector3 pos3 = GetRayFloorPoint (out success);
                Hugula.UGUIExtend.UGUIEvent.onClickHandle(pressedUp, pos3);
                // A click resets dragType to None, so the following OnUpEnd starts no fling.
                dragType = DragType.None;
            }

            if (pressedUp == pressed && pressedUp != this.gameObject)//如果是drop相同的 
            {
                Hugula.UGUIExtend.UGUIEvent.onDropHandle(pressedUp, true);
            }
        }

        if (pressedUp)
        {
            Hugula.UGUIExtend.UGUIEvent.onPressHandle(pressedUp, false);
        }

        pressed = null;
    }

    private bool isMoving = false;

    /// <summary>
    /// Ends any press. After a camera drag it converts the buffered samples into a fling speed and
    /// direction for OnUpdate. For example, samples summing to 0.4 units over 0.064 s give 6.25
    /// units/s, capped at maxSpeed.
    /// </summary>
    private void OnUpEnd()
    {
        if (dragType == DragType.DragCamera && !locked)
        {
            Vector3 doneDelta = Vector3.zero;
            float totalTime = 0;
            for (int i = 0; i < totalMoveDistanceInFrame.Length; i++)
            {
                doneDelta += totalMoveDistanceInFrame[i];
                totalTime += totalMoveTimeInFrame[i];
            }
            currentSpeed = doneDelta.magnitude / totalTime;

            currentSpeed = Mathf.Min(maxSpeed, currentSpeed);
            // Negated because the grabbed ground point moves opposite to the rig, so the rig keeps
            // moving the way it was being dragged.
            currentDir = -doneDelta.normalized;

            isMoving = false;
            // Reported with isMoving false, so DealMoveEvent raises a drop for the rig before the
            // fling state is set.
            Vector2 noMove = Vector2.zero;
            DealMoveEvent(ref noMove);
            if (currentSpeed <= 0)
                isMoving = false;
            else
                isMoving = true;
        }
        dragObject = null;
        isDowning = false;
        dragType = DragType.None;
    }

    //缓动移动
    private void OnUpdate()
    {
        //缓动
        if (currentSpeed > 0)
        {
            // Linear deceleration; with acceleration 50, a speed of 6.25 reaches zero in about
            // 0.125 s.
            currentSpeed -= acceleration * Time.deltaTime;
            // Above 10 the fling counts as moving. On the first frame at or below 10 after that,
            // isMoving is false for one frame, which makes DealMoveEvent raise a drop. Later
            // frames set it back to true.
            if (currentSpeed > 10f)
            {
                tweenMovingFlag = true;
                isMoving = true;
            }
            else if (tweenMovingFlag)
            {
                tweenMovingFlag = false;
                isMoving = false;
            }
            else
            {
                isMoving = true;
            }

            if (currentSpeed <= 0)
            {
                // The final frame reports zero motion with isMoving false, so listeners get a drop
                // at the resting position.
                isMoving = false;
                Vector2 noMove = Vector2.zero;
                DealMoveEvent(ref noMove);
                return;
            }
            Vector3 delta = currentSpeed * currentDir * Time.deltaTime;
            transform.localPosition += delta;
            // Pushes the rig back inside clipRange after the step. The reported delta is still the
            // unclamped step.
            JudgeEdge();
            Vector2 moveDelta = TMathf.V3t2(delta);
            DealMoveEvent(ref moveDelta);
        }
    }

    /// <summary>
    /// 确保边缘
    /// </summary>
    private Vector3 JudgeEdge()
    {
        // Moves the rig back inside clipRange and returns the correction that was applied, or zero
        // when it was already inside.
        Vector3 d = JudgeEdgeGap(transform.localPosition);
        transform.localPosition += d;
        return d;
    }
    /// <summary>
    /// 判断边缘空缺大小
    /// </summary>
    /// <param name="v"></param>
    /// <returns></returns>
    private Vector3 JudgeEdgeGap(Vector3 v)
    {
        // Returns the x/z offset that brings v into clipRange; y is always zero. For example, x 22
        // with xMax 20 gives gap.x -2.
        Vector3 gap = Vector3.zero;

        //clipRange

        if (v.x < clipRange.xMin)
        {
            gap.x = clipRange.xMin - v.x;
        }
        else if (v.x > clipRange.xMax)
        {
            gap.x = clipRange.xMax - v.x;
        }

        if (v.z < clipRange.yMin)
        {
            gap.z = clipRange.yMin - v.z;
        }
        else if (v.z > clipRange.yMax)
        {
            gap.z = clipRange.yMax - v.z;
        }
        return gap;
    }

    /// <summary>
    /// 处理各回调
    /// </summary>
    /// <param name="delta"></param>
    private void DealMoveEvent(ref Vector2 delta)
    {
        // Fires onDragHandle only when the rig's truncated x or z changes, so continuous motion
        // reports once per whole unit.
        Vector3 pos = transform.localPosition;
        // The int cast truncates toward zero, so cells near the origin are wider than elsewhere;
        // -0.9 and 0.9 both become 0.
        int x = (int)lastCameraPos.x;
        int z = (int)lastCameraPos.z;
        int nx = (int)pos.x;
        int nz = (int)pos.z;

        dragDelta = delta;
        if (x != nx || nz != z)
        {
            Hugula.UGUIExtend.UGUIEvent.onDragHandle(this, TMathf.V3t2(pos));
            lastCameraPos = pos;

        }

        // A drop is raised on every call made while the rig is not moving, including calls from
        // OnUpEnd and the end of a fling.
        if (!isMoving)
        {
            Hugula.UGUIExtend.UGUIEvent.onDropHandle(this, TMathf.V3t2(pos));
        }

        if (onCameraMove != null)
        {
            onCameraMove(delta);
        }

    }

    /// <summary>
    /// 检测鼠标下面是否是UI
    /// </summary>
    /// <returns></returns>
    public bool IsOverCanvas(int touchIndex = 0)
    {
        // Returns true only for a touch at this index that began this frame over a UI element that
        // is not ignored. Touches in other phases always return false.
        int touchCount = Input.touchCount;
        if (touchCount > touchIndex)
        {
            bool isOverUI = false;
            Touch touch = Input.GetTouch(touchIndex);
            if (touch.phase == TouchPhase.Began)
            {
                isOverUI = IsPointOverUIObject(touch.position);
                if (isOverUI)
                    return isOverUI;
            }
        }
        return false;
    }
    private PointerEventData pointTest;
    private List<RaycastResult> overList;
    /// <summary>
    /// Hits on layers whose bit is set in ignoreOverUILayer are skipped. For example, a hit on
    /// layer 5 is ignored when bit 5 is in the mask.
    /// </summary>
    private bool IsPointOverUIObject(Vector2 screen)
    {
        bool isOut = false;
        pointTest.position = screen;
        overList.Clear();
        if (EventSystem.current != null)
        {
            EventSystem.current.RaycastAll(pointTest, overList);
            int i;
            for (i = 0; i < overList.Count; i++)
            {
                int layer = overList[i].gameObject.layer;
                // Shifts the mask right by the layer number and tests the low bit, which is that
                // layer's bit.
                if (((ignoreOverUILayer >> layer) & 1) == 0)
                    return true;
            }
        }
        return isOut;
    }

    /// <summary>
    /// Finds the object under cameraRay within rayLength, or returns the rig's own GameObject when
    /// nothing is hit.
    /// </summary>
    private GameObject RayCast()
    {
        RaycastHit hitObject;
        // A mask of 0 or below, including Nothing and Everything, casts against all layers.
        if (dragLayerMask <= 0 &&
            Physics.Raycast(cameraRay, out hitObject, rayLength))
        {
            return hitObject.transform.gameObject;
        }
        else if (dragLayerMask > 0 &&
            Physics.Raycast(cameraRay, out hitObject, rayLength, dragLayerMask))
        {
            return hitObject.transform.gameObject; ;
        }
        return this.gameObject;
    }

    /// <summary>
    /// Unhooks the bound slider so it no longer drives the zoom; it is safe to call with no slider
    /// bound.
    /// </summary>
    public void ClearSlider()
    {
        if (slider != null)
            slider.onValueChanged.RemoveListener(OnSliderValueChanged);
        slider = null;
    }
    /// <summary>
    /// 绑定缩放比例
    /// </summary>
    /// <param name="slider"></param>
    public void SetSlider(Slider slider)
    {
        // The same slider is not bound twice, so the listener is not added twice. A slider bound
        // before is unbound first, so it stops scaling the camera.
        if (slider == this.slider)
            return;

        ClearSlider();
        this.slider = slider;
        // The slider range is fixed to scaleRange when it is bound; later changes to scaleRange do
        // not reach it.
        slider.minValue = scaleRange.x;
        slider.maxValue = scaleRange.y;

        slider.onValueChanged.AddListener(OnSliderValueChanged);

        // Pushes the current scale into the new slider, since ScaleCameraDistance writes
        // slider.value.
        ScaleCameraDistance(currentScale);
    }

    void OnSliderValueChanged(float value)
    {
        ScaleCameraDistance(value);
    }

    /// <summary>
    /// Returns where cameraRay meets a floor-layer collider, with isfloor true. If there is no such
    /// hit within rayLength, it returns the point from the ground plane at groudHeight, with
    /// isfloor false.
    /// </summary>
    private Vector3 GetRayFloorPoint(out bool isfloor)
    {
        RaycastHit hitObject;
        Vector3 pos3 = Vector3.zero;
        isfloor = false;
        if (Physics.Raycast(this.cameraRay, out hitObject, rayLength, this.floorLayerMask))
        {
            pos3 = hitObject.point;
            isfloor = true;
        }
        else
        {
            pos3 = T2MMath.GetPlaneCrossPoint(this.cameraRay, this.groudHeight);
        }

        return pos3;
    }

    /// <summary>
    /// 运镜
    /// </summary>
    public void MoveToTarget(Vector3 pos, float t, float h, float s)
    {
        // Walks back from the target along the reverse view direction to height h, so the target
        // ends up in view. The rig keeps its own world height.
        Vector3 dir = this.dragCamera.transform.forward * -1;

        pos = T2MMath.GetPlaneCrossPoint(new Ray(pos, dir), h);
        pos.y = base.transform.position.y;

        Transform tParent = base.transform.parent;

        // Converted to the parent's space because MoveTo sets localPosition. The rig must have a
        // parent.
        pos = tParent.InverseTransformPoint(pos);

        // Durations under 0.01 s jump at once instead of tweening.
        if (t < .01f)
        {

            ScaleCameraDistance(s);
            MoveTo(pos);
        }
        else
        {
            //拿父层次坐标
            Vector3 fromPos = base.transform.position;
            fromPos = tParent.InverseTransformPoint(fromPos);
            Vector3 diffPos = pos - fromPos;

            float fromScale = currentScale;
            float diffScale = s - currentScale;

            // Scale and position share one 0..1 tween. Each step goes through MoveTo, so every
            // frame is clamped and reported.
            LeanTween.value(0, 1, t).setOnUpdate((float v) =>
            {
                ScaleCameraDistance(fromScale + v * diffScale);
                MoveTo(fromPos + v * diffPos);
            });

        }
    }


    //==========拖拉类型============
    /// <summary>
    /// none 无动作,DraggingObject是拖动Object,DraggingCamera是拖动camera
    /// </summary>
    private enum DragType
    {
        /// <summary>
        /// No press, or a press that ended in a click.
        /// </summary>
        None,
        DragObject,
        DragCamera
    }

    /// <summary>
    /// Set from the tracked touch in Update; RayCast and GetRayFloorPoint both read it.
    /// </summary>
    private Ray cameraRay; //拖动时候的屏幕点击Ray
    private GameObject pressed, pressedUp; //拖动按下,抬起物体
    private bool isDowning = false;
    private Vector2 pressedPosition;                        //touch 按下屏幕的二维坐标。
    private Vector2 touch1last = new Vector2();      //移动中的touchs数值
    private Vector2 touch2last = new Vector2();
    private float rayLength = 500.0f; //射线长度
    /// <summary>
    /// Squared pixel distance, so the click tolerance is about 12.6 px.
    /// </summary>
    private float clickDistanceFaultbitSquare = 160; //点击偏差 

    /// <summary>
    /// Set while the fling speed is above 10; it lets OnUpdate mark the single frame when the speed
    /// first drops to 10 or below.
    /// </summary>
    private bool tweenMovingFlag = false;
}
