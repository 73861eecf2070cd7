using System;
using UnityEngine.UI;
using SLua;

/// <summary>
/// Button that tells its helpers (ButtonScale, ButtonColorSwitch, ButtonImageSwitch,
/// ButtonTextColorSwitch) when it turns interactable or not, and when its warning state turns on
/// or off. Each event is raised only on a change, with the new value.
/// </summary>
[CustomLuaClass]
public class TButton : Button
{
    public Action<bool> interactableChanged;
    public Action<bool> warningChanged;

    bool _warning;

    public new bool interactable
    {
        get { return base.interactable; }
        set
        {
            if (base.interactable == value)
                return;
            base.interactable = value;
            if (interactableChanged != null)
                interactableChanged(value);
        }
    }

    public bool warning
    {
        get { return _warning; }
        set
        {
            if (_warning == value)
                return;
            _warning = value;
            if (warningChanged != null)
                warningChanged(value);
        }
    }
}
