/*
 * Gives Lua read and write access to the float length of a TCircleList. The metatable is chained
 * to TList, so members that are not bound here are looked up through the TList type table.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TCircleList : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_length(IntPtr l) {
		try {
			TCircleList self=(TCircleList)checkSelf(l);
			// The leading true is the success flag, and returning 2 hands Lua both that flag and
			// the length value as results.
			pushValue(l,true);
			pushValue(l,self.length);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_length(IntPtr l) {
		try {
			TCircleList self=(TCircleList)checkSelf(l);
			float v;
			// Slot 1 holds the object itself, so the new length comes from slot 2, and a value
			// that is not a number throws into the catch below.
			checkType(l,2,out v);
			self.length=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TCircleList");
		addMember(l,"length",get_length,set_length,true);
		createTypeMetatable(l,null, typeof(TCircleList),typeof(TList));
	}
}
