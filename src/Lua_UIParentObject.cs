/*
 * Binds a UIParentObject component for Lua. Scripts can pass a GameObject to its RemoveItem and
 * Keep*Follow methods, and read or replace its follows array of FollowItem entries. All four
 * methods share one shape: the component comes from slot 1, the GameObject from slot 2, and only
 * true is returned. Failures become Lua errors.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_UIParentObject : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveItem(IntPtr l) {
		try {
			UIParentObject self=(UIParentObject)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			self.RemoveItem(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int KeepPosFollow(IntPtr l) {
		try {
			UIParentObject self=(UIParentObject)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			self.KeepPosFollow(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int KeepScaleFollow(IntPtr l) {
		try {
			UIParentObject self=(UIParentObject)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			self.KeepScaleFollow(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int KeepAngleFollow(IntPtr l) {
		try {
			UIParentObject self=(UIParentObject)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			self.KeepAngleFollow(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_follows(IntPtr l) {
		try {
			UIParentObject self=(UIParentObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.follows);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_follows(IntPtr l) {
		// checkArray turns the Lua value in slot 2 into a FollowItem[]. The new array then
		// replaces follows as a whole, so no entry is added to the old one.
		try {
			UIParentObject self=(UIParentObject)checkSelf(l);
			UIParentObject.FollowItem[] v;
			checkArray(l,2,out v);
			self.follows=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// The four method wrappers go in by their C# names. The follows property gets both a
		// getter and a setter.
		getTypeTable(l,"UIParentObject");
		addMember(l,RemoveItem);
		addMember(l,KeepPosFollow);
		addMember(l,KeepScaleFollow);
		addMember(l,KeepAngleFollow);
		addMember(l,"follows",get_follows,set_follows,true);
		createTypeMetatable(l,null, typeof(UIParentObject),typeof(UnityEngine.MonoBehaviour));
	}
}
