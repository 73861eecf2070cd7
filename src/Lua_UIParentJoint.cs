/// <summary>
/// Binds UIParentJoint for SLua: the AddChild method plus an integer index property, registered on
/// a type table linked to MonoBehaviour. AddChild forwards a Transform and an Int32 from Lua to the
/// component and reports only success, while index uses the usual getter/setter pair.
/// </summary>
public class Lua_UIParentJoint : SLua.LuaObject
{
    static public void reg(System.IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "UIParentJoint");
        // This overload registers AddChild as a callable method rather than a property. Lua calls
        // it as obj:AddChild(t, n), which puts obj at index 1, t at 2 and n at 3.
        SLua.LuaObject.addMember(l, AddChild);
        SLua.LuaObject.addMember(l, "index", get_index, set_index, true);
        SLua.LuaObject.createTypeMetatable(l, null, typeof(UIParentJoint), typeof(UnityEngine.MonoBehaviour));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int AddChild(System.IntPtr l)
    {
        try
        {
            UIParentJoint self = (UIParentJoint)checkSelf(l);
            UnityEngine.Transform a1;
            checkType(l, 2, out a1);
            System.Int32 a2;
            checkType(l, 3, out a2);
            // Both arguments are converted before the call, so a bad argument throws before
            // AddChild runs. Nothing the call returns is pushed back to Lua.
            self.AddChild(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_index(System.IntPtr l)
    {
        try
        {
            UIParentJoint self = (UIParentJoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.index);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_index(System.IntPtr l)
    {
        try
        {
            UIParentJoint self = (UIParentJoint)checkSelf(l);
            int v;
            // index is converted from stack index 2 as an int, the same way UIJoint.order is.
            checkType(l, 2, out v);
            self.index = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }
}
