/*
 * Binds BattleRoundData for Lua with a parameterless constructor and one array field, soilders,
 * using the same push-true-then-value pattern as the other SLua wrappers.
 */
using LuaInterface;
using SLua;
using System;
using UnityEngine;
public class Lua_BattleRoundData : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			BattleRoundData o;
			o=new BattleRoundData();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_soilders(IntPtr l) {
		try {
			BattleRoundData self=(BattleRoundData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.soilders);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soilders(IntPtr l) {
		try {
			BattleRoundData self=(BattleRoundData)checkSelf(l);
			BattleRoundKindData[] v;
			// The whole BattleRoundKindData array is read from slot 2 and assigned in one step.
			// Its elements are value-type structs handled by their own binding.
			checkArray(l,2,out v);
			self.soilders=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"BattleRoundData");
		addMember(l,"soilders",get_soilders,set_soilders,true);
		createTypeMetatable(l,constructor, typeof(BattleRoundData));
	}
}
