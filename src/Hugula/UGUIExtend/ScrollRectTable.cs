using UnityEngine;
using SLua;

namespace Hugula.UGUIExtend
{
    /// <summary>
    /// A table of ScrollRectItem rows under this object.
    /// </summary>
    [CustomLuaClass]
    public class ScrollRectTable : MonoBehaviour
    {
        /// <summary>
        /// Every row under the table, inactive ones too, drops its references.
        /// </summary>
        public void OnDestroy()
        {
            ScrollRectItem[] items = gameObject.GetComponentsInChildren<ScrollRectItem>(true);
            for (int i = 0; i < items.Length; i++)
                items[i].Destroy();
        }
    }
}
