/*
 * Exposes BattleLogData to Lua through SLua: reg builds the type table, attaches the method
 * wrappers and each field's getter and setter, then creates the metatable with the parameterless
 * constructor. Each wrapper follows one pattern: it takes self from the Lua stack with checkSelf
 * and reads any arguments from slot 2 onward. It then calls or assigns on the C# object, pushes
 * true followed by any result, and returns how many values it pushed. An exception is caught and
 * passed to error rather than escaping the wrapper. The two event members have setters only.
 */
using LuaInterface;
using SLua;
using System;
using UnityEngine;
public class Lua_BattleLogData : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			BattleLogData o;
			o=new BattleLogData();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Start(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			self.Start();
			// Start has no return value, so only the true marker is pushed and 1 is returned.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Update(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			var ret=self.Update();
			// The result of Update follows the true marker, giving Lua two values.
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIsCouldDeath(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			// The three arguments come from slots 2, 3 and 4 in that order (int, int, bool), with
			// slot 1 holding the object itself. A wrong type at any slot throws, and the exception
			// goes to error.
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			var ret=self.GetIsCouldDeath(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_soldier_skills(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.soldier_skills);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soldier_skills(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			BattleSoldierSkillData[] v;
			// checkArray turns the Lua value at slot 2 into a BattleSoldierSkillData array, and
			// the field is replaced as a whole rather than edited element by element.
			checkArray(l,2,out v);
			self.soldier_skills=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hero_skills(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.hero_skills);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hero_skills(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			BattleHeroSkillData[] v;
			checkArray(l,2,out v);
			self.hero_skills=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soldierSkillEvent(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			System.Action<BattleSoldierSkillData> v;
			// checkDelegate reports how the Lua side is changing the event: 0 replaces all
			// handlers, 1 adds the delegate and 2 removes it. Any other code leaves the event
			// unchanged but still pushes true.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.soldierSkillEvent=v;
			else if(op==1) self.soldierSkillEvent+=v;
			else if(op==2) self.soldierSkillEvent-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroSkillEvent(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			System.Action<BattleHeroSkillData> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Same 0/1/2 handling as soldierSkillEvent, applied to the hero event.
			if(op==0) self.heroSkillEvent=v;
			else if(op==1) self.heroSkillEvent+=v;
			else if(op==2) self.heroSkillEvent-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_totalTime(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.totalTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_totalTime(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			System.Single v;
			// totalTime is a float, so the Lua number at slot 2 is read as System.Single.
			checkType(l,2,out v);
			self.totalTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_winId(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.winId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_winId(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.winId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_camps(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.camps);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_camps(IntPtr l) {
		try {
			BattleLogData self=(BattleLogData)checkSelf(l);
			BattleAllRoundData[] v;
			checkArray(l,2,out v);
			self.camps=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Members are registered under the names Lua uses, and the trailing true marks each as an
	/// instance member. The events pass null as their getter, so Lua can assign or add handlers but
	/// cannot read the event back.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"BattleLogData");
		addMember(l,Start);
		addMember(l,Update);
		addMember(l,GetIsCouldDeath);
		addMember(l,"soldier_skills",get_soldier_skills,set_soldier_skills,true);
		addMember(l,"hero_skills",get_hero_skills,set_hero_skills,true);
		addMember(l,"soldierSkillEvent",null,set_soldierSkillEvent,true);
		addMember(l,"heroSkillEvent",null,set_heroSkillEvent,true);
		addMember(l,"totalTime",get_totalTime,set_totalTime,true);
		addMember(l,"winId",get_winId,set_winId,true);
		addMember(l,"camps",get_camps,set_camps,true);
		// Registration is bracketed by getTypeTable and createTypeMetatable, and every addMember
		// call sits between them.
		createTypeMetatable(l,constructor, typeof(BattleLogData));
	}
}
