/*
 * An Image that renders with the shared material TGUIController picks for its alpha texture and
 * nearest TPixelMask above it, and can mirror its mesh left-right, bottom-top or both. Lifecycle
 * callbacks go to the controller after the base call.
 */
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
[CustomLuaClass]
public class TImage : Image
{
  protected TGUIController ctrl;
  [SerializeField]
  protected Texture2D _alphaTex;
  public string spriteName;
  public bool flipLR;
  public bool flipBT;
  public Texture2D alphaTex
  {
    get
    {
      return this._alphaTex;
    }
    set
    {
      // The controller runs before the field is updated because it compares the new texture with
      // the old one.
      this.ctrl.ChangeAlphaTex(value, this._alphaTex);
      this._alphaTex = value;
    }
  }
  public override Material material
  {
    get
    {
      // An explicitly assigned material wins; otherwise the pooled one is used, or the default
      // when there is no pool entry.
      if (this.m_Material == null)
      {
        if (this.ctrl.specialMaterial != null)
        {
          return this.ctrl.specialMaterial.mat;
        }
        return TEffectUtils.DefaultGraphicMaterial;
      }
      return base.material;
    }
    set
    {
      base.material = value;
    }
  }
  protected TImage()
  {
    // Created in the constructor so the controller and its dirty callback exist before Awake or
    // any material read.
    this.ctrl = new TGUIController(this);
    this.ctrl.UpdateMatEvent = delegate
    {
      this.SetMaterialDirty();
    };
  }
  protected override void Awake()
  {
    base.Awake();
    this.ctrl.Awake(this.alphaTex);
  }
  protected override void OnEnable()
  {
    base.OnEnable();
    this.ctrl.OnEnable();
  }
  protected override void OnDisable()
  {
    base.OnDisable();
    this.ctrl.OnDisable();
  }
  protected override void OnTransformParentChanged()
  {
    base.OnTransformParentChanged();
    this.ctrl.OnTransformParentChanged();
  }
  protected override void OnDestroy()
  {
    base.OnDestroy();
    this.ctrl.OnDestroy();
  }
  protected override void OnPopulateMesh(VertexHelper toFill)
  {
    base.OnPopulateMesh(toFill);
    // Both flips together mirror the already mirrored mesh, giving four copies, one per quadrant.
    if (this.flipLR)
    {
      TEffectUtils.AddFlipLR(this.rectTransform, toFill);
    }
    if (this.flipBT)
    {
      TEffectUtils.AddFlipBT(this.rectTransform, toFill);
    }
  }
}
