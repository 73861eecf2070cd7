/*
 * Exposes two static fields of ServerConsole to Lua: the consoleDebug flag and onInput, which
 * holds a Lua function. Neither accessor reads an instance, so reg registers both as static
 * members by passing false.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;

public class Lua_ServerConsole : LuaObject {
    public Lua_ServerConsole()
    {
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_consoleDebug(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // This static getter pushes the flag after the success marker and returns 2.
            pushValue(l, ServerConsole.consoleDebug);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_consoleDebug(IntPtr l)
    {
        try
        {
            System.Boolean v;
            checkType(l, 2, out v);
            ServerConsole.consoleDebug = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_onInput(IntPtr l)
    {
        try
        {
            pushValue(l, true);
			// The stored LuaFunction is pushed through the object overload of pushValue.
			pushValue(l,(object)ServerConsole.onInput);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onInput(IntPtr l)
    {
        try
        {
			SLua.LuaFunction v;
			// Slot 2 is read as a LuaFunction and stored as it is, replacing any earlier value.
			checkType(l,2,out v);
            ServerConsole.onInput = v;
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
        getTypeTable(l,"ServerConsole");
        addMember(l,"consoleDebug",get_consoleDebug,set_consoleDebug,false);
        addMember(l,"onInput",get_onInput,set_onInput,false);
        createTypeMetatable(l,null, typeof(ServerConsole),typeof(UnityEngine.MonoBehaviour));
    }
}
