using UnityEngine;

/// <summary>
/// Lets the renderer on this object be clipped by the TPixelMask above it, as the UI graphics
/// there are: the renderer gets its own material with the _MASK keyword, registered with the mask,
/// which writes its clipping into it.
/// </summary>
public class TRendererMaskItem : MonoBehaviour
{
    TPixelMask mask;
    GUIMaterialData matData;

    void Start()
    {
        mask = TEffectUtils.GetComonentInParent<TPixelMask>(gameObject);
        if (mask == null)
        {
            return;
        }
        matData = new GUIMaterialData();
        matData.mat = GetComponent<Renderer>().material;
        matData.mat.EnableKeyword("_MASK");
        matData.children.Add(gameObject);
        mask.HandleMat(matData);
    }

    void OnDestroy()
    {
        if (mask != null)
        {
            mask.RemoveMat(matData);
        }
    }
}
