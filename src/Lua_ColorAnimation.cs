/*
 * Lets Lua call Awake on a ColorAnimation and read or write its from and to colors. reg registers
 * these on a metatable whose base is TTweenAnimation, with no constructor. Each wrapper reads the
 * object from stack slot 1 and, on success, pushes true ahead of any result.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_ColorAnimation : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Awake(IntPtr l) {
		try {
			ColorAnimation self=(ColorAnimation)checkSelf(l);
			self.Awake();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_from(IntPtr l) {
		try {
			ColorAnimation self=(ColorAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.from);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_from(IntPtr l) {
		try {
			ColorAnimation self=(ColorAnimation)checkSelf(l);
			UnityEngine.Color v;
			// Colors are read with checkValueType from slot 2. A value that fails conversion
			// throws and leaves from unchanged.
			checkValueType(l,2,out v);
			self.from=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_to(IntPtr l) {
		try {
			ColorAnimation self=(ColorAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.to);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_to(IntPtr l) {
		try {
			ColorAnimation self=(ColorAnimation)checkSelf(l);
			UnityEngine.Color v;
			checkValueType(l,2,out v);
			self.to=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ColorAnimation");
		addMember(l,Awake);
		addMember(l,"from",get_from,set_from,true);
		addMember(l,"to",get_to,set_to,true);
		// Naming TTweenAnimation as the base type makes Lua lookups that find nothing in this
		// table fall back to the TTweenAnimation binding.
		createTypeMetatable(l,null, typeof(ColorAnimation),typeof(TTweenAnimation));
	}
}
