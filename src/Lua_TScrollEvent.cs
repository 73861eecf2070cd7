/*
 * Binds TScrollEvent to Lua. Its onEndDrag member holds an SLua.LuaFunction, so it is a readable
 * and writable property rather than a delegate setter. Lua can also call OnEndDrag and OnDestroy
 * directly. The metatable is chained to MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_TScrollEvent : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnEndDrag(IntPtr l) {
		try {
			TScrollEvent self=(TScrollEvent)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnEndDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Calls OnDestroy on the component directly from Lua, with no arguments besides the object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnDestroy(IntPtr l) {
		try {
			TScrollEvent self=(TScrollEvent)checkSelf(l);
			self.OnDestroy();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onEndDrag(IntPtr l) {
		try {
			TScrollEvent self=(TScrollEvent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onEndDrag);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Unlike the delegate setters elsewhere, this assigns a LuaFunction object. It has no add or
	/// remove operation and always replaces the stored function.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onEndDrag(IntPtr l) {
		try {
			TScrollEvent self=(TScrollEvent)checkSelf(l);
			SLua.LuaFunction v;
			// checkType converts the Lua function in slot 2 to an SLua.LuaFunction reference held
			// by the component.
			checkType(l,2,out v);
			self.onEndDrag=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TScrollEvent");
		addMember(l,OnEndDrag);
		addMember(l,OnDestroy);
		// Having both a getter and a setter lets Lua read the stored function back, not just
		// assign it.
		addMember(l,"onEndDrag",get_onEndDrag,set_onEndDrag,true);
		createTypeMetatable(l,null, typeof(TScrollEvent),typeof(UnityEngine.MonoBehaviour));
	}
}
