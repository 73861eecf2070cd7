/*
 * Stacks TLayoutItem children along one axis, downward when vertical or rightward when horizontal,
 * and makes each fill the container's full cross size. Items register through AddChild and
 * RemoveChild, which TLayoutItem calls, or are collected from active children in OnEnable; the
 * list is kept sorted by sortIndex. A change only sets shouldRebuild, and LateUpdate rebuilds at
 * most once per frame; setting dir rebuilds at once.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

using SLua;

[CustomLuaClass]
[ExecuteInEditMode]
public class TLayout : UIBehaviour 
{
	[SerializeField]
	private TLayoutDirection _dir = TLayoutDirection.Vertical;
	
	private bool shouldRebuild = true;
	private List<TLayoutItem> items = new List<TLayoutItem>();
	
	public TLayoutDirection dir
	{
		get
		{
			return _dir;
		}
		set
		{
			if(_dir != value)
			{
				_dir = value;
				Rebuild();
			}
		}
	}
	
	public void AddChild(TLayoutItem item)
	{
		items.Add(item);
		Sort();
		
		MarkAsRebuild();
	}
	
	public void RemoveChild(TLayoutItem item)
	{
		items.Remove(item);
		Sort();
		
		MarkAsRebuild();
	}
	
	public void Sort()
	{
		// List.Sort is not stable, so items with equal sortIndex may change order from one sort to
		// the next.
		items.Sort(SortFunc);
	}
	
	private int SortFunc(TLayoutItem a, TLayoutItem b)
	{
		if(a.sortIndex < b.sortIndex)
		{
			return -1;
		}
		else if(a.sortIndex == b.sortIndex)
		{
			return 0;
		}
		else
		{
			return 1;
		}
	}
	
	public void MarkAsRebuild()
	{
		shouldRebuild = true;
	}

	public void Rebuild()
	{
		RectTransform rect = (RectTransform)(transform);
		
		//全部大小
		float size = 0f;
		if(_dir == TLayoutDirection.Vertical)
		{
			size = rect.rect.size.y;
		}
		else
		{
			size = rect.rect.size.x;
		}
		
		float totalForceSize = 0f;
		float totalPercent = 0f;
		
		int percentSubCount = 0;
		int forceSubCount = 0;
		
		for(int i = 0; i < items.Count; ++i)
		{
			TLayoutItem item = items[i];
			RectTransform itemRect = item.transform as RectTransform;
			if(null != itemRect)
			{
				float scaleFactor = 1.0f;
				// Fixed sizes are counted after multiplying by the item's local scale on the
				// layout axis.
				if(_dir == TLayoutDirection.Horizontal)
				{
					scaleFactor = itemRect.localScale.x;
				}
				else if(_dir == TLayoutDirection.Vertical)
				{
					scaleFactor = itemRect.localScale.y;
				}
				else
				{
					scaleFactor = 1.0f;
				}
				
				// An item with forceSize above 0 is fixed even if it also has a percent. Otherwise
				// a positive percent makes it a weighted item, and a percent of 0 or less is reset
				// to 0.
				if(item.forceSize > 0)
				{
					totalForceSize += item.forceSize * scaleFactor;
					++forceSubCount;
				}
				else if(item.percent > 0)
				{
					totalPercent += item.percent;
					++percentSubCount;
				}
				else if(item.percent <= 0)
				{
					item.percent = 0;
				}
			}
		}
		
		//算出来剩余大小
		float remain = size - totalForceSize;
		// Example: a height of 500, one fixed item of 100 at scale 1, and weights 1 and 3 leave
		// 400, so averageSize is 100 per weight unit and the weighted items get 100 and 300.
		if(remain > 0)
		{
			//没有设置权值的情况
			if(percentSubCount == 0)
			{
				// With no weights, the space left is split evenly among the non-fixed items; if
				// every item is fixed the divisor is 0, and the float result is never used.
				float averageSize = remain / (items.Count - forceSubCount);
				
				for(int i = 0; i < items.Count; ++i)
				{
					RectTransform itemRect = items[i].transform as RectTransform;
					if(null != itemRect)
					{
						if(items[i].forceSize > 0)
						{
							items[i].shouldSize = items[i].forceSize * (_dir == TLayoutDirection.Horizontal ? itemRect.localScale.x : itemRect.localScale.y);
						}
						else
						{
							items[i].shouldSize = averageSize;
						}
					}
				}
			}
			else
			{
				float averageSize = remain / totalPercent;
				
				for(int i = 0; i < items.Count; ++i)
				{
					RectTransform itemRect = items[i].transform as RectTransform;
					if(null != itemRect)
					{
						if(items[i].forceSize > 0)
						{
							items[i].shouldSize = items[i].forceSize * (_dir == TLayoutDirection.Horizontal ? itemRect.localScale.x : itemRect.localScale.y);
						}
						else
						{
							// Items whose percent is 0 get size 0 here.
							items[i].shouldSize = averageSize * items[i].percent;
						}
					}
				}
			}
		}
		else
		{
			// When fixed sizes use up all the space, every item gets forceSize times its scale, so
			// a non-fixed item with forceSize 0 collapses to 0.
			for(int i = 0; i < items.Count; ++i)
			{
				RectTransform itemRect = items[i].transform as RectTransform;
				if(null != itemRect)
				{
					items[i].shouldSize = items[i].forceSize * (_dir == TLayoutDirection.Horizontal ? itemRect.localScale.x : itemRect.localScale.y);
				}
			}
		}

		//开始遍历设置
		Vector2 itempos = Vector2.zero;
		for(int i = 0; i < items.Count; ++i)
		{
			// Positions assume a top-left anchor and pivot, which TLayoutItem sets, so vertical
			// items step down in negative y and horizontal items step right in positive x.
			RectTransform itemRect = (RectTransform)items[i].transform;
			
			//anchor都是在左上角
			
			//anchor pos 就是自己的
			itemRect.anchoredPosition = itempos;
			
			//size
			if(_dir == TLayoutDirection.Vertical)
			{
				itemRect.sizeDelta = new Vector2(rect.rect.size.x, items[i].shouldSize);
				itempos.y -= items[i].shouldSize;
			}
			else
			{
				itemRect.sizeDelta = new Vector2(items[i].shouldSize, rect.rect.size.y);
				itempos.x += items[i].shouldSize;
			}
			
		}
	}

	void LateUpdate()
	{
		if(shouldRebuild)
		{
			// The flag is cleared before rebuilding, so a request raised during Rebuild, such as
			// from resetting an item's percent, stays set for the next frame.
			shouldRebuild = false;
			Rebuild();
		}
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		
		//get all items
		int childCount = transform.childCount;
		items.Clear();
		for(int i = 0; i < childCount; ++i)
		{
			Transform child = transform.GetChild(i);
			// Only active children that have a TLayoutItem are collected, and each one is pointed
			// at this layout.
			if(child.gameObject.activeSelf)
			{
				TLayoutItem item = child.gameObject.GetComponent<TLayoutItem>();
				if(item != null)
				{
					item.parent = this;
					items.Add(item);
				}
			}
		}
		Sort();
		
		MarkAsRebuild();
	}
	
	//    Callback for when the RectTransform is enabled or has changed.
	protected override void OnRectTransformDimensionsChange ()
	{
		MarkAsRebuild();
	}
}
