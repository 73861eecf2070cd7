/*
 * Lets Lua call AddSelect and RemoveSelect on a SelectManager and get or set its
 * selectEffectPrefab field. Each stub takes the instance from slot 1, converts the remaining slots
 * to Unity types, forwards the call and pushes true on success. reg registers these as instance
 * members with ColorAnimation as the base type.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;

public class Lua_SelectManager : LuaObject {
    public Lua_SelectManager()
    {
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int AddSelect(IntPtr l)
    {
        try
        {
            SelectManager self=(SelectManager)checkSelf(l);
            UnityEngine.GameObject a1;
            // The arguments must come in this order: a GameObject at slot 2, a Color at slot 3 and
            // a Vector3 at slot 4.
            checkType<UnityEngine.GameObject>(l,2,out a1);
            UnityEngine.Color a2;
            checkType(l,3,out a2);
            UnityEngine.Vector3 a3;
            checkType(l,4,out a3);
            self.AddSelect(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) 
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int RemoveSelect(IntPtr l)
    {
        try
        {
            SelectManager self=(SelectManager)checkSelf(l);
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l,2,out a1);
            // Only the GameObject is needed here, read from slot 2 right after the instance.
            self.RemoveSelect(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) 
        {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_selectEffectPrefab(IntPtr l)
    {
        try
        {
            SelectManager self = (SelectManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.selectEffectPrefab);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_selectEffectPrefab(IntPtr l)
    {
        try
        {
            SelectManager self = (SelectManager)checkSelf(l);
            UnityEngine.GameObject v;
            // Slot 2 is read as a GameObject, and any exception during conversion is returned to
            // Lua via error(l, e).
            checkType<UnityEngine.GameObject>(l, 2, out v);
            self.selectEffectPrefab = v;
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
        getTypeTable(l,"SelectManager");
        addMember(l,AddSelect);
        addMember(l,RemoveSelect);
        addMember(l,"selectEffectPrefab",get_selectEffectPrefab,set_selectEffectPrefab,true);
        // No constructor is passed, and ColorAnimation is the base type given for the metatable.
        createTypeMetatable(l,null, typeof(SelectManager),typeof(ColorAnimation));
    }
}
