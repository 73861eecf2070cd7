/*
 * A two-state button that shows either the normal or the highlight object and reports its state
 * through onValueChanged; when it belongs to a ButtonGroup, turning it on notifies the group so
 * the others switch off.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SwitchButton : MonoBehaviour
{
	public bool isOn = false;	
	
	public GameObject normal;

	public GameObject highlight;

    [SerializeField]
    private  UnityEngine.UI.Button button;

    ButtonGroup group;

    public Action<bool> onValueChanged;

    void Awake()
    {
        if(null  == button)
        {
            button  = GetComponent<UnityEngine.UI.Button>();
        }

        if(null != button)
        {
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(() =>
            {
                // In a group, clicking a button that is already on does nothing, so clicks can
                // move the selection but never clear it.
                if(null != group && isOn)
                    return;
                   
                SetOn(!isOn);
            });
        }
    }

    void Start()
    {
        // Grouped buttons skip this because ButtonGroup.Awake applies their state.
        if(null == group)
        {
           SetOn(isOn);
        }
    }

    /// <summary>
    /// 改变状态
    /// </summary>
    /// <param name="on">If set to <c>true</c> on.</param>
    public void SetOn(bool on)
    {
        isOn = on;
        if (null != normal)
        {
            normal.SetActive(!isOn);
        }

        if (null != highlight)
        {
            highlight.SetActive(isOn);
        }

        // Only turning on notifies the group; turning off is driven by the group itself.
        if(null != group && on )
        {
            group.SetOnSwitch(this);
        }

        if (onValueChanged != null)
            onValueChanged(isOn);
    }

    public void SetGroup(ButtonGroup b)
    {
        group = b;
    }
}
