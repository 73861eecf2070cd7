/*
 * Exposes the static delayClearFrameCount field to Lua as a read-write property, so Lua scripts
 * can read or change it. reg binds the getter and setter into the type table.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_Hugula_Loader_ABDelayUnloadManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_delayClearFrameCount(IntPtr l) {
		try {
			// The leading true marks success for the SLua caller, and the value follows it, so the
			// getter returns two results.
			pushValue(l,true);
			pushValue(l,Hugula.Loader.ABDelayUnloadManager.delayClearFrameCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_delayClearFrameCount(IntPtr l) {
		try {
			int v;
			// The new value is read from stack slot 2.
			checkType(l,2,out v);
			Hugula.Loader.ABDelayUnloadManager.delayClearFrameCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"Hugula.Loader.ABDelayUnloadManager");
		addMember(l,"delayClearFrameCount",get_delayClearFrameCount,set_delayClearFrameCount,false);
		createTypeMetatable(l,null, typeof(Hugula.Loader.ABDelayUnloadManager));
	}
}
