/*
 * Shows Lua data entries as a stack of rows that slide in, stay a while and then scroll off the
 * top. AddItem queues each table. ShowItem takes the next one, drops any that onCompareData
 * reports equal to the last shown, reuses or clones the item template and tweens it into place.
 * The first row of a run starts AutoScroll, which lifts the whole table by one row height, fades
 * and recycles the top row, and chains itself while later rows remain. isSliding and isFull decide
 * when a new row may start, and a long queue shortens every timing so the rows catch up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[SLua.CustomLuaClass]
public class AutoHideTable : MonoBehaviour
{
    public float upTime = 0.5f;
    public float showTime = 0.5f;
    public float hideTime = 0.3f;
    public float scaleTime = 0.2f;
    public int visibleItemCount = 3;

    public float startAcc = 3;
    public float endAcc = 15;

    public GameObject item;

    public Func<SLua.LuaTable, SLua.LuaTable, bool> onCompareData;

    public Action<GameObject, object> onItemRender;

    public Action<GameObject> onItemShow;

    public Action<GameObject, object> onItemBeginHide;

    public Action onTableHide;



    float itemHeight;
    float tableHeight;
    float topPosition;
    LinkedList<Entity> itemList = new LinkedList<Entity>();
    Queue reuseList = new Queue();
    float realUpTime;
    float realShowTime;
    float realHideTime;
    float realScaleTime;
    float hidePos;
    bool isDequeue;
    Queue waitQueue = new Queue();
    bool isScroll = true;
    /// <summary>
    /// isSliding means an entry is sliding in. isFull means the list is full, so new entries wait
    /// for a scroll.
    /// </summary>
    bool isSliding;
    bool isFull;
    float hidePro;
    int maxCount;
    float curStartPos;
    float curEndPos;
    Vector3 startPos;


    SLua.LuaTable prevShowTable;

    void Awake()
    {
        // Awake needs item set. The template's height and local y fix the per-row step and the
        // first target position.
        itemHeight = (item.transform as RectTransform).rect.height;
        tableHeight = item.transform.localPosition.y;
        startPos = transform.localPosition;
        // ShowItem subtracts one row from each offset before use, so the first row spawns at y 0
        // and slides to the template's y minus one row height.
        curStartPos = itemHeight;
        curEndPos = tableHeight;
        realUpTime = upTime;
        realShowTime = showTime;
        realHideTime = hideTime;
        realScaleTime = scaleTime;
        hidePro = hideTime / (showTime + hideTime);
    }

    void Update()
    {
    }

    public void AddItem(object table)
    {
        waitQueue.Enqueue(table);
        // When no row is sliding and the list is not full, all timings go back to their configured
        // values and the entry shows at once. Otherwise it only waits in the queue.
        if (!isSliding && !isFull)
        {
            maxCount = 0;
            realUpTime = upTime;
            realShowTime = showTime;
            realHideTime = hideTime;
            realScaleTime = scaleTime;
            ShowItem();
        }
        else
        {
            // Only a new peak queue length in [startAcc, endAcc) shortens the timings, and pro
            // falls from 1 toward 0.5. With the defaults 3 and 15, a queue of 9 gives 1 - 6/24 =
            // 0.75, so every time becomes three quarters of its setting.
            if (waitQueue.Count > maxCount && waitQueue.Count >= startAcc && waitQueue.Count < endAcc)
            {
                maxCount = waitQueue.Count;
                var pro = 1 - (maxCount - startAcc) / ((endAcc - startAcc) * 2);
                realUpTime = upTime * pro;
                realHideTime = hideTime * pro;
                realShowTime = showTime * pro;
                realScaleTime = scaleTime * pro;
            }
        }
    }

    /// <summary>
    /// Returns the hide time after any queue-length scaling, not the configured hideTime.
    /// </summary>
    public float GetHideTime()
    {
        return realHideTime;
    }

    void ShowItem()
    {
        GameObject clone;
        var t = (SLua.LuaTable)waitQueue.Dequeue();
        // A null entry returns without showing anything.
        if (t == null)
        {
            return;
        }
        // An entry equal to the previously shown one is discarded, and the next queued entry is
        // tried recursively.
        if (prevShowTable != null)
        {
            if (onCompareData(prevShowTable, t))
            {
                if (waitQueue.Count > 0)
                {
                    ShowItem();
                }
                return;
            }
        }
        isSliding = true;
        prevShowTable = t;
        // Queued entries that follow and compare equal to this one are dropped too, so a burst of
        // equal data shows as one row.
        while (waitQueue.Count > 0)
        {
            var peek = (SLua.LuaTable)waitQueue.Peek();
            if (onCompareData(peek, t))
            {
                waitQueue.Dequeue();
            }
            else
            {
                break;
            }
        }
        if (reuseList.Count > 0)
        {
            clone = (GameObject)reuseList.Dequeue();
        }
        else
        {
            clone = Instantiate(item);
        }
        clone.transform.SetParent(transform, false);
        var listCount = itemList.Count;
        Entity entity = new Entity();
        // Every row starts and ends one row lower than the one before, while AutoScroll lifts the
        // table by the same step. These running offsets are reset only when the list empties and
        // onTableHide is set.
        curStartPos += -itemHeight;
        var pos = clone.transform.localPosition;
        pos.y = curStartPos;
        clone.transform.localPosition = pos;
        clone.SetActive(true);
        int curIndex = 0;
        curEndPos += -itemHeight;
        // Only a row shown into an empty list is marked autoHide, and it starts the AutoScroll
        // chain. The entity joins itemList only in the tween's start callback, so a row still
        // waiting to start is not counted here.
        if (listCount == 0)
        {
            entity.autoHide = true;
        }
        else
        {
            entity.autoHide = false;
        }
        entity.obj = clone;
        entity.table = t;
        if (onItemRender != null)
        {
            onItemRender(clone, t);
        }
        // The scale pop from zero runs alongside the slide. A zero realScaleTime skips it and
        // leaves the current scale.
        if (realScaleTime > 0)
        {
            clone.transform.localScale = Vector3.zero;
            LeanTween.scale(clone, new Vector3(1, 1, 1), realScaleTime);
        }
        LeanTween
            .moveLocalY(clone, curEndPos, realUpTime)
            .setEase(LeanTweenType.linear)
            .setOnComplete(() =>
            {
                isSliding = false;

                if (onItemShow != null)
                {
                    onItemShow(clone);
                }

                // After the slide, the next queued entry follows if there is room. Reaching
                // visibleItemCount sets isFull, so AddItem only queues.
                if (itemList.Count < visibleItemCount && waitQueue.Count > 0 && isFull == false)
                {
                    ShowItem();
                }
                else if (itemList.Count == visibleItemCount)
                {
                    isFull = true;
                }
                if (listCount == 0)
                {
                    AutoScroll();
                }
            })
            .setOnStart(() =>
            {
                itemList.AddLast(entity);
            });
    }

    void AutoScroll()
    {
        var firstNode = itemList.First;
        if (firstNode == null)
        {
            return;
        }
        var firstObj = firstNode.Value.obj;
        // Waits realShowTime, then lifts the table by one row height over realHideTime.
        LeanTween
            .moveLocalY(gameObject, transform.localPosition.y + itemHeight, realHideTime)
            .setDelay(realShowTime)
            .setEase(LeanTweenType.linear)
            .setOnStart(() =>
            {
                var obj = firstObj;
                if (onItemBeginHide != null)
                {
                    onItemBeginHide(obj, firstNode.Value.table);
                }
                // The top row leaves the list as the scroll starts. Its fade then starts a tween
                // back to alpha 1, deactivates the row and queues it for reuse.
                itemList.RemoveFirst();
                LeanTween.alpha(obj, 0, realHideTime)
                .setEase(LeanTweenType.linear)
                .setOnComplete(() =>
                {
                    LeanTween.alpha(obj, 1, 0.1f);
                    obj.SetActive(false);
                    reuseList.Enqueue(obj);
                });
                // Taking a row from a full list frees one slot. If nothing is sliding and data
                // waits, that slot is filled at once and isFull stays set. Otherwise isFull is
                // cleared.
                if (waitQueue.Count > 0 && itemList.Count == visibleItemCount - 1 && isSliding == false)
                {
                    ShowItem();
                    isFull = true;
                }
                else
                {
                    isFull = false;
                }
            })
            .setOnComplete(() =>
            {
                // A remaining row that is not autoHide continues the chain. An empty list clears
                // prevShowTable so equal data can show again, and only with onTableHide set does
                // it also restore the table position and offsets.
                var curNode = itemList.First;
                if (curNode != null && curNode.Value.autoHide == false)
                {
                    AutoScroll();
                }
                if (curNode == null)
                {
                    prevShowTable = null;
                }
                if (curNode == null && onTableHide != null)
                {
                    transform.localPosition = startPos;
                    curStartPos = itemHeight;
                    curEndPos = tableHeight;
                    onTableHide();
                }
            });
    }

    public void RemoveItem()
    {
    }

    /// <summary>
    /// Drops the callbacks and every Lua table held by the queue, the last-shown slot and the rows.
    /// Pooled objects and running tweens are left as they are.
    /// </summary>
    public void OnDestroy()
    {
        onCompareData = null;
        onItemRender = null;
        onItemShow = null;
        onItemBeginHide = null;
        onTableHide = null;

        prevShowTable = null;
        waitQueue.Clear();

        foreach (var item in itemList)
        {
            item.table = null;
        }
        itemList.Clear();
    }

    /// <summary>
    /// One shown row: its object, whether it starts the scroll chain, and its data table.
    /// </summary>
    class Entity
    {
        public GameObject obj;
        public bool autoHide;
        public object table;
    }
}
