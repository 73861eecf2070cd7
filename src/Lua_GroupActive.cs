/*
 * Binds a GroupActive component for Lua: GetGroup, SetGroup, NextGroup and PreviousGroup calls,
 * read-write groups and selectedGroup fields, and a read-only currentGroupIndex. Every method and
 * accessor takes the component from stack slot 1 and any int argument from slot 2. On success it
 * pushes true as a status flag and returns how many values it pushed. Which index ranges are valid
 * is left to GroupActive itself; this binding passes numbers through unchanged.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_GroupActive : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetGroup(IntPtr l) {
		try {
			GroupActive self=(GroupActive)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			// GetGroup returns two values to Lua: the flag and the method's result for the index
			// from slot 2.
			var ret=self.GetGroup(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetGroup(IntPtr l) {
		try {
			GroupActive self=(GroupActive)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.SetGroup(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int NextGroup(IntPtr l) {
		try {
			GroupActive self=(GroupActive)checkSelf(l);
			// NextGroup and PreviousGroup take no arguments, so only the component in slot 1 is
			// read.
			self.NextGroup();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PreviousGroup(IntPtr l) {
		try {
			GroupActive self=(GroupActive)checkSelf(l);
			self.PreviousGroup();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_groups(IntPtr l) {
		try {
			GroupActive self=(GroupActive)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.groups);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_groups(IntPtr l) {
		try {
			GroupActive self=(GroupActive)checkSelf(l);
			GroupActive.GroupItem[] v;
			// groups is read with checkArray as a GroupActive.GroupItem array, and the new array
			// replaces the old one whole.
			checkArray(l,2,out v);
			self.groups=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_selectedGroup(IntPtr l) {
		try {
			GroupActive self=(GroupActive)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.selectedGroup);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_selectedGroup(IntPtr l) {
		try {
			GroupActive self=(GroupActive)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// Writing selectedGroup only stores the int; no group-switching method is called from
			// here.
			self.selectedGroup=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_currentGroupIndex(IntPtr l) {
		try {
			GroupActive self=(GroupActive)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.currentGroupIndex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"GroupActive");
		addMember(l,GetGroup);
		addMember(l,SetGroup);
		addMember(l,NextGroup);
		addMember(l,PreviousGroup);
		addMember(l,"groups",get_groups,set_groups,true);
		addMember(l,"selectedGroup",get_selectedGroup,set_selectedGroup,true);
		// currentGroupIndex has no setter, so Lua cannot write it through this binding.
		addMember(l,"currentGroupIndex",get_currentGroupIndex,null,true);
		createTypeMetatable(l,null, typeof(GroupActive),typeof(UnityEngine.MonoBehaviour));
	}
}
