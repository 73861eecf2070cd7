/*
 * Exposes an EffectReference component to Lua: the SetChildrenActive method, the read-write fields
 * refer, _instance, createEvent, delay, isForceLayer and layerName, and the read-only instance,
 * childrenAnimator and childrenAnimation. Every wrapper takes the component from stack slot 1,
 * pushes true as a status flag before any result on success, and hands exceptions to error. The
 * createEvent setter differs from the rest: it asks LuaDelegation which operation the Lua side
 * wants, then assigns, adds or removes the System.Action. The underscored _instance field and the
 * instance member are registered under separate names, so Lua sees both.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_EffectReference : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetChildrenActive(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			bool a1;
			// The flag comes from slot 2 and must convert to bool before SetChildrenActive runs.
			checkType(l,2,out a1);
			self.SetChildrenActive(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_refer(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.refer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_refer(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.refer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get__instance(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			pushValue(l,true);
			// Reads the _instance field itself. The instance getter below reads a different
			// member, and only _instance has a Lua setter.
			pushValue(l,self._instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set__instance(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self._instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_createEvent(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.createEvent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_createEvent(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			System.Action v;
			// checkDelegate converts slot 2 to an Action and returns an op code that selects the
			// update below.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// op 0 replaces the whole invocation list, 1 appends v and 2 removes v. For any other
			// code the event is left as it was, yet success is still pushed.
			if(op==0) self.createEvent=v;
			else if(op==1) self.createEvent+=v;
			else if(op==2) self.createEvent-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_delay(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.delay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_delay(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			float v;
			// delay is stored as the float taken from slot 2. A value that does not convert throws
			// in checkType and leaves delay unchanged.
			checkType(l,2,out v);
			self.delay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isForceLayer(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isForceLayer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isForceLayer(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isForceLayer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_layerName(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.layerName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_layerName(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.layerName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_childrenAnimator(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.childrenAnimator);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_childrenAnimation(IntPtr l) {
		try {
			EffectReference self=(EffectReference)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.childrenAnimation);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EffectReference");
		addMember(l,SetChildrenActive);
		addMember(l,"refer",get_refer,set_refer,true);
		addMember(l,"_instance",get__instance,set__instance,true);
		addMember(l,"createEvent",get_createEvent,set_createEvent,true);
		addMember(l,"delay",get_delay,set_delay,true);
		addMember(l,"isForceLayer",get_isForceLayer,set_isForceLayer,true);
		addMember(l,"layerName",get_layerName,set_layerName,true);
		// instance, childrenAnimator and childrenAnimation get a null setter, so Lua can read them
		// but has no write path. The true flag keeps them instance members.
		addMember(l,"instance",get_instance,null,true);
		addMember(l,"childrenAnimator",get_childrenAnimator,null,true);
		addMember(l,"childrenAnimation",get_childrenAnimation,null,true);
		// No constructor is registered, so Lua works only with EffectReference components that
		// already exist.
		createTypeMetatable(l,null, typeof(EffectReference),typeof(UnityEngine.MonoBehaviour));
	}
}
