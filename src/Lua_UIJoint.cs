/// <summary>
/// Binds the integer order member of the UIJoint MonoBehaviour for SLua. reg registers one
/// property: its getter returns the value after a true success flag, and its setter takes the new
/// value from stack index 2.
/// </summary>
public class Lua_UIJoint : SLua.LuaObject
{
    static public void reg(System.IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "UIJoint");
        SLua.LuaObject.addMember(l, "order", get_order, set_order, true);
        SLua.LuaObject.createTypeMetatable(l, null, typeof(UIJoint), typeof(UnityEngine.MonoBehaviour));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_order(System.IntPtr l)
    {
        try
        {
            UIJoint self = (UIJoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.order);
            return 2;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_order(System.IntPtr l)
    {
        try
        {
            UIJoint self = (UIJoint)checkSelf(l);
            int v;
            // A Lua number assigned to order is converted to int here. If the conversion throws,
            // the assignment is skipped and the exception goes to error.
            checkType(l, 2, out v);
            self.order = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }
}
