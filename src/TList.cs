/*
 * A virtualized vertical list keeps one TListDataItem per id in datas (display order) and datasMap
 * (lookup by id). Only entries whose computed position overlaps the mask get a pooled TListItem
 * view. Callers run Init, then AddData for the initial batch, then InitDone, which sorts, lays
 * everything out and selects the first entry. After that, AddData, RemoveData, UpdateScore and
 * UpdateSize insert or move entries and lay out again from the first changed index. Each layout
 * pass then runs UpdateCurrentPos, which binds or releases views and calls onRenderFunc for newly
 * bound ones.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;
using SLua;
using Hugula;

[CustomLuaClass]
public class TList : TScroller
{
	/// <summary>
	/// Template cloned by CreateFunc for the pool; its type also decides isSelectable in Init.
	/// </summary>
	public TListItem itemPrefab;
	/// <summary>
	/// Called with a view and its entry id; UpdateCurrentPos, UpdateData and UpdateSize call it
	/// directly, so it must be set before entries are laid out.
	/// </summary>
	public System.Action<TListItem, int> onRenderFunc;
	public System.Action<TListItem, int> onClickFunc;
	public System.Action<int> onSelectFunc;
	public System.Action<int> onDeSelectFunc;
	[HideInInspector]
	public bool isSelectable;
	/// <summary>
	/// datas and datasMap always hold the same entries; index on each entry mirrors its position in
	/// datas after a layout pass.
	/// </summary>
	private List<TListDataItem> datas = new List<TListDataItem>();
	private Dictionary<int, TListDataItem> datasMap = new Dictionary<int, TListDataItem>();
	/// <summary>
	/// -1 means nothing is selected.
	/// </summary>
	private int selectId = -1;
	public bool isAutoScrollBottom = true;
	public bool isAutoScrollTop = true;
	/// <summary>
	/// True orders entries by ascending score, false by descending score.
	/// </summary>
	public bool sortClock = true;
	/// <summary>
	/// Spacing between entries; half of it also pads above the first entry and below the last.
	/// </summary>
	public float gap = 15;
	/// <summary>
	/// While false, AddData only collects entries unsorted; InitDone sorts them and sets it true.
	/// </summary>
	bool isInit = false;
	internal EasyObjectPool<TListItem> prefabPool;

	/// <summary>
	/// Pool factory: the clone keeps its local layout under this transform, and Init points the
	/// item back at this list so clicks reach onClickFunc.
	/// </summary>
	TListItem CreateFunc()
	{	
		GameObject obj = GameObject.Instantiate(itemPrefab.gameObject);
		obj.SetActive(true);
		obj.transform.SetParent(this.transform,false);
		TListItem item = obj.GetComponent<TListItem>();
		item.Init(this);
		return item;
	}

	void ClearFunc(TListItem item)
	{
	}

	/// <summary>
	/// Views are destroyed here rather than returned to the pool, and the callbacks are dropped.
	/// </summary>
	public void OnDestroy()
	{
		for (int i = 0; i < datas.Count; i++) {
			datas[i].Destroy();
		}
		datas.Clear();
		datasMap.Clear();
        if (prefabPool != null)
        {
            prefabPool.Clear();
        }
		onRenderFunc = null;
		onClickFunc = null;
		onSelectFunc = null;
		onDeSelectFunc = null;
	}

	protected override void Awake()
	{
		base.Awake();
	}

	/// <summary>
	/// Each entry recomputes its on-screen position; onRenderFunc runs only for views bound in this
	/// pass, so views that stay visible are not redrawn.
	/// </summary>
	protected override void UpdateCurrentPos()
	{
		base.UpdateCurrentPos();
		for (int i = 0; i < datas.Count; i++) {
			bool isNew = datas[i].UpdatePos();
			if (isNew) {
				onRenderFunc(datas[i].item, datas[i].id);
			}
		}
	}

	/// <summary>
	/// The pool is created once; Clear returns any bound views to it and isInit goes false, so
	/// AddData starts a new batch.
	/// </summary>
	public void Init()
	{
		if (prefabPool == null) {
			prefabPool = new EasyObjectPool<TListItem>(CreateFunc, ClearFunc);
			isSelectable = (itemPrefab is TListItemSelectable);
		} 
		Clear ();
		isInit = false;
	}

	public void InitDone()
	{
		isInit = true;
		if (datas.Count == 0)
			return;
		// With sortClock true, lower scores sort first; equal scores compare equal, so their
		// relative order is left to List.Sort.
		datas.Sort((a, b) =>
            {
            if (a.score > b.score)
                return sortClock ? 1 : -1;
            else if (a.score == b.score)
                return 0;
            else
                return sortClock ? -1 : 1;
		   });
		HandleChangeData(0, datas.Count);

		//默认设置选中处理
		if (selectId == -1 && datas.Count > 0) {
			// Only happens when nothing is selected; ChildSelect does nothing when the prefab is
			// not selectable.
			ChildSelect(datas[0].id);
		}
	}

	/// <summary>
	/// Virtual so a subclass can supply a derived data item.
	/// </summary>
	protected virtual TListDataItem CreateItem(int id, int score, float size)
	{
		return new TListDataItem(id, score, size, this);
	}

	/// <summary>
	/// For an id already present, only the score is updated and size is ignored; a new id is
	/// inserted in sorted position and layout runs from there.
	/// </summary>
	public void AddData(int id, int score, float size)
	{
		if (!isInit) {
			if (!datasMap.ContainsKey(id)) {
				TListDataItem data = CreateItem(id, score, size);
				data.index = datas.Count;
				datas.Add(data);
				datasMap.Add(id, data);
			}
		} else {
			if (datasMap.ContainsKey(id)) {
				TListDataItem dataItem = datasMap[id];
				if (dataItem.score != score) {
					UpdateScore(id, score);
				}
			} else {
				TListDataItem data = CreateItem(id, score, size);
				datasMap.Add(id, data);
				int insertIndex = InsertDataToList(data);
				HandleChangeData(insertIndex, datas.Count);
				// Example: maskSize 500, new last entry size 60 at shouldPos 540 gives 540 - 500 =
				// 40 < 60, so the list scrolls to the bottom.
				if (isAutoScrollBottom && insertIndex == datas.Count - 1) {
					ScrollToBottom(true);
				} else if (insertIndex == 0) {
					// A new first item pushes everything below it down. Shifting currentPos by its
					// size and the gap keeps the rows already shown in place.
					currentPos -= size + gap;
					if (isAutoScrollTop) {
						ScrollToTop(true);
					}
				}
			}
		}
	}

	/// <summary>
	/// After removal, a selected entry's selection moves to the entry now at the same index
	/// (formerly the next one), else to the previous one, else to none.
	/// </summary>
	public void RemoveData(int id)
	{
		if (datasMap.ContainsKey(id)) {
			TListDataItem data = datasMap[id];
			int index = data.index;
			data.Clear();
			datas.Remove(data);
			datasMap.Remove(id);
			if (selectId == id) {
				if (index < datas.Count) {
					ChildSelect(datas[index].id);
				} else if (index - 1 >= 0) {
					ChildSelect(datas[index - 1].id);
				} else {
					selectId = -1;
				}
			}
			// Removing the last entry runs no loop steps but still recomputes the content size and
			// view positions.
			HandleChangeData(index, datas.Count);
		}
	}

	/// <summary>
	/// Resets selection and scroll offset and returns views to the pool; the pool and callbacks
	/// stay.
	/// </summary>
	public void Clear()
	{
		selectId = -1;
		currentPos = 0;
		for (int i = 0; i < datas.Count; i++) {
			datas[i].Clear();
		}
		datasMap.Clear();
		datas.Clear();
	}

	/// <summary>
	/// Re-renders only an entry that has a bound view and is still visible at its last computed
	/// position; layout is unchanged.
	/// </summary>
	public void UpdateData(int id)
	{
		if (datasMap.ContainsKey(id)) { 
			TListDataItem data = datasMap[id];
			if (data.item != null) {
				if (data.JudgeShouldShow(data.shouldPos)) {
					onRenderFunc(data.item, data.id);
				}
			}
		}
	}

	/// <summary>
	/// Every later pos depends on this size, so layout reruns from this entry to the end.
	/// </summary>
	public void UpdateSize(int id, int size)
	{
		if (datasMap.ContainsKey(id)) { 
			TListDataItem data = datasMap[id];
			data.size = size;
			if (data.item != null) {
				if (data.JudgeShouldShow(data.shouldPos)) {
					data.UpdateSize();
					onRenderFunc(data.item, data.id);
				}
			}
			HandleChangeData(data.index, datas.Count);
		}
	}
	
	/// <summary>
	/// The entry is taken out and reinserted; layout restarts at the smaller of the old and new
	/// index, since entries between them shift by one.
	/// </summary>
	public void UpdateScore(int id, int score)
	{
		if (datasMap.ContainsKey(id)) {
			TListDataItem dataItem = datasMap[id];
			
			if (dataItem.score != score) {
				int orgIndex = dataItem.index;
				datas.Remove(dataItem);
				dataItem.score = score;
				int changeIndex = InsertDataToList(dataItem);
				changeIndex = Mathf.Min(orgIndex, dataItem.index);
				HandleChangeData(changeIndex, datas.Count);
			}
		}
	}

	//通过clock需要 保证所有的都排序
	private int InsertDataToList(TListDataItem data)
	{
		// Inserts before the first entry that should follow data; equal scores order by ascending
		// id. Example with sortClock true: existing (score 3, id 4) and new (score 3, id 2) insert
		// before it. Later entries' index values are left for HandleChangeData.
		int changeIndex = -1;
		for (int i = 0; i < datas.Count; i++) {
			if (sortClock ? datas[i].score > data.score : datas[i].score < data.score) {
				datas.Insert(i, data);
				changeIndex = i;
				break;
			}  else if (datas[i].score == data.score && datas[i].id > data.id) {
				datas.Insert(i, data);
				changeIndex = i;
				break;
			}
		}
		if (changeIndex == -1) {
			datas.Add(data);
			changeIndex = datas.Count - 1;
		}
		data.index = changeIndex;
		return changeIndex;

	}

	// end后一个数据不做处理
	private void HandleChangeData(int from = 0, int end = 0)
	{
		// Rewrites index and pos only for [from, end), so from must be the first changed index.
		// Example gap 15: the first pos is 7.5; with size 100 the next is 122.5. Content size is
		// the last pos plus size plus 7.5.
		if (datas.Count == 0) {
			return;
		}
		for (int i = from; i < end; i++) {
			datas[i].index = i;
			if (i == 0) {
				datas[i].pos = gap / 2f;
			} else {
				datas[i].pos = datas[i - 1].pos  + datas[i - 1].size + gap;
			}
		}
		SetContentSize(datas[datas.Count - 1].pos  + datas[datas.Count - 1].size + gap / 2f);
		UpdateCurrentPos();
	}
	/// <summary>
	/// Scrolls to index.  index start with 0. time > 0 play tween animation
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="time">Time.</param>
	public void ScrollToIndex(int index, float time = 0.5f)
	{
		if (datas.Count == 0)
			return;
		index = Mathf.Clamp(index, 0, datas.Count - 1);
		TListDataItem data = datas[index];
		// Content scrolls by moving currentPos negative; ScrollToPos clamps the target into the
		// scrollable range.
		ScrollToPos(-data.pos, time);
	}

	public void ScrollToBottom(bool autoCheck, float time = 0.5f)
	{
		if (datas.Count == 0)
			return;
		TListDataItem data = datas[datas.Count - 1];
		if (autoCheck) {
			// With autoCheck, scrolls only when the last entry sits less than its own size below
			// the mask bottom.
			if (data.shouldPos - maskSize < data.size) {
				ScrollToIndex(datas.Count - 1, time);
			}
		} else {
			ScrollToIndex(datas.Count - 1, time);
		}
	}

	public void ScrollToTop(bool autoCheck, float time = 0.5f)
	{
		if (datas.Count == 0)
			return;
		TListDataItem data = datas[0];
		if (autoCheck) {
			// With autoCheck, scrolls only when the first entry is less than twice its size above
			// the top. Example size 60: shouldPos -100 gives 20 > 0, so it scrolls; shouldPos -130
			// gives -10, so it does not.
			if (data.shouldPos + data.size * 2 > 0) {
				ScrollToIndex(0, time);
			}
		} else {
			ScrollToIndex(0, time);
		}
	}

	/// <summary>
	/// The old selection is cleared, reported and re-rendered before the new one is set, reported
	/// and re-rendered.
	/// </summary>
	public void ChildSelect(int id)
	{
		if (id == selectId || !isSelectable)
			return;
		if (datasMap.ContainsKey(selectId)) {
			TListDataItem data = datasMap[selectId];
			data.isSelected = false;
			if (data.item != null) {
				((TListItemSelectable)data.item).isSelected = false;
			}
			if (onDeSelectFunc != null)
				onDeSelectFunc(selectId);
			UpdateData(selectId);
		}
		if (datasMap.ContainsKey(id)) { 
			TListDataItem data = datasMap[id];
			data.isSelected = true;
			if (data.item != null) {
				((TListItemSelectable)data.item).isSelected = true;
			}
			if (onSelectFunc != null)
				onSelectFunc(id);
			UpdateData(id);
			selectId = id;
		}
	}

	/// <summary>
	/// Linear scan; returns 0 when the id is absent, the same value as the first entry's index.
	/// </summary>
	public int GetIndex(int id)
	{
		for (int i = 0; i < datas.Count; i++) {
			if (datas[i].id == id) {
				return datas[i].index;
			}
		}
		return 0;
	}

	/// <summary>
	/// Returns the id at a display index, or -1 past the end.
	/// </summary>
	public int GetIdx(int index)
	{
		if (index < datas.Count) {
			return datas[index].id;
		}
		return -1;
	}

	/// <summary>
	/// True only while the entry has a bound view, that is, while it is visible.
	/// </summary>
	public bool ItemIsActive(int id)
	{
		for (int i = 0; i < datas.Count; i++) {
			if (datas[i].id == id) {
				if (datas[i].item != null) {
					return true;
				} else {
					return false;
				}
			}
		}

		return false;
	}
	
}

/// <summary>
/// Layout record for one entry: pos is its offset within the content, and it owns a pooled view
/// only while visible.
/// </summary>
public class TListDataItem
{
	public int index;
	public int id;		// file id 
	public int score;	// 展示比重
	public float size;
	public TList parent;
	public float pos;		// 距离父类0 点高度
	public float shouldPos;	// 当前pos 相对应的pos
	public bool isSelected;
	public TListItem item;
	protected RectTransform rt;
	
	public TListDataItem(int id, int score, float size, TList parent)
	{
		this.id = id;
		this.score = score;
		this.size = size;
		this.parent = parent;
	}
	
	/// <summary>
	/// shouldPos = currentPos + pos; for example -300 + 322.5 = 22.5. Returns true only when a view
	/// was just taken from the pool, so the caller renders it.
	/// </summary>
	public virtual bool UpdatePos()
	{
		if (parent == null)
			return false;
		shouldPos = parent.currentPos + pos;
		bool show = JudgeShouldShow(shouldPos);
		bool isNew = false;
		if (item == null && show) {
			item = parent.prefabPool.Get();
			if (null != item) {
				item.gameObject.SetActive(true);
				item.id = id;
				// Pooled views carry the previous entry's selected state, so it is overwritten
				// here.
				if (parent.isSelectable) {
					(item as TListItemSelectable).isSelected = isSelected;
				}
                rt = item.transform as RectTransform;
				isNew = true;
			}
		} else if (item != null && !show) {
			item.gameObject.SetActive(false);
			parent.prefabPool.PushBack(item);
			item = null;
		}
		if (show) {
			// rt belongs to the bound view, so only visible entries are repositioned.
			UpdateAnchoredPosition();
		}
		return isNew;
	}
	
	protected virtual void UpdateAnchoredPosition()
	{
		Vector2 v2 = rt.anchoredPosition;
		// Negated because UI y grows upward while pos grows downward.
		v2.y = -shouldPos;
        rt.anchoredPosition = v2;
		UpdateSize();
	}

	public virtual void UpdateSize()
	{
		Vector2 v2 = rt.sizeDelta;
		v2.y = size;
		rt.sizeDelta = v2;
	}
	
	public void Clear()
	{
		if (item != null) {
			item.gameObject.SetActive(false);
			parent.prefabPool.PushBack(item);
			item = null;
		}
	}
	
	/// <summary>
	/// Visible when any part overlaps [0, maskSize]. Example: maskSize 500, size 60; shouldPos -70
	/// gives -10 &lt; 0, so hidden; -50 is shown; 510 is hidden.
	/// </summary>
	public bool JudgeShouldShow(float shouldPos)
	{

		if (shouldPos + size < 0) {
			return false;
		}
		if (shouldPos > parent.maskSize) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Destroys the view outright instead of pooling it.
	/// </summary>
	public void Destroy()
	{
		if (item != null) {
			item.Destroy();
			GameObject.DestroyImmediate(item.gameObject);
			item = null;
		}
		rt = null;
	}
	
}

[CustomLuaClass]
public class TListItem : ReferGameObjects
{
	/// <summary>
	/// Set by TListDataItem each time this view is bound to an entry.
	/// </summary>
	public int id;
	protected TList parent;
	public void Init(TList parent)
	{
		this.parent = parent;
	}

}
