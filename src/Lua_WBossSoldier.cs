/*
 * Lets Lua scripts create WBossSoldier objects from a Color and read or write their path and
 * speed. Each callback pushes true and then any result, and returns how many values it pushed. An
 * exception is caught and handed to error. reg must run against a Lua state before scripts can see
 * the type table, the two properties and the constructor, and it names WWorldMapSoldier as the
 * parent binding.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_WBossSoldier : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			WBossSoldier o;
			// Slot 1 holds the type being called, so a count of 2 means exactly one argument, the
			// Color in slot 2. Any other count fails with the message below.
			if(argc==2){
				UnityEngine.Color a1;
				checkType(l,2,out a1);
				o=new WBossSoldier(a1);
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
	static public int get_path(IntPtr l) {
		try {
			WBossSoldier self=(WBossSoldier)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.path);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_path(IntPtr l) {
		try {
			WBossSoldier self=(WBossSoldier)checkSelf(l);
			UnityEngine.Vector3[] v;
			checkArray(l,2,out v);
			self.path=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_speed(IntPtr l) {
		try {
			WBossSoldier self=(WBossSoldier)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.speed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_speed(IntPtr l) {
		try {
			WBossSoldier self=(WBossSoldier)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.speed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"WBossSoldier");
		addMember(l,"path",get_path,set_path,true);
		addMember(l,"speed",get_speed,set_speed,true);
		createTypeMetatable(l,constructor, typeof(WBossSoldier),typeof(WWorldMapSoldier));
	}
}
