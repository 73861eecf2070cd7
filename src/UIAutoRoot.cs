/*
 * Acts as the single UI root. It hands out layer GameObjects by index and can toggle an optional
 * 3D camera. On Start it sets the page UI layout to its last group.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIAutoRoot : MonoBehaviour
{
    public static UIAutoRoot instance;
    [Tooltip("the index follow UIAutoPath.UIType{BasicUI,PageUI,TitleUI,PopupUI,TipsUI,LoadingUI}")]
    public GameObject[] children;
    public GameObject pageui_root;
    public Camera camera3d;
    void Awake()
    {
        // A second root only logs a warning and then takes over instance.
        if (instance)
        {
            Debug.LogWarning("ui root must only one");
        }
        instance = this;
    }
    void Start()
    {
        ResetPageUI();
    }

    void OnDestroy()
    {
        // The reference is cleared only if no newer root has replaced it.
        if (instance == this)
            instance = null;
    }
    public void Update3DCameraEnable(bool bEnable)
    {
        if (null != camera3d)
        {
            camera3d.enabled = bEnable;
        }
    }
    public GameObject GetLayerById(int i)
    {
        GameObject go = null;
        if (children != null && children.Length > i && i >= 0)
        {
            go = children[i];
        }
        return go;
    }
    void ResetPageUI()
    {
        var group = pageui_root.GetComponent<UILayoutManager>();
        if(null != group && null != UILayoutManager.Instance)
        {
            // The count comes from UILayoutManager.Instance, but the call goes to the component on
            // pageui_root. With four groups, index 3 is selected.
            group.SetGroup(UILayoutManager.Instance.groups.Length - 1);
        }
    }
}
