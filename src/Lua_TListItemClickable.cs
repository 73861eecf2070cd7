/*
 * Lets Lua invoke TListItemClickable's click handling. OnPointerClick takes a PointerEventData
 * from slot 2, while ClickHandler takes no arguments.
 */
using System;
using SLua;
using UnityEngine;
using LuaInterface;
[UnityEngine.Scripting.Preserve]
public class Lua_TListItemClickable : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerClick(IntPtr l) {
		try {
			TListItemClickable self=(TListItemClickable)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			// Lua must pass a PointerEventData object here, since slot 1 is the item itself.
			checkType(l,2,out a1);
			self.OnPointerClick(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClickHandler(IntPtr l) {
		try {
			TListItemClickable self=(TListItemClickable)checkSelf(l);
			self.ClickHandler();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TListItemClickable");
		addMember(l,OnPointerClick);
		addMember(l,ClickHandler);
		// Registering TListItem as the parent gives Lua access to id and Init on clickable items
		// as well.
		createTypeMetatable(l,null, typeof(TListItemClickable),typeof(TListItem));
	}
}
