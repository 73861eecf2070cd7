using System;
using SLua;

namespace Hugula.UGUIExtend
{
    /// <summary>
    /// Where the UI and the map camera report pointer events to Lua. Each handler gets the sender
    /// (the GameObject or component concerned) and the event's argument. Lua sets the handlers;
    /// until then the events go nowhere.
    /// </summary>
    [CustomLuaClass]
    public static class UGUIEvent
    {
        public static Action<object, object> onPressHandle = delegate { };
        public static Action<object, object> onClickHandle = delegate { };
        public static Action<object, object> onDragHandle = delegate { };
        public static Action<object, object> onDropHandle = delegate { };
        public static Action<object, object> onCustomerHandle = delegate { };
    }
}
