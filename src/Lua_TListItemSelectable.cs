/*
 * Exposes click handling and the isSelected flag of TListItemSelectable to Lua. Inherited members
 * come from the TListItemClickable metatable.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TListItemSelectable : LuaObject {
	/// <summary>
	/// This wrapper is registered in this type table, so Lua calls it rather than the
	/// TListItemClickable binding of the same name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnPointerClick(IntPtr l) {
		try {
			TListItemSelectable self=(TListItemSelectable)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerClick(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isSelected(IntPtr l) {
		try {
			TListItemSelectable self=(TListItemSelectable)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isSelected);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Assigning isSelected from Lua goes through the property on the object, with the bool read
	/// from slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isSelected(IntPtr l) {
		try {
			TListItemSelectable self=(TListItemSelectable)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isSelected=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TListItemSelectable");
		addMember(l,OnPointerClick);
		addMember(l,"isSelected",get_isSelected,set_isSelected,true);
		// Registering TListItemClickable as the base lets Lua reach the clickable item's members
		// on the same object.
		createTypeMetatable(l,null, typeof(TListItemSelectable),typeof(TListItemClickable));
	}
}
