/*
 * Exposes an SQLite object to Lua scripts through stub functions, each of which reads its
 * arguments from the Lua stack, forwards them to the matching SQLite method or static property,
 * and pushes results back. Every stub pushes true first as a success flag and returns the count of
 * values it pushed. Any exception is returned to Lua through error(l, e). reg attaches the stubs,
 * the Locker property and the constructor to the SQLite type table.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;

public class Lua_SQLite : LuaObject {
    public Lua_SQLite()
    {
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            // Two values go back to Lua, the success flag and the new instance, so the constructor
            // returns 2.
            SQLite o = new SQLite();
            pushValue(l, true);
            pushValue(l, (object)o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int InitConnection(IntPtr l)
    {
        try
        {

            // checkSelf takes the instance from stack slot 1, so the method arguments begin at
            // slot 2.
            SQLite self = (SQLite)checkSelf(l);
            String a1;
            checkType(l, 2, out a1);
            self.InitConnection(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int ClearConnection(IntPtr l)
    {
        try
        {

            SQLite self = (SQLite)checkSelf(l);
            self.ClearConnection();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SyncExecute(IntPtr l)
    {
        try
        {

            SQLite self = (SQLite)checkSelf(l);
            String a1;
            checkType(l, 2, out a1);
            object[] a2;
            // checkParams gathers every value from slot 3 onward into an array, so Lua calls this
            // as SyncExecute(sql, v1, v2, ...). SyncExecute1 below reads the same values from a
            // single table instead.
            checkParams(l, 3, out a2);
            self.SyncExecute(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SyncExecute1(IntPtr l)
    {
        try
        {

            SQLite self = (SQLite)checkSelf(l);
            String a1;
            checkType(l, 2, out a1);
            object[] a2;
            // checkArray expects one Lua table at slot 3 holding all parameters, unlike the
            // variadic form read by SyncExecute.
            checkArray(l, 3, out a2);
            self.SyncExecute1(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SyncQuery1(IntPtr l)
    {
        try
        {

            SQLite self = (SQLite)checkSelf(l);
            String a1;
            checkType(l, 2, out a1);
            object[] a2;
            checkArray(l, 3, out a2);
            object[] ret = self.SyncQuery1(a1, a2);
            pushValue(l, true);
            // The rows are cast to Array before they are pushed, and the stub returns 2 for the
            // flag and the rows.
            pushValue(l, (Array)ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SyncQuery(IntPtr l)
    {
        try
        {

            SQLite self = (SQLite)checkSelf(l);
            String a1;
            checkType(l, 2, out a1);
            object[] a2;
            checkParams(l, 3, out a2);
            object[] ret = self.SyncQuery(a1, a2);
            pushValue(l, true);
            pushValue(l, (Array)ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int ASyncExecute(IntPtr l)
    {
        try
        {

            // Slots 2 and 3 hold Lua functions converted to delegates: the first takes an object,
            // the second a string and an object. Slot 4 is any value, slot 5 the SQL text, and
            // slots 6 onward the parameters. Only the flag is pushed, so the call returns no query
            // result to Lua directly.
            SQLite self = (SQLite)checkSelf(l);
            Action<object> a1;
            LuaDelegation.checkDelegate(l, 2, out a1);
            Action<string, object> a2;
            LuaDelegation.checkDelegate(l, 3, out a2);
            object a3;
            checkType<object>(l, 4, out a3);
            String a4;
            checkType(l, 5, out a4);
            object[] a5;
            checkParams(l, 6, out a5);
            self.ASyncExecute(a1, a2, a3, a4, a5);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int ASyncExecute1(IntPtr l)
    {
        try
        {

            SQLite self = (SQLite)checkSelf(l);
            Action<object> a1;
            LuaDelegation.checkDelegate(l, 2, out a1);
            Action<string, object> a2;
            LuaDelegation.checkDelegate(l, 3, out a2);
            object a3;
            checkType<object>(l, 4, out a3);
            String a4;
            checkType(l, 5, out a4);
            object[] a5;
            // The slots match ASyncExecute except slot 6, which must be one table of parameters
            // rather than trailing values.
            checkArray(l, 6, out a5);
            self.ASyncExecute1(a1, a2, a3, a4, a5);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int ASyncQuery(IntPtr l)
    {
        try
        {

            SQLite self = (SQLite)checkSelf(l);
            Action<object[], object> a1;
            // The first delegate here takes an object array plus an object, unlike the
            // single-object delegate read by ASyncExecute.
            LuaDelegation.checkDelegate(l, 2, out a1);
            Action<string, object> a2;
            LuaDelegation.checkDelegate(l, 3, out a2);
            object a3;
            checkType<object>(l, 4, out a3);
            String a4;
            checkType(l, 5, out a4);
            object[] a5;
            checkParams(l, 6, out a5);
            self.ASyncQuery(a1, a2, a3, a4, a5);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Locker(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Locker is static, so no self is read and the getter works without an instance.
            pushValue(l, SQLite.Locker);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_Locker(IntPtr l)
    {
        try
        {
            object v;
            // The new value still sits at slot 2 for this static setter, and it is read as any
            // object.
            checkType<object>(l, 2, out v);
            SQLite.Locker = v;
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
        getTypeTable(l, "SQLite");
        addMember(l, InitConnection);
        addMember(l, ClearConnection);
        addMember(l, SyncExecute);
        addMember(l, SyncExecute1);
        addMember(l, SyncQuery1);
        addMember(l, SyncQuery);
        addMember(l, ASyncExecute);
        addMember(l, ASyncExecute1);
        addMember(l, ASyncQuery);
        // The final false registers Locker as a static member of the type table rather than as an
        // instance property.
        addMember(l,"Locker", get_Locker, set_Locker, false);
        // Passing constructor lets Lua create SQLite instances, and ThreadWorkItem is given as the
        // base type for the metatable.
        createTypeMetatable(l, constructor, typeof(SQLite), typeof(ThreadWorkItem));
    }
}
