/*
 * Exposes TLayoutItem to Lua scripts through SLua. Each static callback takes the receiver from
 * the Lua stack with checkSelf, then calls a method or reads or writes one field. Every callback
 * pushes true first as a success flag, so getters return two values (the flag and the field) while
 * setters and method wrappers return one. Any exception is caught and handed to error(l,e) instead
 * of escaping into native code. reg builds the TLayoutItem type table that points Lua member
 * access at these callbacks.
 */
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
public class Lua_TLayoutItem : LuaObject {

	public Lua_TLayoutItem() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int FindParent(IntPtr l) {
		try {
			// checkSelf reads the receiver at stack slot 1, and the cast throws if that value is
			// not a TLayoutItem, which ends up in the catch.
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			self.FindParent();
			// Nothing from the call itself goes back to Lua; the script only receives the success
			// flag.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// error reports the exception to Lua, and its return value becomes the result count of
			// this callback.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UpdateParent(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			self.UpdateParent();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_shouldSize(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shouldSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_shouldSize(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			float v;
			// Slot 2 holds the assigned value, after self in slot 1, and it is read as a float.
			checkType(l,2,out v);
			self.shouldSize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_parent(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			pushValue(l,true);
			// The cast to UnityEngine.Object makes the compiler choose the Object overload of
			// pushValue for the parent layout.
			pushValue(l,(Object)self.parent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_parent(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			TLayout v;
			// The new parent must be a TLayout at slot 2; checkType reads it into v before the
			// assignment.
			checkType(l,2,out v);
			self.parent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_forceSize(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.forceSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_forceSize(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.forceSize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_percent(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.percent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_percent(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.percent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_sortIndex(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sortIndex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_sortIndex(IntPtr l) {
		try {
			TLayoutItem self=(TLayoutItem)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.sortIndex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"TLayoutItem");
		addMember(l,FindParent);
		addMember(l,UpdateParent);
		addMember(l,"shouldSize",get_shouldSize,set_shouldSize,true);
		addMember(l,"parent",get_parent,set_parent,true);
		addMember(l,"forceSize",get_forceSize,set_forceSize,true);
		addMember(l,"percent",get_percent,set_percent,true);
		addMember(l,"sortIndex",get_sortIndex,set_sortIndex,true);
		// Names UIBehaviour as the base type of the TLayoutItem metatable.
		createTypeMetatable(l,null, typeof(TLayoutItem),typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
