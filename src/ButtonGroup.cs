/*
 * Keeps a set of SwitchButton components mutually exclusive and tracks the selected one as a
 * 1-based index. Awake gives each non-null button a reference to this group, then applies onIndex.
 * Afterwards, a button that turns itself on calls SetOnSwitch, which switches the previous button
 * off and reports the new index through updateFunc.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SLua;


 
[CustomLuaClass]
public class ButtonGroup : MonoBehaviour
{
	public SwitchButton[] buttonGroup;
    
	/// <summary>
	/// 1-based: 1 selects element 0, and 0 or a value past the array length leaves no button on.
	/// </summary>
	public int onIndex = 1;

    public Action<int> updateFunc;

	void Awake()
	{
		for(int i =0,max = buttonGroup.Length;i<max;i++)
		{
            if (null == buttonGroup[i])
				continue;

            SwitchButton s = buttonGroup[i];

			s.SetGroup(this);
	    }
			
        UpdateGroup();

	}
	/// <summary>
	/// 更新分组
	/// </summary>
	void UpdateGroup()
	{
		if (buttonGroup != null && buttonGroup.Length > 0)
		{
			for (int i = 0, max = buttonGroup.Length; i < max; i++)
			{
                if (null == buttonGroup[i])
					continue;

                SwitchButton s = buttonGroup[i];
                // Every button is set either on or off, so a stale selection is cleared too; for
                // example, onIndex 2 turns on element 1 only.
                s.SetOn(i + 1 == onIndex);
                if (i + 1 == onIndex && updateFunc != null)
                    updateFunc(onIndex);
			}
		}
	}

    public void SetOnIndex(int index)
    {
        if (index <= buttonGroup.Length)
        {
            onIndex = index;
            UpdateGroup();
        }
    }

    public void SetOnSwitch(SwitchButton s)
    {
        SwitchButton oldOn = GetOnSwitch();
        // Returns early when s is already selected, which is also what happens when UpdateGroup's
        // SetOn(true) calls back in here.
        if (oldOn == s)
            return;

        if (null != oldOn)
        {
            oldOn.SetOn(false);
        }

        for (int i = 0, max = buttonGroup.Length; i < max; i++)
        {
            // Buttons are matched by instance ID; if s is not in the array, onIndex keeps its old
            // value but updateFunc still fires.
            if (null != buttonGroup[i] && buttonGroup[i].GetInstanceID() == s.GetInstanceID())
            {
                onIndex = i + 1;
                break;
            }
        }

        if (updateFunc != null)
            updateFunc(onIndex);
    }

    public SwitchButton GetOnSwitch()
    {
        if (buttonGroup != null && onIndex <= buttonGroup.Length && onIndex > 0)
        {
            return buttonGroup[onIndex - 1];
        }
        return null;
    }
}
