using UnityEngine;
using UnityEngine.UI;
using SLua;

/// <summary>
/// Keeps mMainNode as wide as what it follows: FollowText's preferred width, or else
/// mFollowTrans's scaled width, plus OffsetWidth, never less than MinWidth. A FollowGo that is
/// hidden counts as width 0. LayoutElement, when set, gets the same preferred width.
/// </summary>
[CustomLuaClass]
public class SyncGameObject : MonoBehaviour
{
    public GameObject FollowGo;
    public Text FollowText;
    public LayoutElement LayoutElement;
    public bool IsSyncWidth;
    public int OffsetWidth;
    public int MinWidth;
    public RectTransform mMainNode;
    public RectTransform mFollowTrans;

    void Awake()
    {
        if (mMainNode == null)
            mMainNode = GetComponent<RectTransform>();
    }

    /// <summary>
    /// Shows or hides FollowGo and resizes to match.
    /// </summary>
    public void SetFollowActive(bool active)
    {
        if (FollowGo != null)
            FollowGo.SetActive(active);
        UpdateWidth();
    }

    public void UpdateWidth()
    {
        if (!IsSyncWidth || mMainNode == null)
            return;
        float followWidth = 0f;
        if (FollowGo == null || FollowGo.activeSelf)
        {
            if (FollowText != null)
                followWidth = FollowText.preferredWidth;
            else if (mFollowTrans != null)
                followWidth = mFollowTrans.rect.width * mFollowTrans.localScale.x;
        }
        // The cast drops fractions, as UISyncChildWidth does.
        int w = (int)(followWidth + OffsetWidth);
        if (w < MinWidth)
            w = MinWidth;
        mMainNode.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, w);
        if (LayoutElement != null)
            LayoutElement.preferredWidth = w;
    }
}
