/*
 * Lets Lua create BattleAllRoundData objects and read or write their rounds array and
 * currentShould entry. Unlike the component wrappers, it passes a constructor to the metatable, so
 * the type can be built from script.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_BattleAllRoundData : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			BattleAllRoundData o;
			// Only a call whose stack holds exactly one value builds the object; any other count
			// returns the "New object failed." error instead of ignoring extra arguments.
			if(argc==1){
				o=new BattleAllRoundData();
				pushValue(l,true);
				pushValue(l,o);
				// Two results: the success flag, then the new object.
				return 2;
			}
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_rounds(IntPtr l) {
		try {
			BattleAllRoundData self=(BattleAllRoundData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.rounds);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_rounds(IntPtr l) {
		try {
			BattleAllRoundData self=(BattleAllRoundData)checkSelf(l);
			BattleRoundData[] v;
			// The array from index 2 replaces rounds outright.
			checkArray(l,2,out v);
			self.rounds=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_currentShould(IntPtr l) {
		try {
			BattleAllRoundData self=(BattleAllRoundData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.currentShould);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_currentShould(IntPtr l) {
		try {
			BattleAllRoundData self=(BattleAllRoundData)checkSelf(l);
			BattleRoundData v;
			// A single BattleRoundData is read from index 2; nothing here ties it to the rounds
			// array.
			checkType(l,2,out v);
			self.currentShould=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"BattleAllRoundData");
		addMember(l,"rounds",get_rounds,set_rounds,true);
		addMember(l,"currentShould",get_currentShould,set_currentShould,true);
		createTypeMetatable(l,constructor, typeof(BattleAllRoundData));
	}
}
