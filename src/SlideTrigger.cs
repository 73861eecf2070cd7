/*
 * Fires this object's Button onClick on every frame in which exactly one touch is down and the
 * topmost UI raycast hit at that touch is this object or one of its children.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SLua;

[CustomLuaClass]
public class SlideTrigger : MonoBehaviour {

    private PointerEventData pointEvent;
    /// <summary>
    /// Static, so all instances share one raycast per frame: the first IsPointerOn call does the
    /// raycast and clears needRaycast, later calls in that frame reuse overList, and LateUpdate
    /// sets the flag again.
    /// </summary>
    private static List<RaycastResult> overList = new List<RaycastResult>();

    void Start()
    {
        pointEvent = new PointerEventData(EventSystem.current);
        // Each Start replaces the shared list with a new one.
        overList = new List<RaycastResult>();
    }

    bool IsPointerOn(Vector2 pos)
    {
        //只检查一次
        if(needRaycast)
        {
            needRaycast = false;
            //触发射线检测
            pointEvent.position = pos;
            overList.Clear();    //需先清空ovlist
            EventSystem.current.RaycastAll(pointEvent, overList);
        }

        if (overList.Count > 0)     //如果有点击物品
        {
            GameObject g = overList[0].gameObject;
            return g.transform.IsChildOf(gameObject.transform);
        }

        return false;
    }
	
	// Update is called once per frame
	void Update () {

        int touchCount = Input.touchCount;
        
        if (touchCount == 1)
        {
            Touch touch1 = Input.GetTouch(0);
            Vector2 posOne = touch1.position;
            if (IsPointerOn(posOne))
            {
                Button btn = gameObject.GetComponent<Button>();

                if (btn != null)
                {
                    btn.onClick.Invoke();
                }
            }
        }
     }

    /// <summary>
    /// 该方法调到最晚执行
    /// </summary>
    void LateUpdate()
    {
        needRaycast = true;
    }
    private static bool needRaycast = true;
}
