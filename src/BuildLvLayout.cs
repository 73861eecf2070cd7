/*
 * Each frame, in edit mode too, childRoot's children are placed left to right, each one shifted by
 * the widths before it. This object's height becomes the tallest active child plus padding, and
 * its width is left unchanged. With no children the height is just the padding.
 */
using UnityEngine;
[ExecuteInEditMode]
public class BuildLvLayout : MonoBehaviour
{
    RectTransform rt;
    public RectTransform childRoot;
    public int padding = 10;

    void Awake()
    {
        rt = (RectTransform)transform;
    }
    void Update()
    {
        if(!childRoot) { return; }
        float xOffset = 0;
        float maxY = 0;
        for (int i = 0; i < childRoot.childCount; i++)
        {
            RectTransform child = (RectTransform)childRoot.GetChild(i);
            child.anchoredPosition = new Vector2(xOffset, 0);
            // Inactive children still take up horizontal space; only the height check skips them.
            xOffset += child.sizeDelta.x;
            if(child.sizeDelta.y > maxY && child.gameObject.activeSelf)
            {
                maxY = child.sizeDelta.y;
            }
        }
        rt.sizeDelta = new Vector2(rt.sizeDelta.x, maxY + padding);
    }
}
