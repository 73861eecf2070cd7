/*
 * Attaches a UI element to the nearest TLayout on itself or its parents and supplies the fixed
 * size, weight and order that the layout reads. On enable it forces the anchors and pivot to the
 * top-left, locks the RectTransform in the inspector and registers. On disable, or before a
 * reparent, it unregisters. Any changed property or transform change asks the layout to re-sort
 * and rebuild.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using SLua;

[CustomLuaClass]
[ExecuteInEditMode]
public class TLayoutItem : UIBehaviour 
{
	[SerializeField]
	private float _forceSize;
	[SerializeField]
	private float _percent;
	[SerializeField]
	private float _sortIndex;

	[HideInInspector]
	public float shouldSize;
	[HideInInspector]
	public TLayout parent;

	private bool isEnable;
	private bool isBeforeChanged;
	
	public float forceSize
	{
		get
		{
			return _forceSize;
		}
		set
		{
			// Only a real change notifies the layout, so assigning the same value again causes no
			// re-sort; the other two setters work the same way.
			if(_forceSize != value)
			{
				_forceSize = value;
				UpdateParent();
			}
		}
	}
	
	public float percent
	{
		get
		{
			return _percent;
		}
		set
		{
			if(_percent != value)
			{
				_percent = value;
				UpdateParent();
			}
		}
	}
	
	public float sortIndex
	{
		get
		{
			return _sortIndex;
		}
		set
		{
			if(_sortIndex != value)
			{
				_sortIndex = value;
				UpdateParent();
			}
		}
	}

	protected override void OnEnable()
	{
		isEnable = true;
		FindParent();
	}

	protected override void OnDisable()
	{
		isEnable = false;
		RemoveFromParent();
	}

	void Update()
	{
		if(transform.hasChanged)
		{
			UpdateParent();
			// Clearing hasChanged makes each transform change notify the layout only once.
			transform.hasChanged = false;
		}
	}

	public virtual void FindParent()
	{
		// Unregistering first keeps the item from being added twice when FindParent runs again.
		RemoveFromParent();
		TLayout layout = GetComponentInParent<TLayout>();
		if(layout != null)
		{
			RectTransform rect = (RectTransform)transform;
			rect.hideFlags = HideFlags.NotEditable;
			Vector2 topLeft = new Vector2(0f, 1f);
			rect.anchorMin = topLeft;
			rect.anchorMax = topLeft;
			rect.pivot = topLeft;
			parent = layout;
			parent.AddChild(this);
		}
	}

	protected virtual void RemoveFromParent()
	{
		RectTransform rect = (RectTransform)transform;
		rect.hideFlags = HideFlags.None;
		if(parent != null)
		{
			parent.RemoveChild(this);
			parent = null;
		}
	}

	public void UpdateParent()
	{
		if(parent != null)
		{
			parent.Sort();
			parent.MarkAsRebuild();
		}
	}

	protected override void OnBeforeTransformParentChanged()
	{
		isBeforeChanged = true;
		if(isEnable)
		{
			RemoveFromParent();
		}
	}

	protected override void OnTransformParentChanged()
	{
		// Registers again only when the matching before-change call ran and the item is still
		// enabled.
		if(isBeforeChanged && isEnable)
		{
			FindParent();
		}
		isBeforeChanged = false;
	}
}
