/*
 * When UpdateContent is called, it sizes and places up to three child RectTransforms from this
 * object's sizeDelta. Types up to 7 widen rts[0] and position rts[1]. Higher types use a
 * three-part layout built around half of this object's width. The pixGap values are extra pixel
 * offsets.
 */
using UnityEngine;
using SLua;
[CustomLuaClassAttribute]
public class HeroRoadArrowTool : MonoBehaviour
{
    public int type = 1;
    public int pixGap = 4;
    public int pixGap2;
    public int pixGap3;
    public RectTransform[] rts;

    public void UpdateContent()
    {
        RectTransform rt = (RectTransform)transform;
        Vector2 size = rt.sizeDelta;
        if(type <= 7)
        {
            if(rts.Length >= 2)
            {
                // Example: a width of 200 with pixGap 4 makes rts[0] 204 wide and puts rts[1] at x
                // = 204 + pixGap2.
                float objX = size.x + pixGap;
                SetSizeDeltaX(rts[0], objX);
                SetAnchorPositionX(rts[1], objX + pixGap2);
            }

            // Types 4 to 7 with exactly three elements also set rts[1]'s height to half this
            // height, minus rts[2]'s width, plus pixGap3.
            if (type >= 4 && rts.Length == 3)
            {
                float objX = rts[2].sizeDelta.x;
                SetSizeDeltaY(rts[1], rt.sizeDelta.y / 2 - objX + pixGap3);
            }
        }
        else
        {
            if(rts.Length == 3)
            {
                float objX = rts[1].sizeDelta.x;
                // rts[1] is moved before rts[2] is sized, because rts[2]'s width reads rts[1]'s
                // new position. Example: a width of 400 with pixGap 4 puts rts[1] at 196, and
                // rts[2] gets a width of 400 - 196 - (rts[1] width) + 4.
                float targetX = size.x / 2;
                float objY = rts[2].sizeDelta.y;
                //instQuitGuide 背景: centEnd
                SetSizeDeltaX(rts[0], targetX);
                //instQuitGuide 结束点
                SetAnchorPositionX(rts[1], targetX - pixGap);
                //instQuitGuide Y轴位置
                SetSizeDeltaY(rts[1], rt.sizeDelta.y / 2 - objY + pixGap2);
                //instQuitGuide 箭头
                SetSizeDeltaX(rts[2], rt.sizeDelta.x - rts[1].anchoredPosition.x - rts[1].sizeDelta.x + pixGap);
            }
        }
    }

    void SetAnchorPositionX(RectTransform rt, float x)
    {
        Vector2 v = rt.anchoredPosition;
        v.x = x;
        rt.anchoredPosition = v;
    }

    void SetAnchorPositionY(RectTransform rt, float y)
    {
        Vector2 v = rt.anchoredPosition;
        v.y = y;
        rt.anchoredPosition = v;
    }

    void SetSizeDeltaX(RectTransform rt, float x)
    {
        Vector2 v = rt.sizeDelta;
        v.x = x;
        rt.sizeDelta = v;
    }

    void SetSizeDeltaY(RectTransform rt, float y)
    {
        Vector2 v = rt.sizeDelta;
        v.y = y;
        rt.sizeDelta = v;
    }
}
