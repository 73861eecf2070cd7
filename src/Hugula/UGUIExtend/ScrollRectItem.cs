using SLua;

namespace Hugula.UGUIExtend
{
    /// <summary>
    /// One row of a table: its referenced objects and the data shown in it.
    /// </summary>
    [CustomLuaClass]
    public class ScrollRectItem : ReferGameObjects
    {
        public object data;
    }
}
