/*
 * Binds _MEBManager for Lua with a no-argument constructor and six static calls: CreateOne from an
 * Atlas; adding, removing and updating a MapEnvBuildRenderer; ClearRender with an int; and
 * SetRendererLayers with a string. The static callbacks have no self, so each reads its single
 * argument from slot 1. Each pushes true, and CreateOne also pushes its result.
 */
using System;
using LuaInterface;
using SLua;
public class Lua__MEBManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			_MEBManager o;
			if(argc==1){
				o=new _MEBManager();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateOne_s(IntPtr l) {
		try {
			Atlas a1;
			checkType(l,1,out a1);
			// The Atlas in slot 1 goes straight to CreateOne, and its return value is pushed as
			// the second result after true.
			var ret=_MEBManager.CreateOne(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddSprite_s(IntPtr l) {
		try {
			MapEnvBuildRenderer a1;
			checkType(l,1,out a1);
			_MEBManager.AddSprite(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveSprite_s(IntPtr l) {
		try {
			MapEnvBuildRenderer a1;
			checkType(l,1,out a1);
			_MEBManager.RemoveSprite(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UpdateSprite_s(IntPtr l) {
		try {
			MapEnvBuildRenderer a1;
			checkType(l,1,out a1);
			_MEBManager.UpdateSprite(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ClearRender_s(IntPtr l) {
		try {
			int a1;
			// The int in slot 1 is passed to ClearRender as it is, and the binding does no range
			// check.
			checkType(l,1,out a1);
			_MEBManager.ClearRender(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetRendererLayers_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			_MEBManager.SetRendererLayers(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"_MEBManager");
		addMember(l,CreateOne_s);
		addMember(l,AddSprite_s);
		addMember(l,RemoveSprite_s);
		addMember(l,UpdateSprite_s);
		addMember(l,ClearRender_s);
		addMember(l,SetRendererLayers_s);
		// Unlike the soldier types, this binding names no parent type.
		createTypeMetatable(l,constructor, typeof(_MEBManager));
	}
}
