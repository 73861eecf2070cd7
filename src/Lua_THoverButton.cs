/*
 * Lets Lua scripts drive a THoverButton by hand-feeding pointer and drag events, and attach C#
 * delegates to its two callback fields. Each event wrapper takes the object from slot 1 and a
 * PointerEventData from slot 2, calls the matching handler, and returns only a success flag. The
 * callback fields are write-only from Lua. Their setters can replace, add or remove a delegate
 * according to the operation code that LuaDelegation reports. Members not listed here are resolved
 * through the TButton metatable.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_THoverButton : LuaObject {
	/// <summary>
	/// Starts a drag from Lua, which is useful for replaying input the EventSystem did not raise.
	/// The argument must already be a PointerEventData object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnBeginDrag(IntPtr l) {
		try {
			THoverButton self=(THoverButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			// A missing or wrongly typed second argument throws, and error(l,e) then turns the
			// exception into a Lua error instead of letting it cross the native boundary.
			checkType(l,2,out a1);
			self.OnBeginDrag(a1);
			// The methods return void, so the only result is the success flag, and the method
			// returns 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnDrag(IntPtr l) {
		try {
			THoverButton self=(THoverButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnEndDrag(IntPtr l) {
		try {
			THoverButton self=(THoverButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnEndDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnPointerDown(IntPtr l) {
		try {
			THoverButton self=(THoverButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerDown(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnPointerExit(IntPtr l) {
		try {
			THoverButton self=(THoverButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerExit(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnPointerUp(IntPtr l) {
		try {
			THoverButton self=(THoverButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerUp(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnPointerClick(IntPtr l) {
		try {
			THoverButton self=(THoverButton)checkSelf(l);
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
	/// <summary>
	/// Handles assignment to pressureChange from Lua. The callback receives a float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_pressureChange(IntPtr l) {
		try {
			THoverButton self=(THoverButton)checkSelf(l);
			System.Action<float> v;
			// op is 0 for a plain assignment, 1 to add the delegate and 2 to remove it. Any other
			// value leaves the field unchanged but still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Plain assignment replaces every handler already attached, including ones added from
			// C#.
			if(op==0) self.pressureChange=v;
			else if(op==1) self.pressureChange+=v;
			else if(op==2) self.pressureChange-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_restoreEvent(IntPtr l) {
		try {
			THoverButton self=(THoverButton)checkSelf(l);
			System.Action v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.restoreEvent=v;
			else if(op==1) self.restoreEvent+=v;
			else if(op==2) self.restoreEvent-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"THoverButton");
		// Each method is registered by its delegate, so the Lua name matches the wrapper's method
		// name.
		addMember(l,OnBeginDrag);
		addMember(l,OnDrag);
		addMember(l,OnEndDrag);
		addMember(l,OnPointerDown);
		addMember(l,OnPointerExit);
		addMember(l,OnPointerUp);
		addMember(l,OnPointerClick);
		// The null getter makes the field write-only: Lua can assign or combine handlers but
		// cannot read the current delegate back.
		addMember(l,"pressureChange",null,set_pressureChange,true);
		addMember(l,"restoreEvent",null,set_restoreEvent,true);
		// The null constructor means Lua cannot create a THoverButton directly, and instances come
		// from existing components.
		createTypeMetatable(l,null, typeof(THoverButton),typeof(TButton));
	}
}
