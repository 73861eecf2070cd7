/*
 * Prepares UI components for destruction. Destroy_Object dispatches on runtime type: it strips
 * listeners from Button, Toggle and Slider events, and calls the component's own OnDestroy or
 * Destroy for the list, scroll and text types. For ReferGameObjects, TileScrollItem and
 * ScrollRectItem it walks their monos arrays, sending each entry back through Destroy_Object
 * before dropping their references. Any other type is left untouched.
 */
using Hugula;
using Hugula.UGUIExtend;
using UnityEngine;
using UnityEngine.UI;
public class TGUIUtils
{
    public static void Destroy_ReferGameObject(ReferGameObjects referObjs)
    {
        // A ReferGameObjects is processed once, because isDestroyed is set at the end; a missing
        // monos array also ends the call.
        if (referObjs.isDestroyed)
        {
            return;
        }
        if (referObjs.monos == null)
        {
            return;
        }
        // Null entries are skipped, and each remaining entry is cleaned by type, so nested
        // referencers are handled recursively.
        for (int i = 0; i < referObjs.monos.Length; i++)
        {
            if (!(referObjs.monos[i] == null))
            {
                Destroy_Object(referObjs.monos[i]);
            }
        }
        // Set only after every entry is handled; nulling refers and monos releases the held
        // references.
        referObjs.isDestroyed = true;
        referObjs.refers = null;
        referObjs.monos = null;
    }
    public static void Destroy_TileScrollItem(TileScrollItem tileScrollItem)
    {
        if (tileScrollItem.isDestroyed)
        {
            return;
        }
        if (tileScrollItem.monos == null)
        {
            return;
        }
        for (int i = 0; i < tileScrollItem.monos.Length; i++)
        {
            if (!(tileScrollItem.monos[i] == null))
            {
                Destroy_Object(tileScrollItem.monos[i]);
            }
        }
        // isDestroyed is left unchanged here, but a repeated call still returns early because
        // monos is now null.
        tileScrollItem.refers = null;
        tileScrollItem.monos = null;
        tileScrollItem.data = null;
    }
    public static void Destroy_ScrollRectItem(ScrollRectItem scrollRectItem)
    {
        if (scrollRectItem.isDestroyed)
        {
            return;
        }
        if (scrollRectItem.monos == null)
        {
            return;
        }
        for (int i = 0; i < scrollRectItem.monos.Length; i++)
        {
            if (!(scrollRectItem.monos[i] == null))
            {
                Destroy_Object(scrollRectItem.monos[i]);
            }
        }
        // As with the tile item, data is cleared too, and a second call stops at the null monos
        // check.
        scrollRectItem.refers = null;
        scrollRectItem.monos = null;
        scrollRectItem.data = null;
    }
    public static void Destroy_Object(Object obj)
    {
        // Tests run in order and the first match returns, so an object matching several types gets
        // only the first cleanup.
        if (obj is Button)
        {
            Button button = obj as Button;
            // RemoveAllListeners removes only listeners added at runtime; persistent ones set in
            // the Inspector stay.
            button.onClick.RemoveAllListeners();
            return;
        }
        if (obj is Toggle)
        {
            Toggle toggle = obj as Toggle;
            toggle.onValueChanged.RemoveAllListeners();
            return;
        }
        if (obj is Slider)
        {
            Slider slider = obj as Slider;
            slider.onValueChanged.RemoveAllListeners();
            return;
        }
        if (obj is ScrollRectTable)
        {
            ScrollRectTable scrollRectTable = obj as ScrollRectTable;
            scrollRectTable.OnDestroy();
            return;
        }
        if (obj is TList)
        {
            TList tList = obj as TList;
            tList.OnDestroy();
            return;
        }
        if (obj is ScaleScroll)
        {
            ScaleScroll scaleScroll = obj as ScaleScroll;
            scaleScroll.OnDestroy();
            return;
        }
        if (obj is TUIList)
        {
            TUIList tUIList = obj as TUIList;
            tUIList.OnDestroy();
            return;
        }
        if (obj is TileScrollTable)
        {
            TileScrollTable tileScrollTable = obj as TileScrollTable;
            tileScrollTable.OnDestroy();
            return;
        }
        if (obj is AutoHideTable)
        {
            AutoHideTable autoHideTable = obj as AutoHideTable;
            autoHideTable.OnDestroy();
            return;
        }
        if (obj is TScrollEvent)
        {
            TScrollEvent tScrollEvent = obj as TScrollEvent;
            tScrollEvent.OnDestroy();
            return;
        }
        if (obj is TypewriterEffect)
        {
            TypewriterEffect typewriterEffect = obj as TypewriterEffect;
            typewriterEffect.OnDestroy();
            return;
        }
        if (obj is NTextInput)
        {
            NTextInput nTextInput = obj as NTextInput;
            nTextInput.Destroy();
            return;
        }
        if (obj is ReferGameObjects)
        {
            ReferGameObjects referGameObjects = obj as ReferGameObjects;
            if (referGameObjects.isDestroyed)
            {
                return;
            }
            Destroy_ReferGameObject(referGameObjects);
            return;
        }
        else
        {
            if (obj is TileScrollItem)
            {
                TileScrollItem tileScrollItem = obj as TileScrollItem;
                if (tileScrollItem.isDestroyed)
                {
                    return;
                }
                Destroy_TileScrollItem(tileScrollItem);
                return;
            }
            else
            {
                // Anything not matched above, including null, reaches this point and is ignored.
                if (!(obj is ScrollRectItem))
                {
                    return;
                }
                ScrollRectItem scrollRectItem = obj as ScrollRectItem;
                if (scrollRectItem.isDestroyed)
                {
                    return;
                }
                Destroy_ScrollRectItem(scrollRectItem);
                return;
            }
        }
    }
}
