/*
 * Turns touch input over this object into pan and pinch-zoom callbacks. One finger that began on
 * this object or a child calls onScrollMove on each frame it moves. On release it leaves an
 * inertia vector, which LateUpdate keeps applying with decay. Two fingers call onScrollScale from
 * the change in the distance between them. Speeds are divided by screenRatio so they stay alike
 * across resolutions, and clickEnable turns false once a touch counts as a drag or a pinch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SLua;

[CustomLuaClass]
public class ScaleScroll : MonoBehaviour
{
    public Action<Vector2> onScrollMove;            //滚动委托
    public Action<float> onScrollScale;			//缩放委托
    public Action<GameObject> onReapBtn;			//Reap按钮

    public bool clickEnable;
    public bool canMove;

    private Vector2 lastPos;
    private Vector2 lastStep;
    private Vector2 beginPos;
    private Vector2 inertiaVec;

    private bool isBeginOn;
    private PointerEventData pointEvent;
    private List<RaycastResult> overList;
    private float SCALE_FACTOR = 0.05f;//滚动缩放系数
    private float screenRatio;
    private float lastDis;


    private bool dragReap;

    void Awake () 
	{
	}

    void OnEnable()
    {
       
    }
    void OnDisable()
    {
        inertiaVec = Vector2.zero;
    }
	// Use this for initialization
	void Start () 
    {
        inertiaVec = Vector2.zero;
        canMove = true;
        clickEnable = true;
        lastDis = 0.0f;

        pointEvent = new PointerEventData(EventSystem.current);
        overList = new List<RaycastResult>();
        // Ratio of the screen diagonal to the 1334x750 diagonal; a 2668x1500 screen gives 2, which
        // halves the pan and zoom steps.
        screenRatio = new Vector2(Screen.width, Screen.height).magnitude / new Vector2(1334, 750).magnitude;  //1334*750为标准分辨率
        
    }

    /// <summary>
    /// Returns the first raycast hit named "reap_btn", or null when there is none.
    /// </summary>
    GameObject IsOnReap(Vector2 pos)
    {
        //这个不能这样写，你还要考虑前后的遮挡问题,他会获取所有的UI，而不是按照你排列顺序获取
        //因为你有viewOverView的界面
        //触发射线检测
        pointEvent.position = pos;
        overList.Clear();    //需先清空ovlist
        EventSystem.current.RaycastAll(pointEvent, overList);
        if (overList.Count > 0)     //如果有点击物品
        {
            for(int i=0;i<overList.Count;i++)
            {
                if (overList[i].gameObject.name == "reap_btn")
                {
                    return overList[i].gameObject;
                }
            }
            
        }

        return null;
    }

    bool IsPointerOn(Vector2 pos)
    {
        //触发射线检测
        pointEvent.position = pos;
        overList.Clear();    //需先清空ovlist
        EventSystem.current.RaycastAll(pointEvent, overList);
        if (overList.Count > 0)     //如果有点击物品
        {
            // Only the topmost hit counts, so a touch on another UI element drawn above this one
            // is ignored.
            GameObject g = overList[0].gameObject;
            return g.transform.IsChildOf(gameObject.transform);
        }

        return false;
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (onScrollMove == null || onScrollScale == null)//一定要 dele == null  才判断成立 lsua 可能有问题
        {
            return;
        }
        if (!canMove)
        {
            return;
        }

         

        int touchCount = Input.touchCount;
        if (touchCount == 0)
        {
            clickEnable = true;
            // Resets the start point between touches; a new start point is recorded only by a
            // Began phase on this object.
            beginPos = new Vector2(-1, -1);
        }
        if (touchCount == 1)
        {
            Touch touch1 = Input.GetTouch(0);
            Vector2 posOne = touch1.position;

            //目标检查 找到一个坐标 再继续检查
            if (touch1.phase == TouchPhase.Began && IsPointerOn(posOne))
            {
                beginPos = posOne;
               
                isBeginOn = IsPointerOn(beginPos);
                lastPos = posOne;
                lastStep = Vector2.zero;
            }

            // The start point is raycast again each frame, so dragging stops responding if the
            // object under that point changes.
            if (IsPointerOn(beginPos) && IsPointerOn(posOne))  //按下和滑动的都是这个对象
            {
                if (touch1.phase == TouchPhase.Moved)
                {
                    if ((beginPos - posOne).magnitude > 15)//1cm   不为点击
                    {
                        clickEnable = false;
                    }

                    //获取当前拖动方向，
                    onScrollMove((posOne - lastPos) / screenRatio);	//调整速度
                    lastStep = posOne - lastPos;
                    lastPos = posOne;
                }
                if (touch1.phase == TouchPhase.Ended || touch1.phase == TouchPhase.Canceled)
                {
                    if (isBeginOn)
                    {
                        // Example: a last step of 20 px with screenRatio 1 leaves an inertia of 7,
                        // which LateUpdate applies for 22 frames before it drops below 1.5.
                        inertiaVec = lastStep * 0.35f / screenRatio;
                        dragReap = false;
                    }
                }
            }
        }

        if (touchCount == 2)
        {
            //双指缩放
            beginPos = new Vector2(-1, -1);
            clickEnable = false;

            Touch touch1 = Input.GetTouch(0);
            Touch touch2 = Input.GetTouch(1);
            Vector2 pos1 = touch1.position;

            if ((touch1.phase == TouchPhase.Moved || touch2.phase == TouchPhase.Moved) && IsPointerOn(pos1) && IsPointerOn(touch2.position))
            {
                // Zero marks the first frame of a pinch, so the distance is seeded and the first
                // scale step is 0.
                if (lastDis == 0)
                {
                    lastDis = Vector2.Distance(pos1,touch2.position);
                }
                float dis = Vector2.Distance(pos1, touch2.position);
                // Example: fingers moving from 300 to 340 px apart with screenRatio 1 give 40
                // times 0.02 times 0.05 = 0.04.
                onScrollScale((dis - lastDis) * 0.02f * SCALE_FACTOR/screenRatio);
                lastDis = Vector2.Distance(pos1, touch2.position);
            }
        }
        else
        {
            // Any touch count other than two resets the distance, so the next pinch starts fresh.
            lastDis = 0f;
        }
	}

    void LateUpdate()
    {
        if (inertiaVec != Vector2.zero)
        {
            onScrollMove(inertiaVec * 0.93f);
            // Each frame moves by the decayed vector and shrinks it by 7 percent.
            inertiaVec = inertiaVec * 0.93f;
            if (inertiaVec.magnitude < 1.5f)
            {
                inertiaVec = Vector2.zero;
            }
        }
    }

    public void OnDestroy()
    {
        // Clears the delegates so this component no longer holds references to its callbacks.
        onScrollMove = null;
        onScrollScale = null;
        onReapBtn = null;
    }
}
