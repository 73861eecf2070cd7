/*
 * Makes HoldableButton scriptable from Lua through SLua. The five pointer handlers can be invoked
 * with a PointerEventData argument, and the time field and the onHoldFinish event are exposed as
 * read/write properties. Every wrapper follows the same path: checkSelf on slot 1, the argument
 * read from slot 2, the call, then a pushed true plus any result. reg registers the type with
 * Button as its parent, so Button members stay reachable from Lua.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;

public class Lua_HoldableButton : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerClick(IntPtr l) {
		try {
			HoldableButton self=(HoldableButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			// OnPointerClick is called on HoldableButton itself, while the other four handlers are
			// called through a Selectable cast.
			self.OnPointerClick(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerEnter(IntPtr l) {
		try {
			HoldableButton self=(HoldableButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			// Calling through the Selectable cast binds to the handler as declared on Selectable,
			// which HoldableButton gets by inheritance from Button.
			checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			((UnityEngine.UI.Selectable)self).OnPointerEnter(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerUp(IntPtr l) {
		try {
			HoldableButton self=(HoldableButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			((UnityEngine.UI.Selectable)self).OnPointerUp(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerExit(IntPtr l) {
		try {
			HoldableButton self=(HoldableButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			((UnityEngine.UI.Selectable)self).OnPointerExit(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerDown(IntPtr l) {
		try {
			HoldableButton self=(HoldableButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			((UnityEngine.UI.Selectable)self).OnPointerDown(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_time(IntPtr l) {
		try {
			HoldableButton self=(HoldableButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.time);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_time(IntPtr l) {
		try {
			HoldableButton self=(HoldableButton)checkSelf(l);
			System.Single v;
			// time is read as a Single, so a Lua number is narrowed to float before the
			// assignment.
			checkType(l,2,out v);
			self.time=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onHoldFinish(IntPtr l) {
		try {
			HoldableButton self=(HoldableButton)checkSelf(l);
			pushValue(l,true);
			// The event object itself is pushed, so Lua can add listeners to the instance the
			// button holds.
			pushValue(l,self.onHoldFinish);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onHoldFinish(IntPtr l) {
		try {
			HoldableButton self=(HoldableButton)checkSelf(l);
			UnityEngine.UI.Button.ButtonClickedEvent v;
			// Assigning replaces the event object, so listeners added to the previous
			// ButtonClickedEvent stay on that old object and are no longer referenced by this
			// field.
			checkType<UnityEngine.UI.Button.ButtonClickedEvent>(l,2,out v);
			self.onHoldFinish=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"HoldableButton");
		addMember(l,OnPointerClick);
		addMember(l,OnPointerEnter);
		addMember(l,OnPointerUp);
		addMember(l,OnPointerExit);
		addMember(l,OnPointerDown);
		addMember(l,"time",get_time,set_time,true);
		addMember(l,"onHoldFinish",get_onHoldFinish,set_onHoldFinish,true);
		// Button is given as the parent type, so members that Button and its bases expose remain
		// callable on HoldableButton from Lua.
		createTypeMetatable(l,null, typeof(HoldableButton),typeof(UnityEngine.UI.Button));
	}
}
