/*
 * Binds MarchingLineMoveData to Lua through SLua, exposing a two-number constructor and read-write
 * speed and time fields. As in the manager binding, each wrapper pushes true before any result and
 * returns its push count. reg must run before Lua can use the type.
 */
using System;

public class Lua_MarchingLineMoveData : SLua.LuaObject {
    /// <summary>
    /// Reads two numbers from slots 2 and 3 and passes them in that order as the first and second
    /// constructor arguments. It pushes true and the new object, returning 2. Slot 1 is not read.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            MarchingLineMoveData o;
            System.Single a1;
            checkType(l,2,out a1);
            System.Single a2;
            checkType(l,3,out a2);
            o=new MarchingLineMoveData(a1,a2);
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_speed(IntPtr l) {
        try {
            MarchingLineMoveData self=(MarchingLineMoveData)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.speed);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_speed(IntPtr l) {
        try {
            MarchingLineMoveData self=(MarchingLineMoveData)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.speed=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// time is a System.Single like speed, and neither setter checks sign or range.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_time(IntPtr l) {
        try {
            MarchingLineMoveData self=(MarchingLineMoveData)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.time);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_time(IntPtr l) {
        try {
            MarchingLineMoveData self=(MarchingLineMoveData)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.time=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    static public void reg(IntPtr l) {
        getTypeTable(l,"MarchingLineMoveData");
        addMember(l,"speed",get_speed,set_speed,true);
        addMember(l,"time",get_time,set_time,true);
        // Unlike the manager binding, a constructor is passed and no parent type is named, so Lua
        // can call the type to build instances.
        createTypeMetatable(l,constructor, typeof(MarchingLineMoveData));
    }
}
