/*
 * Binds a ScaleScroll for Lua. It covers an OnDestroy method, three delegate fields that Lua can
 * only set, and two boolean fields with full get and set access. The delegate setters use the
 * operation code returned by LuaDelegation.checkDelegate to replace, add to or remove from the
 * existing delegate. reg registers all members as instance members and gives MonoBehaviour as the
 * base type.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;

public class Lua_ScaleScroll : LuaObject {
    public Lua_ScaleScroll()
    {
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int OnDestroy(IntPtr l)
    {
        try
        {
            ScaleScroll self=(ScaleScroll)checkSelf(l);
            // The stub calls the component's OnDestroy directly and only reports success back.
            self.OnDestroy();
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) 
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onScrollMove(IntPtr l)
    { 
        try {
            ScaleScroll self = (ScaleScroll)checkSelf(l);
            System.Action<UnityEngine.Vector2> v;
            // op tells how the function is applied: 0 assigns it and drops any earlier handlers, 1
            // adds it, and 2 removes it. Any other code leaves the field unchanged but still
            // reports success.
            int op = LuaDelegation.checkDelegate(l, 2,out v);
            if (op == 0)
            {
                self.onScrollMove = v;
            }
            else if (op == 1) 
            {
                self.onScrollMove += v;
            }
            else if (op == 2) 
            {
                // C# -= removes the last matching handler and leaves the field unchanged when no
                // handler matches v.
                self.onScrollMove -= v;
            }
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onScrollScale(IntPtr l)
    { 
        try {
            ScaleScroll self = (ScaleScroll)checkSelf(l);
            System.Action<System.Single> v;
            // This uses the same assign, add and remove scheme as onScrollMove, for a handler
            // taking a single float.
            int op = LuaDelegation.checkDelegate(l, 2,out v);
            if (op == 0)
            {
                self.onScrollScale = v;
            }
            else if (op == 1) 
            {
                self.onScrollScale += v;
            }
            else if (op == 2) 
            {
                self.onScrollScale -= v;
            }
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onReapBtn(IntPtr l)
    { 
        try {
            ScaleScroll self = (ScaleScroll)checkSelf(l);
            System.Action<UnityEngine.GameObject> v;
            // The same scheme applies again, here for a handler taking a GameObject.
            int op = LuaDelegation.checkDelegate(l, 2,out v);
            if (op == 0)
            {
                self.onReapBtn = v;
            }
            else if (op == 1) 
            {
                self.onReapBtn += v;
            }
            else if (op == 2) 
            {
                self.onReapBtn -= v;
            }
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_clickEnable(IntPtr l)
    {
        try
        {
            ScaleScroll self = (ScaleScroll)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.clickEnable);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_clickEnable(IntPtr l)
    {
        try
        {
            ScaleScroll self = (ScaleScroll)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.clickEnable = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_canMove(IntPtr l)
    {
        try
        {
            ScaleScroll self = (ScaleScroll)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.canMove);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_canMove(IntPtr l)
    {
        try
        {
            ScaleScroll self = (ScaleScroll)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.canMove = v;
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
        getTypeTable(l,"ScaleScroll");
        addMember(l,OnDestroy);
        // A null getter makes the delegate fields write-only from Lua, and true marks each of
        // these members as an instance member.
        addMember(l,"onScrollMove",null,set_onScrollMove,true);
        addMember(l,"onScrollScale",null,set_onScrollScale,true);
        addMember(l,"onReapBtn",null,set_onReapBtn,true);
        addMember(l,"clickEnable",get_clickEnable,set_clickEnable,true);
        addMember(l,"canMove",get_canMove,set_canMove,true);
        // No constructor is given, so Lua cannot construct a ScaleScroll itself.
        createTypeMetatable(l,null, typeof(ScaleScroll),typeof(UnityEngine.MonoBehaviour));
    }
}
