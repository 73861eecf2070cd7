/*
 * A RawImage that hands its alpha texture and lifecycle events to a TGUIController, which can
 * supply a special material.
 */
using UnityEngine;
using UnityEngine.Scripting;
using UnityEngine.UI;
using SLua;


[CustomLuaClass]
public class TRawImage : RawImage
{
	[SerializeField]
	protected Texture2D _alphaTex = null;
	protected TGUIController ctrl;
	/// <summary>
	/// The controller exists before Awake; its UpdateMatEvent marks the material dirty so the
	/// graphic rebuilds.
	/// </summary>
	protected TRawImage()
	{
		ctrl = new TGUIController(this);
		ctrl.UpdateMatEvent = () => {
			SetMaterialDirty();
		};

	}

	public Texture2D alphaTex
	{
		get
		{ 
			return _alphaTex; 
		}
		set
		{
			// The controller receives the new and old textures before the field changes.
			ctrl.ChangeAlphaTex(value, _alphaTex);
			_alphaTex = value;
	    }
	}

	public override Material material
	{
		get
		{
			// Without an assigned material, the controller's special material wins, then the
			// default graphic material.
			if (m_Material == null)
			{
				if (ctrl.specialMaterial != null)
				{
					return ctrl.specialMaterial.mat;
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

	protected override void Awake()
	{
		base.Awake();
		ctrl.Awake(alphaTex);
	}
	
	protected override void OnEnable()
	{
		base.OnEnable();
		ctrl.OnEnable();
	}
	
	protected override void OnDisable()
	{
		base.OnDisable();
		ctrl.OnDisable();
	}
	
	protected override void OnTransformParentChanged()
	{
		base.OnTransformParentChanged();
		ctrl.OnTransformParentChanged();
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		ctrl.OnDestroy();
	}
}
