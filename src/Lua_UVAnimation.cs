/*
 * Gives Lua scripts read and write access to the two speed floats and the property string of a
 * UVAnimation component through SLua. Each getter pushes true and then the value, and returns 2.
 * Each setter reads the new value from stack index 2, assigns it, pushes only true and returns 1.
 * reg names the three members as instance properties and creates the metatable with MonoBehaviour
 * as the base type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UVAnimation : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_uSpeed(IntPtr l)
    {
        try
        {
            UVAnimation self = (UVAnimation)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.uSpeed);
            return 2;
        }
        catch (Exception e)
        {
            // If the object checkSelf returns is not a UVAnimation, the cast throws, and the catch
            // routes that exception to error.
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_uSpeed(IntPtr l)
    {
        try
        {
            UVAnimation self = (UVAnimation)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            // The value is written straight to the field with no range check, so negative or zero
            // speeds pass through.
            self.uSpeed = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_vSpeed(IntPtr l)
    {
        try
        {
            UVAnimation self = (UVAnimation)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.vSpeed);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_vSpeed(IntPtr l)
    {
        try
        {
            UVAnimation self = (UVAnimation)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            self.vSpeed = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_property(IntPtr l)
    {
        try
        {
            UVAnimation self = (UVAnimation)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.property);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_property(IntPtr l)
    {
        try
        {
            UVAnimation self = (UVAnimation)checkSelf(l);
            string v;
            // property is read as a string; no check of its content is made here.
            checkType(l, 2, out v);
            self.property = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "UVAnimation");
        // Each addMember pairs a Lua-visible name with its getter and setter; true marks it as an
        // instance member.
        addMember(l, "uSpeed", get_uSpeed, set_uSpeed, true);
        addMember(l, "vSpeed", get_vSpeed, set_vSpeed, true);
        addMember(l, "property", get_property, set_property, true);
        createTypeMetatable(l, null, typeof(UVAnimation), typeof(UnityEngine.MonoBehaviour));
    }
}
