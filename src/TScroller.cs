/*
 * A vertical drag scroller whose offset currentPos runs from 0 at the top to -addMaskSize at the
 * bottom. Dragging beyond either end is damped, and ending a drag tweens back into range or flings
 * with the release speed. Pulling down far enough shows topLoading; on release it starts a loading
 * state that blocks scrolling until FinishDragTop. Subclasses react to movement by overriding
 * UpdateCurrentPos.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using SLua;

[RequireComponent(typeof(TPixelMask))]
[CustomLuaClass]
public class TScroller : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	public AnimationCurve curveEdage = new AnimationCurve(new Keyframe(0, 0, 0, 3), new Keyframe(1, 1, 0, 0));
	protected float totalSize = 100;
	protected float addMaskSize;
	protected float tweenSize = 20f;
	protected float dragSpeed = 1f;
	[HideInInspector]
	public float currentPos = 0;
	[HideInInspector]
	public float maskSize;
	private Vector2 dragStartPos = Vector2.zero;

	private bool isTopLoading = false;
	public GameObject topLoading = null;
	public Action dealDragTopHandler;

	//检查rect transform 的设置
	private bool _isInit = false;
    public void FinishDragTop()
    {
        isTopLoading = false;
    }

	protected virtual void Update ()
	{
		//fix bug trans remove 后初始化mask 没有效果
		if (0 >= maskSize && !_isInit)
		{
			RectTransform rect = transform as RectTransform;
			maskSize = rect.rect.height;
			if (maskSize > 0)
			{
				// Overscroll distance at which drag resistance becomes total: 20% of the mask
				// height.
				tweenSize = maskSize * 0.2f;
				SetContentSize(totalSize);
				UpdateCurrentPos();
			}
		}
	}

	protected override void OnRectTransformDimensionsChange()
	{
		base.OnRectTransformDimensionsChange();
		// Forces Update and SetContentSize to read the new height.
		_isInit = false;
		maskSize = 0;
	}
	
	public virtual void SetContentSize(float size)
	{
		totalSize = size;
		if (0 >= maskSize)
		{
			RectTransform rect = transform as RectTransform;
			maskSize = rect.rect.height;
			if (maskSize > 0)
			{
				_isInit = true;
			}
			tweenSize = maskSize * 0.2f;
		}
		// Scrollable distance; negative when the content is shorter than the mask.
		addMaskSize = totalSize - maskSize;
		// Springs the offset back into range after the content size changes.
		OnEndDrag(null);
	}

	Vector2 ScreenToLocal(PointerEventData eventData)
	{
		Vector2 localPoint;
		RectTransform rect = (transform as RectTransform);
		RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, eventData.position, eventData.pressEventCamera, out localPoint);
		return localPoint;
	}
	
	public virtual void OnBeginDrag(PointerEventData eventData)
	{
		dragStartPos = ScreenToLocal(eventData);
	}
	
	public virtual void OnDrag(PointerEventData eventData)
	{
		if (isTopLoading)
			return;
		
		Vector2 localPoint = ScreenToLocal(eventData);
		Vector2 dif = localPoint - dragStartPos;
		dragStartPos = localPoint;
		float extra = -dif.y;
		
		float tweenPos = 0;
		if (currentPos > 0 && extra > 0)
		{
			tweenPos = Mathf.Abs(currentPos);
		}
		else if (-currentPos > addMaskSize && extra < 0)
		{
			tweenPos = -currentPos - addMaskSize;
		}
		
		//对超过tween距离的进行照顾
		tweenPos = Mathf.Min(tweenPos, tweenSize);
		
		// Example: tweenSize 100, overscrolled 50 gives (1 - 0.5)^2 = 0.25 of normal speed; at 100
		// it gives 0.
		float speed = Mathf.Pow((1 - tweenPos / tweenSize), 2);
        if (topLoading != null)
        {
		    topLoading.gameObject.SetActive(false);
        }
		// Shown once the list is pulled down at least half of tweenSize.
		if (currentPos >= tweenSize * 0.5f && topLoading != null)
		{
			topLoading.gameObject.SetActive(true);
		}
		currentPos += extra * dragSpeed * speed;
		UpdateCurrentPos();
	}
	
	private void TweenHandleFunction(float d)
	{
		currentPos = d;
		UpdateCurrentPos();
	}

	public virtual void OnEndDrag(PointerEventData eventData)
	{
		if (topLoading != null && topLoading.gameObject.activeSelf)
		{
			topLoading.gameObject.SetActive(false);
			if (dealDragTopHandler != null)
			{
				isTopLoading = true;
				dealDragTopHandler();
			}
		}
		if (isTopLoading)
			return;
		
		LTDescr ltd = null;
		if (currentPos > 0)
		{
			
			ltd = LeanTween.value(gameObject, TweenHandleFunction, currentPos, 0, 0.4f);
		} 
		else if (-currentPos > addMaskSize)
		{
			// When the content is shorter than the mask, the target is 0.
			ltd = LeanTween.value(gameObject, TweenHandleFunction, currentPos, Mathf.Min(0, -addMaskSize), 0.4f);
		}
		else if (eventData != null)
		{
			Vector2 localPoint = ScreenToLocal(eventData);
			Vector2 dif = localPoint - dragStartPos;
			dragStartPos = localPoint;
			// Release speed from the last frame's movement; the target moves 0.2 s of it and is
			// clamped into range.
			float v = dif.y / Time.deltaTime;
			float targetPos = currentPos - v * 0.2f;
			targetPos = Mathf.Clamp(targetPos, -addMaskSize, 0);
			ltd = LeanTween.value(gameObject, TweenHandleFunction, currentPos, targetPos, 0.4f);
		}
		if (ltd != null) {
			ltd.setEase(curveEdage);
		}
		
	}
	/// <summary>
	/// time <=0 no tween move
	/// </summary>
	/// <param name="pos">Pos.</param>
	/// <param name="time">Time.</param>
	public void ScrollToPos(float pos, float time = 0.5f)
	{
		if (isTopLoading)
			return;
		// Stops any running tween on this object so the two do not fight over currentPos.
		LeanTween.cancel(gameObject);
		pos = Mathf.Clamp(pos, Mathf.Min(0,-addMaskSize), 0);
		if (time > 0)
		{
			LeanTween.value(gameObject, TweenHandleFunction, currentPos, pos, time).setEase(curveEdage);
		}
		else 
		{
			currentPos = pos;
			UpdateCurrentPos();
		}
	}

	protected virtual void UpdateCurrentPos()
	{
		
	}

}
