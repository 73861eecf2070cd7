/*
 * Binds SetRendererQueue for Lua. It covers a static SetOrder call taking a GameObject and an
 * integer, and an instance sortingOrder field with get and set access. reg registers them on the
 * SetRendererQueue type table with MonoBehaviour as the base type and no constructor.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;

public class Lua_SetRendererQueue : LuaObject {
    public Lua_SetRendererQueue()
    {
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetOrder_s(IntPtr l)
    {
        try
        {
            // As a static stub with no self, its arguments start at slot 1: the GameObject first,
            // then the Int32 at slot 2.
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l,1,out a1);
            System.Int32 a2;
            checkType(l,2,out a2);
            SetRendererQueue.SetOrder(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) 
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_sortingOrder(IntPtr l)
    {
        try
        {
            SetRendererQueue self = (SetRendererQueue)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.sortingOrder);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_sortingOrder(IntPtr l)
    {
        try
        {
            SetRendererQueue self = (SetRendererQueue)checkSelf(l);
            System.Int32 v;
            // The new order is read from slot 2 as an Int32 after the instance in slot 1.
            checkType(l, 2, out v);
            self.sortingOrder = v;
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
        getTypeTable(l,"SetRendererQueue");
        addMember(l,SetOrder_s);
        // true registers sortingOrder as an instance member read from a component, while
        // SetOrder_s needs no instance.
        addMember(l,"sortingOrder",get_sortingOrder,set_sortingOrder,true);
        createTypeMetatable(l,null, typeof(SetRendererQueue),typeof(UnityEngine.MonoBehaviour));
    }
}
