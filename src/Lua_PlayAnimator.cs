/*
 * Exposes the PlayAnimator component to Lua. reg names the type table, adds the three pointer
 * handlers and Play as methods, and adds trigger, direction, animator and stateName as properties
 * with both getters and setters. It then ties the table to MonoBehaviour with no constructor. Each
 * wrapper takes the component from stack index 1 through checkSelf, reads any argument from index
 * 2, and pushes true before any result. Enum fields cross as integers: they are pushed with
 * pushEnum and read back with checkEnum.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_PlayAnimator : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnPointerUp(IntPtr l) {
		try {
			// Lua supplies the PointerEventData at index 2 and the call goes straight to the
			// component's handler; any exception it throws is passed to error.
			PlayAnimator self=(PlayAnimator)checkSelf(l);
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
			PlayAnimator self=(PlayAnimator)checkSelf(l);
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
	static public int OnPointerDown(IntPtr l) {
		try {
			PlayAnimator self=(PlayAnimator)checkSelf(l);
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
	static public int Play(IntPtr l) {
		try {
			PlayAnimator self=(PlayAnimator)checkSelf(l);
			AnimationDirection a1;
			// checkEnum converts the Lua value at index 2 into an AnimationDirection before Play
			// runs.
			checkEnum(l,2,out a1);
			self.Play(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_trigger(IntPtr l) {
		try {
			PlayAnimator self=(PlayAnimator)checkSelf(l);
			pushValue(l,true);
			// The enum is cast to int so Lua receives its numeric value; set_trigger reads such a
			// number back with checkEnum.
			pushEnum(l,(int)self.trigger);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_trigger(IntPtr l) {
		try {
			PlayAnimator self=(PlayAnimator)checkSelf(l);
			PlayAnimator.Trigger v;
			checkEnum(l,2,out v);
			self.trigger=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_direction(IntPtr l) {
		try {
			PlayAnimator self=(PlayAnimator)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.direction);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_direction(IntPtr l) {
		try {
			PlayAnimator self=(PlayAnimator)checkSelf(l);
			AnimationDirection v;
			checkEnum(l,2,out v);
			self.direction=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_animator(IntPtr l) {
		try {
			PlayAnimator self=(PlayAnimator)checkSelf(l);
			pushValue(l,true);
			// Getters return two values, the success flag and then the field value.
			pushValue(l,self.animator);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_animator(IntPtr l) {
		try {
			PlayAnimator self=(PlayAnimator)checkSelf(l);
			UnityEngine.Animator v;
			checkType(l,2,out v);
			self.animator=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_stateName(IntPtr l) {
		try {
			PlayAnimator self=(PlayAnimator)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.stateName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_stateName(IntPtr l) {
		try {
			PlayAnimator self=(PlayAnimator)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.stateName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"PlayAnimator");
		addMember(l,OnPointerUp);
		addMember(l,OnPointerClick);
		addMember(l,OnPointerDown);
		addMember(l,Play);
		// Each property pairs a getter and a setter under its Lua-visible name.
		addMember(l,"trigger",get_trigger,set_trigger,true);
		addMember(l,"direction",get_direction,set_direction,true);
		addMember(l,"animator",get_animator,set_animator,true);
		addMember(l,"stateName",get_stateName,set_stateName,true);
		// null is passed as the constructor, so no Lua-side constructor is registered here;
		// MonoBehaviour is given as the base type.
		createTypeMetatable(l,null, typeof(PlayAnimator),typeof(UnityEngine.MonoBehaviour));
	}
}
