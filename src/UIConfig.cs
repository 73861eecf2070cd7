/*
 * Holds one view's settings: layout index, background texture and title key. In play mode they are
 * applied to the shared UILayoutManager when the view is enabled. Disabling hides the background
 * if it is still this view's texture and clears the title. Destroying hides the background.
 */
using UnityEngine;
using SLua;

[ExecuteInEditMode]
[CustomLuaClass]
public class UIConfig : MonoBehaviour {
    [SerializeField]
    int _index;
    /// <summary>
    /// Setting this applies the layout at once, in edit mode as well.
    /// </summary>
    public int layoutIndex
    {
        set {
            _index = value;
            if (null != UILayoutManager.Instance)
                UILayoutManager.Instance.SetGroup(_index);
        }
        get {
            return _index;
        }
    }
    public Texture specialBg;
    public string titleName;

    public void OnEnable()
	{
        if(Application.isPlaying)
            SetUIView();
    }
	public void OnDisable()
    {
        if (null != UILayoutManager.Instance)
        {
            UILayoutManager.Instance.HideBg(specialBg);
            UILayoutManager.Instance.ClearTitleUIName();
        }
    }
    void OnDestroy()
    {
        if (null != UILayoutManager.Instance)
        {
            UILayoutManager.Instance.HideBg(specialBg);
        }
    }
    public void SetUIView()
    {
        if (null != UILayoutManager.Instance)
        {
            UILayoutManager.Instance.SetGroup(layoutIndex);
            UILayoutManager.Instance.SetBg(specialBg);
            // The title changes only in play mode, even when SetUIView is called in the editor.
            if (Application.isPlaying)
                UILayoutManager.Instance.SetTitleName(titleName);
        }
    }
}
