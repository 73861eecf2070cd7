/*
 * Exposes TList to Lua scripts through SLua. Each static wrapper reads the instance from stack
 * slot 1 with checkSelf and converts any further arguments from slot 2 upward. It then calls the
 * matching TList member and pushes true as a success flag, followed by the return value when there
 * is one. Exceptions from conversion or from the call are caught and passed to error, so they do
 * not escape into the native Lua call. reg must run during binding setup to build the "TList" type
 * table from these wrappers, with TScroller as its Lua parent type.
 */
using System;
using SLua;
using UnityEngine;
using LuaInterface;
/// <summary>
/// Preserve stops Unity's managed code stripping from removing this class and its wrapper methods.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_TList : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native Lua code in
	/// ahead-of-time builds such as IL2CPP; each wrapper here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDestroy(IntPtr l) {
		try {
			// checkSelf returns the object in slot 1, which is the receiver in a colon call such
			// as list:OnDestroy(); if the cast fails, the exception is caught below like any
			// other.
			TList self=(TList)checkSelf(l);
			self.OnDestroy();
			// The true pushed first is the success flag; wrappers with no result return a count of
			// 1 so Lua sees only that flag.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// error turns the caught exception into the wrapper's result, and its count is
			// returned in place of the success path's count.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			self.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitDone(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			self.InitDone();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddData(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			int a1;
			// Arguments are read in parameter order starting at slot 2, because slot 1 holds the
			// instance: list:AddData(x, y, z) places x, y and z in slots 2, 3 and 4, as int, int
			// and float.
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			self.AddData(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveData(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.RemoveData(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateData(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.UpdateData(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateSize(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			int a1;
			// UpdateSize takes two ints, from slots 2 and 3.
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			self.UpdateSize(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateScore(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			self.UpdateScore(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScrollToIndex(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			float a2;
			// The float in slot 3 is passed as ScrollToIndex's second argument after the int index
			// from slot 2.
			checkType(l,3,out a2);
			self.ScrollToIndex(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScrollToBottom(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Boolean a1;
			// ScrollToBottom reads a Boolean from slot 2 and a float from slot 3; ScrollToTop
			// below reads the same pair.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.ScrollToBottom(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScrollToTop(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.ScrollToTop(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChildSelect(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.ChildSelect(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIndex(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int v=self.GetIndex(a1);
			pushValue(l,true);
			// Methods with a result push it after the flag and return 2, so a Lua caller receives
			// the success flag followed by the int.
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIdx(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int v=self.GetIdx(a1);
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ItemIsActive(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.ItemIsActive(a1);
			pushValue(l,true);
			// ItemIsActive's Boolean result is returned the same way, as the second of two values.
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_itemPrefab(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			pushValue(l,true);
			// Property getters follow the same two-value pattern: the flag, then the field's
			// current value.
			pushValue(l,self.itemPrefab);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_itemPrefab(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			TListItem v;
			// The new prefab comes from slot 2 and must convert to TListItem; slot 1 is the list
			// itself.
			checkType(l,2,out v);
			self.itemPrefab=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onRenderFunc(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Action<TListItem,System.Int32> v;
			// checkDelegate converts the Lua function in slot 2 into a delegate and returns an op
			// code. Op 0 replaces the field, dropping any handlers already attached; op 1 adds
			// with +=; op 2 removes with -=. Any other op leaves the field unchanged, but the
			// wrapper still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onRenderFunc=v;
			else if(op==1) self.onRenderFunc+=v;
			else if(op==2) self.onRenderFunc-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onClickFunc(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Action<TListItem,System.Int32> v;
			// Same op handling as onRenderFunc; the click delegate also receives the TListItem and
			// an int.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onClickFunc=v;
			else if(op==1) self.onClickFunc+=v;
			else if(op==2) self.onClickFunc-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onSelectFunc(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Action<System.Int32> v;
			// Unlike the render and click delegates, the select and deselect delegates receive
			// only an int.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onSelectFunc=v;
			else if(op==1) self.onSelectFunc+=v;
			else if(op==2) self.onSelectFunc-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onDeSelectFunc(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Action<System.Int32> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onDeSelectFunc=v;
			else if(op==1) self.onDeSelectFunc+=v;
			else if(op==2) self.onDeSelectFunc-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isAutoScrollBottom(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isAutoScrollBottom);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isAutoScrollBottom(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Boolean v;
			// Boolean setters read their value from slot 2 and assign it directly, with no further
			// checks.
			checkType(l,2,out v);
			self.isAutoScrollBottom=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isAutoScrollTop(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isAutoScrollTop);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isAutoScrollTop(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isAutoScrollTop=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sortClock(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sortClock);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sortClock(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.sortClock=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gap(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.gap);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gap(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Single v;
			// gap is read as a Single, so a Lua number is converted to float before it is stored.
			checkType(l,2,out v);
			self.gap=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isSelectable(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isSelectable);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isSelectable(IntPtr l) {
		try {
			TList self=(TList)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isSelectable=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Builds the Lua type table: getTypeTable opens "TList", each addMember adds a wrapper, and
	/// createTypeMetatable finishes the table.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"TList");
		// Methods are registered under their own C# names, so Lua calls list:OnDestroy(),
		// list:AddData(...) and so on.
		addMember(l,OnDestroy);
		addMember(l,Init);
		addMember(l,InitDone);
		addMember(l,AddData);
		addMember(l,RemoveData);
		addMember(l,Clear);
		addMember(l,UpdateData);
		addMember(l,UpdateSize);
		addMember(l,UpdateScore);
		addMember(l,ScrollToIndex);
		addMember(l,ScrollToBottom);
		addMember(l,ScrollToTop);
		addMember(l,ChildSelect);
		addMember(l,GetIndex);
		addMember(l,GetIdx);
		addMember(l,ItemIsActive);
		// The property form pairs a getter with a setter under a name, and the final true
		// registers it as an instance member.
		addMember(l,"itemPrefab",get_itemPrefab, set_itemPrefab,true);
		// A null getter makes the four delegate fields write-only from Lua: scripts can assign,
		// add or remove handlers but cannot read them back.
		addMember(l,"onRenderFunc", null, set_onRenderFunc,true);
		addMember(l,"onClickFunc", null, set_onClickFunc,true);
		addMember(l,"onSelectFunc", null, set_onSelectFunc,true);
		addMember(l,"onDeSelectFunc", null, set_onDeSelectFunc,true);
		addMember(l,"isAutoScrollBottom",get_isAutoScrollBottom, set_isAutoScrollBottom,true);
		addMember(l,"isAutoScrollTop",get_isAutoScrollTop, set_isAutoScrollTop,true);
		addMember(l,"sortClock",get_sortClock, set_sortClock,true);
		addMember(l,"gap",get_gap, set_gap,true);
		addMember(l,"isSelectable",get_isSelectable, set_isSelectable,true);
		// This call must come after every addMember, because it completes the table they fill.
		// Naming TScroller as the parent makes members not found on TList resolve through
		// TScroller's bindings.
		createTypeMetatable(l,null, typeof(TList),typeof(TScroller));
	}
}
