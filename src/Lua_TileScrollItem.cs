/*
 * Exposes TileScrollItem to Lua: setup through Init, adding items, toggling active state, Reset,
 * OnDestroy, and a data field of any type. Each method wrapper pulls its arguments from slot 2
 * onward, calls the method and returns a success flag. The metatable is chained to
 * Hugula.ReferGameObjects.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TileScrollItem : LuaObject {
	/// <summary>
	/// Init reads a TileScrollTable from slot 2 and two ints from slots 3 and 4, in that order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			TileScrollItem self=(TileScrollItem)checkSelf(l);
			TileScrollTable a1;
			checkType(l,2,out a1);
			int a2;
			// The two ints are passed in stack order, so obj:Init(tbl, 2, 5) calls Init(tbl, 2,
			// 5).
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.Init(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// AddItem requires a Hugula.UGUIExtend.ScrollRectItem, and other types fail the type check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddItem(IntPtr l) {
		try {
			TileScrollItem self=(TileScrollItem)checkSelf(l);
			Hugula.UGUIExtend.ScrollRectItem a1;
			checkType(l,2,out a1);
			self.AddItem(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetItemActive(IntPtr l) {
		try {
			TileScrollItem self=(TileScrollItem)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.SetItemActive(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Reset(IntPtr l) {
		try {
			TileScrollItem self=(TileScrollItem)checkSelf(l);
			self.Reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnDestroy(IntPtr l) {
		try {
			TileScrollItem self=(TileScrollItem)checkSelf(l);
			self.OnDestroy();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_data(IntPtr l) {
		try {
			TileScrollItem self=(TileScrollItem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.data);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// data is typed as object, so any Lua value is accepted, including tables and nil.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_data(IntPtr l) {
		try {
			TileScrollItem self=(TileScrollItem)checkSelf(l);
			object v;
			// checkType converts the Lua value in slot 2 to a C# object before it is stored.
			checkType(l,2,out v);
			self.data=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TileScrollItem");
		addMember(l,Init);
		addMember(l,AddItem);
		addMember(l,SetItemActive);
		addMember(l,Reset);
		addMember(l,OnDestroy);
		addMember(l,"data",get_data,set_data,true);
		// The null constructor means Lua cannot create a TileScrollItem directly, and instances
		// come from existing components.
		createTypeMetatable(l,null, typeof(TileScrollItem),typeof(Hugula.ReferGameObjects));
	}
}
