/*
 * TabBtn marks a tab as selected by making its TButton non-interactable and applying a text style.
 * TabGroup treats each direct child as a tab, wires its click to select it by 1-based position,
 * and reports the selection through onTabBtn.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SLua;

public class TabBtn : MonoBehaviour
{
    public TText targetText = null;
    public int selectStyle;
    public int unSelectStyle;

    void SetStyle(int style)
    {
        if(targetText != null)
        {
            TTextStyleManager.SetStyle(style, targetText);
        }
    }

    public void SetSelect(bool is_on)
    {
        TButton btn = transform.GetComponent<TButton>();
        // The selected tab is disabled so it cannot be clicked again.
        btn.interactable = !is_on;
        SetStyle(is_on ? selectStyle : unSelectStyle);
    }
}

[CustomLuaClass]
public class TabGroup : MonoBehaviour
{
    public Action<int> onTabBtn;

    TabBtn[] childRefs;
    int _index = 0;
    public int curIdx
    {
        get { return _index; }
        set
        {
            // Out-of-range values are ignored and the previous selection stays; 0 is the value
            // before Awake.
            if (value < 1 || value > transform.childCount)
                return;

            _index = value;
            SelectFunc(_index);
        }
    }

    void Awake()
    {
        childRefs = new TabBtn[transform.childCount];
        //选择
        for (int i = 1; i <= transform.childCount; i++)
        {
            GameObject go = transform.GetChild(i - 1).gameObject;
            var tabBtn = go.GetComponent<TabBtn>();
            childRefs[i-1]  = tabBtn;
            TButton tb = go.GetComponent<TButton>();
            tb.onClick.RemoveAllListeners();
            // Copied so each closure captures its own index rather than the loop variable's final
            // value.
            int _i = i;
            tb.onClick.AddListener(() => { curIdx = _i; });
            

        }
        // Selects the first tab at startup, which also fires onTabBtn if it is already assigned.
        curIdx = 1;
    }

    void SelectFunc(int idx)
    {
        for (int i = 1; i <= childRefs.Length; i++)
        {
            childRefs[i - 1].SetSelect(i == idx);
        }
        if (onTabBtn != null)
            onTabBtn(idx);
    }
}
