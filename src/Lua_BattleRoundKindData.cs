/*
 * Binds the value type BattleRoundKindData to Lua, exposing showNum, realNum and heroHP. Because
 * the object is a struct, each accessor copies it off the Lua stack with checkValueType instead of
 * using checkSelf. Getters read from that copy, while setters change the copy and then call
 * setBack to write it back to slot 1. The metatable names System.ValueType as the parent type.
 */
using LuaInterface;
using SLua;
using System;
using UnityEngine;
public class Lua_BattleRoundKindData : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			BattleRoundKindData o;
			o=new BattleRoundKindData();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_showNum(IntPtr l) {
		try {
			BattleRoundKindData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.showNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_showNum(IntPtr l) {
		try {
			BattleRoundKindData self;
			checkValueType(l,1,out self);
			System.Int32 v;
			checkType(l,2,out v);
			// Only the local copy changes here; without the setBack below, the Lua-side value
			// would keep the old showNum.
			self.showNum=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_realNum(IntPtr l) {
		try {
			BattleRoundKindData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.realNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_realNum(IntPtr l) {
		try {
			BattleRoundKindData self;
			checkValueType(l,1,out self);
			System.Int32 v;
			checkType(l,2,out v);
			self.realNum=v;
			// As with showNum, setBack must follow the field change, or the edit is lost along
			// with the local copy.
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroHP(IntPtr l) {
		try {
			BattleRoundKindData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.heroHP);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroHP(IntPtr l) {
		try {
			BattleRoundKindData self;
			checkValueType(l,1,out self);
			System.Single v;
			// heroHP is a float, read as System.Single, while the two counts are ints.
			checkType(l,2,out v);
			self.heroHP=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"BattleRoundKindData");
		addMember(l,"showNum",get_showNum,set_showNum,true);
		addMember(l,"realNum",get_realNum,set_realNum,true);
		addMember(l,"heroHP",get_heroHP,set_heroHP,true);
		createTypeMetatable(l,constructor, typeof(BattleRoundKindData),typeof(System.ValueType));
	}
}
