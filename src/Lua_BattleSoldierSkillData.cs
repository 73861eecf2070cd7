/*
 * Binds BattleSoldierSkillData to Lua with a three-argument constructor plus getter and setter
 * pairs for camp, kind, type and isUsing. Unlike the parameterless bindings, this constructor must
 * receive all three values, and a missing or wrongly typed one throws and goes to error. Accessors
 * use checkSelf, so writes land on the object directly with no setBack step. Setters take their
 * value from slot 2.
 */
using LuaInterface;
using SLua;
using System;
using UnityEngine;
public class Lua_BattleSoldierSkillData : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			BattleSoldierSkillData o;
			// Arguments are read from slots 2, 3 and 4 as int, int and string and passed to the
			// constructor in that order; slot 1 is not read.
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			o=new BattleSoldierSkillData(a1,a2,a3);
			// As with the other constructors, two values go back: the true marker and the new
			// object.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_camp(IntPtr l) {
		try {
			BattleSoldierSkillData self=(BattleSoldierSkillData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.camp);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_camp(IntPtr l) {
		try {
			BattleSoldierSkillData self=(BattleSoldierSkillData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.camp=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_kind(IntPtr l) {
		try {
			BattleSoldierSkillData self=(BattleSoldierSkillData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.kind);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_kind(IntPtr l) {
		try {
			BattleSoldierSkillData self=(BattleSoldierSkillData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.kind=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_type(IntPtr l) {
		try {
			BattleSoldierSkillData self=(BattleSoldierSkillData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_type(IntPtr l) {
		try {
			BattleSoldierSkillData self=(BattleSoldierSkillData)checkSelf(l);
			System.String v;
			// type holds a string, so slot 2 is read with the string overload of checkType.
			checkType(l,2,out v);
			self.type=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isUsing(IntPtr l) {
		try {
			BattleSoldierSkillData self=(BattleSoldierSkillData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isUsing);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isUsing(IntPtr l) {
		try {
			BattleSoldierSkillData self=(BattleSoldierSkillData)checkSelf(l);
			System.Boolean v;
			// isUsing is read as a Lua boolean.
			checkType(l,2,out v);
			self.isUsing=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"BattleSoldierSkillData");
		addMember(l,"camp",get_camp,set_camp,true);
		addMember(l,"kind",get_kind,set_kind,true);
		addMember(l,"type",get_type,set_type,true);
		// All four fields are instance members (true) with both a getter and a setter, so Lua can
		// read and write each one.
		addMember(l,"isUsing",get_isUsing,set_isUsing,true);
		createTypeMetatable(l,constructor, typeof(BattleSoldierSkillData));
	}
}
