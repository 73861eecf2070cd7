/*
 * Keeps one UI element's entry in the TEffectUtils material cache in step with its alpha texture
 * and nearest TPixelMask above it. On any change it releases the old shared material, requests one
 * for the new combination and fires UpdateMatEvent if the result differs. The owner must forward
 * Awake, OnEnable, OnDisable, OnTransformParentChanged and OnDestroy; isNeedCheckOnEnable
 * postpones the parent lookup to the next enable.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/// <summary>
/// Tracks one UI element's pooled material. Each AddMaterial registers the object once and
/// RemoveMaterial releases it.
/// </summary>
public class TGUIController
{
  public GUIMaterialData specialMaterial;
  public TPixelMask mask;
  public Texture _mainTex;
  public Action UpdateMatEvent;
  private UIBehaviour obj;
  private Texture2D alphaTex;
  private bool isNeedCheckOnEnable = true;
  public TGUIController(UIBehaviour obj)
  {
    this.obj = obj;
  }
  public void AddMaterial()
  {
    GUIMaterialData graphicMaterial = TEffectUtils.GetGraphicMaterial(obj.gameObject, alphaTex, mask, _mainTex);
    if (graphicMaterial != specialMaterial)
    {
      specialMaterial = graphicMaterial;
      // Called without a null check, so UpdateMatEvent must be set before the first AddMaterial.
      UpdateMatEvent();
    }
    if (mask != null)
    {
      mask.HandleMat(graphicMaterial);
    }
  }
  public void RemoveMaterial()
  {
    TEffectUtils.ClearMaterial(obj.gameObject, specialMaterial);
    if (mask != null)
    {
      mask.RemoveMat(specialMaterial);
    }
    specialMaterial = null;
  }
  public void ChangeAlphaTex(Texture2D value, Texture2D oldValue)
  {
    // A null oldValue always rebuilds, which Awake uses for the first registration.
    if (value != oldValue || oldValue == null)
    {
      RemoveMaterial();
      alphaTex = value;
      AddMaterial();
    }
  }
  public void UpdateParent()
  {
    Transform parent = obj.transform.parent;
    if (parent != null)
    {
      // The search starts at the parent, so a mask on the element itself is ignored.
      TPixelMask componentInParent = parent.GetComponentInParent<TPixelMask>();
      if (componentInParent != mask)
      {
        RemoveMaterial();
        mask = componentInParent;
        AddMaterial();
      }
    }
  }
  public void Awake(Texture2D value)
  {
    ChangeAlphaTex(value, null);
    isNeedCheckOnEnable = true;
  }
  public void OnEnable()
  {
    if (isNeedCheckOnEnable)
    {
      UpdateParent();
      // OnDisable outside play mode released the material even when the mask is unchanged.
      if (specialMaterial == null)
      {
        AddMaterial();
      }
    }
    isNeedCheckOnEnable = false;
  }
  public void OnDisable()
  {
    // The material is released while disabled only outside play mode; in play mode it stays cached
    // until OnDestroy.
    if (!Application.isPlaying)
    {
      RemoveMaterial();
      mask = null;
      isNeedCheckOnEnable = true;
    }
  }
  public void OnTransformParentChanged()
  {
    if (obj.IsActive())
    {
      UpdateParent();
    }
    else
    {
      isNeedCheckOnEnable = true;
    }
  }
  public void OnDestroy()
  {
    RemoveMaterial();
  }
}
