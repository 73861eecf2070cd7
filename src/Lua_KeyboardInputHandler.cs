/*
 * Lets Lua drive the KeyboardInputHandler component through a static QuitGame call, two write-only
 * Action callbacks, and instance fields for three buttons, a camera and a Lua cancel callback. It
 * also exposes the static instance reference. Instance members read the component from slot 1 via
 * checkSelf, while static ones never touch a receiver. Delegate setters pass Lua functions to
 * LuaDelegation, which converts them to System.Action and returns whether to assign, add or
 * remove. Every wrapper pushes true on success and routes exceptions to error.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_KeyboardInputHandler : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int QuitGame_s(IntPtr l) {
		try {
			SLua.LuaFunction a1;
			// QuitGame is static and has no receiver, so slot 1 holds the Lua function itself.
			checkType(l,1,out a1);
			KeyboardInputHandler.QuitGame(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_EscapeKeyDown(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			System.Action v;
			// checkDelegate returns an op code that picks the edit: 0 replaces the whole handler
			// list, 1 appends v, and 2 removes v. Any other code leaves the field untouched but
			// still pushes true.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.EscapeKeyDown=v;
			else if(op==1) self.EscapeKeyDown+=v;
			else if(op==2) self.EscapeKeyDown-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_EnterKeyDown(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			System.Action v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.EnterKeyDown=v;
			else if(op==1) self.EnterKeyDown+=v;
			else if(op==2) self.EnterKeyDown-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mask(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mask);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mask(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			UnityEngine.UI.Button v;
			// The button is read from slot 2 and written straight into the field.
			checkType(l,2,out v);
			self.mask=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_sureBtn(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sureBtn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_sureBtn(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			UnityEngine.UI.Button v;
			checkType(l,2,out v);
			self.sureBtn=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_cancelBtn(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cancelBtn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_cancelBtn(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			UnityEngine.UI.Button v;
			checkType(l,2,out v);
			self.cancelBtn=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_renderCamera(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.renderCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_renderCamera(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			UnityEngine.Camera v;
			checkType(l,2,out v);
			self.renderCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_cancelCallback(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cancelCallback);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_cancelCallback(IntPtr l) {
		try {
			KeyboardInputHandler self=(KeyboardInputHandler)checkSelf(l);
			SLua.LuaFunction v;
			checkType(l,2,out v);
			// The LuaFunction from slot 2 replaces any previous cancelCallback.
			self.cancelCallback=v;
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
			pushValue(l,true);
			pushValue(l,KeyboardInputHandler.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_instance(IntPtr l) {
		try {
			KeyboardInputHandler v;
			// This static setter never calls checkSelf. The new instance is read from slot 2.
			checkType(l,2,out v);
			KeyboardInputHandler.instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"KeyboardInputHandler");
		addMember(l,QuitGame_s);
		// No getter is registered for these two callbacks, so Lua can only assign, add or remove
		// handlers.
		addMember(l,"EscapeKeyDown",null,set_EscapeKeyDown,true);
		addMember(l,"EnterKeyDown",null,set_EnterKeyDown,true);
		addMember(l,"mask",get_mask,set_mask,true);
		addMember(l,"sureBtn",get_sureBtn,set_sureBtn,true);
		addMember(l,"cancelBtn",get_cancelBtn,set_cancelBtn,true);
		addMember(l,"renderCamera",get_renderCamera,set_renderCamera,true);
		addMember(l,"cancelCallback",get_cancelCallback,set_cancelCallback,true);
		// false registers instance as a static member, which matches wrappers that never call
		// checkSelf.
		addMember(l,"instance",get_instance,set_instance,false);
		createTypeMetatable(l,null, typeof(KeyboardInputHandler),typeof(UnityEngine.MonoBehaviour));
	}
}
