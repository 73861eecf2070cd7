using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Clips the TImage / TRawImage graphics below it to its rect. Their pooled materials (keyword
/// _MASK) are handed in by TGUIController; each gets the rect in world space as _ClipRect
/// (xMin, yMin, xMax, yMax), written again whenever the mask moves or resizes.
/// </summary>
[RequireComponent(typeof(RectTransform))]
public class TPixelMask : MonoBehaviour
{
    List<GUIMaterialData> mats = new List<GUIMaterialData>();
    Vector4 clipRect;
    Vector3[] corners = new Vector3[4];

    public void HandleMat(GUIMaterialData matData)
    {
        if (!mats.Contains(matData))
            mats.Add(matData);
        clipRect = GetClipRect();
        matData.mat.SetVector(ShaderNameIDCache._ClipRect, clipRect);
    }

    /// <summary>
    /// Forgets the material once no graphic uses it any more (the pool shares one material among
    /// the graphics with the same textures under this mask).
    /// </summary>
    public void RemoveMat(GUIMaterialData matData)
    {
        if (matData != null && matData.children.Count == 0)
            mats.Remove(matData);
    }

    void LateUpdate()
    {
        Vector4 rect = GetClipRect();
        if (rect == clipRect)
            return;
        clipRect = rect;
        for (int i = 0; i < mats.Count; i++)
            mats[i].mat.SetVector(ShaderNameIDCache._ClipRect, clipRect);
    }

    Vector4 GetClipRect()
    {
        ((RectTransform)transform).GetWorldCorners(corners);
        // Corners run bottom-left, top-left, top-right, bottom-right.
        return new Vector4(corners[0].x, corners[0].y, corners[2].x, corners[2].y);
    }
}
