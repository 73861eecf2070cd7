using System.Collections.Generic;
using UnityEngine;
using Hugula;
using Hugula.UGUIExtend;
using SLua;

/// <summary>
/// One title of a TileScrollTable. Opened, it shows one detail item for each entry of its Lua
/// table, created and filled through the table's RefreshItem; closed, it hides them. Detail items
/// are kept and reused on the next opening.
/// </summary>
[CustomLuaClass]
public class TileScrollItem : ReferGameObjects
{
	public object data;

	private TileScrollTable table;
	// The title's 1-based place in the table's data and the number of entries it holds.
	private int index;
	private int count;
	private List<ScrollRectItem> items = new List<ScrollRectItem>();

	/// <summary>
	/// Shows the title, closed, for entry index of table, which holds count details.
	/// </summary>
	public void Init(TileScrollTable table, int index, int count)
	{
		this.table = table;
		this.index = index;
		this.count = count;
		gameObject.SetActive(true);
		SetItemActive(false);
	}

	/// <summary>
	/// Takes a new detail item under this title, after the ones it has.
	/// </summary>
	public void AddItem(ScrollRectItem item)
	{
		item.transform.SetParent(transform, false);
		item.gameObject.SetActive(true);
		items.Add(item);
	}

	/// <summary>
	/// Opens (true) or closes (false) the title, then lays its children out again.
	/// </summary>
	public void SetItemActive(bool active)
	{
		int shown = active ? count : 0;
		for (int i = 0; i < shown; i++)
		{
			ScrollRectItem item = i < items.Count ? items[i] : null;
			if (item != null)
			{
				item.gameObject.SetActive(true);
			}
			table.RefreshItem(this, item, index, i + 1);
		}
		for (int i = shown; i < items.Count; i++)
		{
			items[i].gameObject.SetActive(false);
		}
		TiledGridLayOut layout = GetComponent<TiledGridLayOut>();
		if (layout != null)
		{
			layout.Reposition();
		}
	}

	/// <summary>
	/// Closes the title, hides it and lets go of its table.
	/// </summary>
	public void Reset()
	{
		for (int i = 0; i < items.Count; i++)
		{
			items[i].gameObject.SetActive(false);
		}
		gameObject.SetActive(false);
		table = null;
		count = 0;
	}

	/// <summary>
	/// Drops the detail items and cleans the referenced components. The table calls it before it
	/// destroys the title, and the engine calls it again then.
	/// </summary>
	public void OnDestroy()
	{
		items.Clear();
		table = null;
		TGUIUtils.Destroy_TileScrollItem(this);
	}
}
