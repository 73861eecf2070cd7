using System.Collections.Generic;
using UnityEngine;
using Hugula.UGUIExtend;
using SLua;

/// <summary>
/// Exposed to Lua. Setting data builds one title per entry of the Lua table, reuses title objects
/// already created and hides the ones left over.
/// </summary>
[CustomLuaClass]//lua中调用的类
public class TileScrollTable : MonoBehaviour
{

    /// <summary>
    /// Title's prefab
    /// </summary>
    public TileScrollItem tilePrefab;

    /// <summary>
    /// detail's prefab
    /// </summary>
    public ScrollRectItem detailPrefab;

    private TiledGridLayOut tgo;

    /// <summary>
    /// table data
    /// </summary>
    private LuaTable _data;

    /// <summary>
    /// dirty refresh item data
    /// </summary>
    public LuaFunction updateItem;

    /// <summary>
    /// switch title begin active or end unactive.
    /// </summary>   
    public LuaFunction titleState;

    /// <summary>
    /// title init.
    /// </summary>
    public LuaFunction titleInit;
    /// <summary>
    /// Allow multi active or not
    /// </summary>
    [Tooltip("Allow multi active or not")]
    public bool canMutliOn = true;

    /// <summary>
    /// Table data
    /// </summary>
    /// <value>The data.</value>
    public LuaTable data
    {
        get { return _data; }
        set
        {
            _data = value;
            // Lua tables are 1-based, and each title keeps its entry i. An entry that is not a
            // table is skipped and takes no title, so titles fill the list slots in order.
            int slot = 0;
            for (int i = 1, max = _data.length(); i <= max; i++)
            {
                LuaTable tempData = _data[i] as LuaTable;
                if (null == tempData)
                {
                    continue;
                }

                TileScrollItem item = null;
                if (slot < tsItemList.Count)
                {
                    item = tsItemList[slot];
                }
                else
                {
                    var tsGO = Object.Instantiate(tilePrefab.gameObject);
                    tsGO.transform.SetParent(transform, false);
                    tsGO.transform.SetAsLastSibling();
                    item = tsGO.GetComponent<TileScrollItem>();
                    tsItemList.Add(item);
                }
                slot++;

                if (null != titleInit)
                {
                    // titleInit runs before item.Init, so the Lua side gets the item before it
                    // receives its index and child count.
                    titleInit.call(i, item as Object);
                }

                item.Init(this, i, tempData.length());
            }

            // Surplus titles are deactivated, not destroyed, so a later larger table can reuse
            // them. Example: 5 titles and 3 table entries hide slots 3 and 4.
            for (int i = slot, max = tsItemList.Count; i < max; i++)
            {
                tsItemList[i].gameObject.SetActive(false);
            }
        }

    }

    private List<TileScrollItem> tsItemList = new List<TileScrollItem>();

    void Start()
    {
        // tgo is overwritten on every call and keeps whatever the last call found or added.
        // RepositionNow uses that one.
        CheckTileLayout(gameObject);
        for (int i = 0, max = tsItemList.Count; i < max; i++)
        {
            CheckTileLayout(tsItemList[i].gameObject);
        }
    }

    /// <summary>
    /// refresh item on parent  
    /// </summary>
    /// <param name="parent">Parent.</param>
    /// <param name="item">Item.</param>
    /// <param name="index">Index.</param>
    /// <param name="pos">Position.</param>
    public void RefreshItem(TileScrollItem parent, ScrollRectItem item, int index, int pos)
    {
        // The detail item is created on demand when the caller passes none. Without detailPrefab
        // the refresh is skipped.
        if (null == item)
        {
            if (null == detailPrefab)
            {
                Debug.LogWarning("没有设置展开后详细信息的预制体，数据不刷新");
                return;
            }

            GameObject tsGO = Object.Instantiate(detailPrefab.gameObject);
            item = tsGO.GetComponent<ScrollRectItem>();
            parent.AddItem(item);
        }
        // index and pos are used unchanged as keys into the Lua tables.
        LuaTable array = data[index] as LuaTable;
        var subData = array[pos];
        if (null != updateItem)
        {
            updateItem.call(item, subData);
        }
    }


    private void CheckTileLayout(GameObject obj)
    {
        tgo = obj.GetComponent<TiledGridLayOut>();
        if (null == tgo)
        {
            Debug.LogWarning(obj.name + "没有设置自动排列和高度自动计算的组件,已自动添加TiledGridLayOut");
            Debug.LogWarning("，并将边距和间距设置为5，如果要自己控制距离，则自己添加TiledGridLayOut组件！");
            tgo = obj.AddComponent<TiledGridLayOut>();
            tgo.offset = 5 * Vector2.one;
            tgo.padding.left = 5;
            tgo.padding.right = 5;
            tgo.padding.top = 5;
            tgo.padding.bottom = 5;
        }
    }

    public void TitleClick(TileScrollItem item)
    {
        if (null == titleState)
        {
            return;
        }
        // When several open titles are allowed, only the clicked title is reported. Otherwise
        // every other title is closed, and titleState runs for every title, the clicked one
        // included.
        if (canMutliOn)
        {
            titleState.call(item);
        }
        else
        {
            for (int i = 0, max = tsItemList.Count; i < max; i++)
            {
                if (tsItemList.Count > i)
                {
                    if (tsItemList[i] != item) //other closed
                    {
                        tsItemList[i].SetItemActive(false);
                    }

                    titleState.call(tsItemList[i]);
                }

            }
        }
    }

    /// <summary>
    /// reset all item
    /// </summary>
    public void Reset()
    {
        // Items are reset and dropped from the list, but their GameObjects remain. The next data
        // assignment instantiates new titles.
        if (tsItemList.Count > 0)
        {
            for (int i = 0, max = tsItemList.Count; i < max; i++)
            {
                tsItemList[i].Reset();
            }
            tsItemList.Clear();
        }

    }

    /// <summary>
    /// reposition the tile's layout.
    /// </summary>
    public void RepositionNow()
    {
        if (null != tgo)
        {
            tgo.Reposition();
        }

    }

    /// <summary>
    /// when destory clear all reference..
    /// </summary>
    public void OnDestroy()
    {
        for (int i = 0; i < tsItemList.Count; i++)
        {
            tsItemList[i].OnDestroy();
            Object.DestroyImmediate(tsItemList[i].gameObject);
        }
        tsItemList.Clear();
        _data = null;
        // The Lua function handles are disposed and nulled so the Lua side can release them.
        if (updateItem != null) updateItem.Dispose();
        updateItem = null;
        if (titleState != null) titleState.Dispose();
        titleState = null;
        if (titleInit != null) titleInit.Dispose();
        titleInit = null;
    }

}
