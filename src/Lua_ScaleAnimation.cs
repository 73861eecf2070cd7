/*
 * Gives Lua read and write access to the from and to Vector3 fields of a ScaleAnimation through
 * getter and setter stubs, which reg attaches to the ScaleAnimation type table. Getters push a
 * success flag and then the value, and return 2. Setters read the new value from slot 2, after the
 * instance in slot 1, and return 1.
 */
using System;
using System.Linq;
using UnityEngine;
using SLua;
using LuaInterface;

public class Lua_ScaleAnimation : LuaObject {
    public Lua_ScaleAnimation()
    {
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_from(IntPtr l)
    {
        try
        {
            ScaleAnimation self = (ScaleAnimation)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.from);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_from(IntPtr l)
    {
        try
        {
            ScaleAnimation self = (ScaleAnimation)checkSelf(l);
            UnityEngine.Vector3 v;
            // checkType converts the Lua value at slot 2 into a Vector3, and any exception it
            // raises is returned to Lua by the catch.
            checkType(l, 2, out v);
            self.from = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_to(IntPtr l)
    {
        try
        {
            ScaleAnimation self = (ScaleAnimation)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.to);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_to(IntPtr l)
    {
        try
        {
            ScaleAnimation self = (ScaleAnimation)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l, 2, out v);
            self.to = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "ScaleAnimation");
        addMember(l, "from", get_from, set_from, true);
        addMember(l, "to", get_to, set_to, true);
        // No constructor is passed, so Lua cannot create instances, and TTweenAnimation is given
        // as the base type.
        createTypeMetatable(l, null, typeof(ScaleAnimation), typeof(TTweenAnimation));
    }
}
