/*
 * Drives a page indicator: a row of TButton children under layout, one per page, plus optional
 * left and right arrows, with curIdx as the 1-based current page. When shownMaxCount is positive,
 * only that many buttons exist, and they stand for the window of pages that contains curIdx. Every
 * change goes through Refresh, which clamps curIdx, grows or shrinks the button list to the window
 * size, shows or hides the arrows and disables the current page's button. RefreshIndex also
 * reports curIdx through onTabBtn unless lockCallBack is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SLua;

[CustomLuaClass]
public class PageToggle : MonoBehaviour
{
    /// <summary>
    /// When true, index changes still refresh the view but onTabBtn is not invoked.
    /// </summary>
    [HideInInspector]
    public bool lockCallBack = false;
    public Action<int> onTabBtn;
    public bool loopPage = false;
    public TButton leftBtn;
    public TButton rightBtn;
    public Transform layout;
    GameObject prefab;

    /// <summary>
    /// Stays -1 until Awake sets it from the layout child count or pageCount is assigned.
    /// </summary>
    int _pageCount = -1;

    List<TButton> childRefs = new List<TButton>();

    [SerializeField]
    int _shownMaxCount = -1;
    public int shownMaxCount
    {
        get { return _shownMaxCount; }
        set {
            // Unchanged values and values of zero or below are ignored here.
            if (value != _shownMaxCount && value > 0)
            {
                _shownMaxCount = value;
                Refresh();
            }
        }
    }

    public bool autoHideArrow = true;

    /// <summary>
    /// 总数
    /// </summary>
    public int pageCount
    {
        get { return _pageCount; }
        set {
            if (value != _pageCount && value > 0)
            {
                _pageCount = value;
                Refresh();
            }
        }
    }

    int _curIdx = 1;
    public int curIdx
    {
        get { return _curIdx; }
        set
        {
            // Not clamped here; Refresh, reached through RefreshIndex, clamps it.
            _curIdx = value;
            RefreshIndex();
        }
    }

    void Awake()
    {
        if (layout != null)
        {
            // The first child is kept as the template that AddChild(null) clones.
            prefab = layout.GetChild(0).gameObject;
            for (int i = 1; i <= layout.childCount; i++)
            {
                Transform c = layout.GetChild(i - 1);
                if (!AddChild(c))
                    GameObject.Destroy(c.gameObject);
            }

            _pageCount = layout.childCount;
        }
        RefreshIndex();

        if (leftBtn != null)
        {
            leftBtn.onClick.RemoveAllListeners();
            leftBtn.onClick.AddListener(LeftBtnHandler);
        }

        if (rightBtn != null)
        {
            rightBtn.onClick.RemoveAllListeners();
            rightBtn.onClick.AddListener(RightBtnHandler);
        }
    }

    bool AddChild(Transform c)
    {
        // Refuses once the window is full; Awake then destroys the child it offered.
        if (shownMaxCount > 0 && childRefs.Count >= shownMaxCount)
            return false;

        if (c == null)
        {
            GameObject go = GameObject.Instantiate(prefab);
            go.transform.SetParent(layout, false);
            c = go.transform;
        }
        TButton tb = c.GetComponent<TButton>();
        childRefs.Add(tb);
        // idx is this button's 1-based slot number, captured per button, not a page number.
        int idx = childRefs.Count;
        tb.onClick.AddListener(() => PointBtnHandler(idx));
        return true;
    }

    void PointBtnHandler(int idx)
    {
        if (shownMaxCount > 0)
        {
            // Maps a slot to a page: with shownMaxCount 5 and current page 7, offset is 6/5=1, so
            // clicking slot 3 selects page 8.
            int offset = (_curIdx-1) / shownMaxCount;
            idx += offset * shownMaxCount;
        }
        _curIdx = idx;
        RefreshIndex();
    }

    void ChangeCount(int count)
    {
        if (layout != null)
        {
            int old = childRefs.Count;
            for (int i = old - 1; i > count; i--)
            {
                GameObject.Destroy(childRefs[i].gameObject);
                childRefs.RemoveAt(i);
            }

            for (int i = old; i < count; i++)
            {
                AddChild(null);
            }

            RefreshIndex();
        }
    }

    void LeftBtnHandler()
    {
        // Not bounded here; the clamp in Refresh keeps page 1 from going below 1.
        _curIdx--;
        RefreshIndex();
    }

    void RightBtnHandler()
    {
        _curIdx++;
        RefreshIndex();
    }


    void RefreshIndex()
    {
        Refresh();
        if (onTabBtn != null && !lockCallBack)
            onTabBtn(_curIdx);
    }

    public void Refresh()
    {
        _curIdx = Mathf.Clamp(_curIdx, 1, _pageCount);
        int count = _pageCount;
        int old = childRefs.Count;

        //pages
        if (shownMaxCount > 0 && layout != null)
        {
            // Example: pageCount 12, shownMaxCount 5, curIdx 11 gives offset 2 and pageOffset 2,
            // so the last window holds 12-10=2 buttons; curIdx 7 gives offset 1 and a full window
            // of 5.
            int offset = (_curIdx-1) / shownMaxCount;
            int pageOffset = _pageCount / shownMaxCount;
            if (offset == pageOffset)
            {
                count = _pageCount - offset * shownMaxCount;
            }
            else
            {
                count = shownMaxCount;
            }
        }

        for (int i = old - 1; i >= count; i--) { 
            GameObject.Destroy(childRefs[i].gameObject);
            childRefs.RemoveAt(i);
        }

        for (int i = old; i < count; i++)
        {
            AddChild(null);
        }
        //循环按钮控制
        if (leftBtn != null && autoHideArrow)
            leftBtn.gameObject.SetActive((_curIdx != 1));

        if (rightBtn != null && autoHideArrow)
            rightBtn.gameObject.SetActive((_curIdx != pageCount));
        //item 处理
        if (layout != null)
        {

            // Slot of the current page within the window: curIdx 7 with shownMaxCount 5 gives (6 %
            // 5)+1 = 2, so the second button is disabled and the rest stay clickable.
            int idx = _curIdx - 1;
            if (shownMaxCount > 0)
            {
                idx = idx % shownMaxCount;
            }
            idx += 1;
            for (int i = 1; i <= childRefs.Count; i++)
            {
                childRefs[i - 1].interactable = (i != idx);
            }
        }
    }
}
