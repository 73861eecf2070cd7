/*
 * Lets Lua read and replace the on_enable and on_disable fields of a GameObjectBehavior component,
 * both of type SLua.LuaFunction. Each getter pushes true and the stored function. Each setter
 * takes the component from slot 1 and the function from slot 2.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_GameObjectBehavior : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_on_enable(IntPtr l) {
		try {
			GameObjectBehavior self=(GameObjectBehavior)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.on_enable);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_on_enable(IntPtr l) {
		try {
			GameObjectBehavior self=(GameObjectBehavior)checkSelf(l);
			SLua.LuaFunction v;
			// The value in slot 2 must convert to a LuaFunction. It replaces the previously stored
			// function outright; there is no add or remove mode as with delegate events.
			checkType(l,2,out v);
			self.on_enable=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_on_disable(IntPtr l) {
		try {
			GameObjectBehavior self=(GameObjectBehavior)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.on_disable);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_on_disable(IntPtr l) {
		try {
			GameObjectBehavior self=(GameObjectBehavior)checkSelf(l);
			SLua.LuaFunction v;
			checkType(l,2,out v);
			self.on_disable=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"GameObjectBehavior");
		addMember(l,"on_enable",get_on_enable,set_on_enable,true);
		addMember(l,"on_disable",get_on_disable,set_on_disable,true);
		createTypeMetatable(l,null, typeof(GameObjectBehavior),typeof(UnityEngine.MonoBehaviour));
	}
}
