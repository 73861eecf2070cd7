/*
 * Binds WWorldMapSoldier for Lua with a constructor taking one Color, the static AddSprite and an
 * atlasName string property. reg links it to WAnimationRolePic as its parent binding, and the
 * WBossSoldier binding in turn names this type as its parent.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_WWorldMapSoldier : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			WWorldMapSoldier o;
			// Slot 1 holds the called type, so a count of 2 means one Color argument.
			if(argc==2){
				UnityEngine.Color a1;
				checkType(l,2,out a1);
				o=new WWorldMapSoldier(a1);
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
	static public int AddSprite_s(IntPtr l) {
		try {
			WWorldMapSoldier a1;
			// This is a static call with no self, so the soldier to add is read from slot 1. If
			// the argument is not a WWorldMapSoldier, checkType throws and AddSprite is not
			// reached.
			checkType(l,1,out a1);
			WWorldMapSoldier.AddSprite(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_atlasName(IntPtr l) {
		try {
			WWorldMapSoldier self=(WWorldMapSoldier)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.atlasName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_atlasName(IntPtr l) {
		try {
			WWorldMapSoldier self=(WWorldMapSoldier)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.atlasName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"WWorldMapSoldier");
		addMember(l,AddSprite_s);
		addMember(l,"atlasName",get_atlasName,set_atlasName,true);
		createTypeMetatable(l,constructor, typeof(WWorldMapSoldier),typeof(WAnimationRolePic));
	}
}
