namespace SLua {
    using System;

    /// <summary>
    /// The engine's own types that scripts make, registered before the game's (order 0, ahead of
    /// BindCustom) through their binder classes.
    /// </summary>
    [LuaBinder(0)]
    public class BindUnity {
        public static Action<IntPtr>[] GetBindList() {
            Action<IntPtr>[] bindList = new Action<IntPtr>[]{
                global::Lua_UnityEngine_WaitForSeconds.reg
            };
            return bindList;
        }
    }
}
