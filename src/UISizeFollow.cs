/*
 * Resizes other RectTransforms to this one's size plus padding. Each FollowItem sets its
 * follower's width and height as chosen, while target_follower gets both axes using the shared
 * padding. ResetSize runs on Awake, on OnEnable and whenever this rect's dimensions change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
[ExecuteInEditMode]
public class UISizeFollow : UIBehaviour
{
    [System.Serializable]
    public class FollowItem
    {
        public RectTransform follower;
        public RectOffset padding;
        public bool followWidth = true;
        public bool followHeight = true;

        public void SetSize(RectTransform trans)
        {
            if (null == trans || null == follower) return;

            if (followWidth)
            {
                // Example: a 200 wide rect with left and right padding of 10 makes the follower
                // 220 wide.
                float w = padding.left + padding.right + trans.rect.width;
                follower.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, w);
            }

            if (followHeight)
            {
                float h = padding.top + padding.bottom + trans.rect.height;
                follower.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, h);
            }
        }
    }

    /// <summary>
    /// 用于统一跟随的对像，如果不设置则不设集成
    /// </summary>
    public RectTransform target_follower;

    /// <summary>
    /// target_follow 与当前物体的间距
    /// </summary>
    public RectOffset padding;

    /// <summary>
    /// 设置单独跟随
    /// </summary>
    public FollowItem[] follows;

    /// <summary>
    /// Marks that a resize is due. Each trigger sets it before calling ResetSize, which clears it
    /// after resizing.
    /// </summary>
    private bool bChange = true;

    protected override void Awake()
    {
        base.Awake();
        bChange = true;
        ResetSize();
    }

    private void ResetSize()
    {
        if (!bChange) return;
        RectTransform rf = transform as RectTransform;

        // When follows is null this returns before target_follower, so that object is not resized
        // either.
        if (follows == null) return;

        for (int i = 0, max = follows.Length; i < max; i++)
        {
            follows[i].SetSize(rf);
        }

        if (target_follower != null)
        {
            // Uses the component's own padding, not any FollowItem's, on both axes.
            float w = padding.left + padding.right + rf.rect.width;
            target_follower.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, w);
            float h = padding.top + padding.bottom + rf.rect.height;
            target_follower.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, h);
        }

        bChange = false;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        bChange = true;
        ResetSize();
    }

    protected override void OnRectTransformDimensionsChange()
    {
        bChange = true;
        ResetSize();
    }
}
