/*
 * Exposes GuideHelper to Lua through SLua. Each static wrapper takes the Lua state, reads self and
 * its arguments off the stack, calls the matching GuideHelper member, and pushes true followed by
 * any result. reg has to run against a state to build the GuideHelper type table and metatable
 * before Lua can reach these wrappers. Any exception thrown inside a wrapper is turned into a Lua
 * error by error(l,e) instead of escaping into native code.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;

public class Lua_GuideHelper : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterSelf(IntPtr l) {
		try {
			// Stack slot 1 holds the Lua-side object, and checkSelf casts it to GuideHelper, so
			// passing a different object fails here and lands in the catch.
			GuideHelper self=(GuideHelper)checkSelf(l);
			self.RegisterSelf();
			pushValue(l,true);
			// The count includes the leading true, so a call with no result still returns one
			// value.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddKey(IntPtr l) {
		try {
			GuideHelper self=(GuideHelper)checkSelf(l);
			System.String a1;
			// Arguments start at slot 2 because slot 1 is self; slot 3 is then read as the
			// RectTransform for the second parameter.
			checkType(l,2,out a1);
			UnityEngine.RectTransform a2;
			checkType<UnityEngine.RectTransform>(l,3,out a2);
			self.AddKey(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveKey_s(IntPtr l) {
		try {
			System.String a1;
			// Static wrappers carry the _s suffix and have no self, so their first argument sits
			// in slot 1.
			checkType(l,1,out a1);
			GuideHelper.RemoveKey(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Find_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.RectTransform o=GuideHelper.Find(a1);
			pushValue(l,true);
			pushValue(l,o);
			// Two values go back to Lua: the true flag, then the RectTransform that Find returned.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_guideName(IntPtr l) {
		try {
			GuideHelper self=(GuideHelper)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.guideName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_guideName(IntPtr l) {
		try {
			GuideHelper self=(GuideHelper)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.guideName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_forceSingle(IntPtr l) {
		try {
			GuideHelper self=(GuideHelper)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.forceSingle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_forceSingle(IntPtr l) {
		try {
			GuideHelper self=(GuideHelper)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.forceSingle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_selfkey(IntPtr l) {
		try {
			GuideHelper self=(GuideHelper)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.selfkey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_selfkey(IntPtr l) {
		try {
			GuideHelper self=(GuideHelper)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.selfkey=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"GuideHelper");
		addMember(l,RegisterSelf);
		addMember(l,AddKey);
		addMember(l,RemoveKey_s);
		addMember(l,Find_s);
		addMember(l,"guideName",get_guideName,set_guideName,true);
		addMember(l,"forceSingle",get_forceSingle,set_forceSingle,true);
		addMember(l,"selfkey",get_selfkey,set_selfkey,true);
		// MonoBehaviour is registered as the parent type, so inherited members are reachable from
		// Lua through this binding.
		createTypeMetatable(l,null, typeof(GuideHelper),typeof(UnityEngine.MonoBehaviour));
	}
}
