/*
 * Exposes TButton's interactable and warning flags, and their bool change callbacks, to Lua
 * through SLua. Each static callback takes the TButton from the first Lua argument and does its
 * get or set. It then pushes true, followed by any result, so Lua receives a success flag before
 * the value. Exceptions are handed to error instead of escaping into Lua. reg installs these
 * callbacks in the TButton type table and gives it UnityEngine.UI.Button as its parent type.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TButton : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_interactableChanged(IntPtr l) {
		try {
			TButton self=(TButton)checkSelf(l);
			System.Action<bool> v;
			// The op code from checkDelegate picks the action: 0 replaces the handler, 1 adds v
			// and 2 removes v. Any other value leaves the event unchanged but still reports
			// success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.interactableChanged=v;
			else if(op==1) self.interactableChanged+=v;
			else if(op==2) self.interactableChanged-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_warningChanged(IntPtr l) {
		try {
			TButton self=(TButton)checkSelf(l);
			System.Action<bool> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.warningChanged=v;
			else if(op==1) self.warningChanged+=v;
			else if(op==2) self.warningChanged-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_interactable(IntPtr l) {
		try {
			TButton self=(TButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.interactable);
			// Two values are returned, the success flag and the property value.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_interactable(IntPtr l) {
		try {
			TButton self=(TButton)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.interactable=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_warning(IntPtr l) {
		try {
			TButton self=(TButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.warning);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_warning(IntPtr l) {
		try {
			TButton self=(TButton)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.warning=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TButton");
		// A null getter makes both event members write-only from Lua.
		addMember(l,"interactableChanged",null,set_interactableChanged,true);
		addMember(l,"warningChanged",null,set_warningChanged,true);
		addMember(l,"interactable",get_interactable,set_interactable,true);
		addMember(l,"warning",get_warning,set_warning,true);
		createTypeMetatable(l,null, typeof(TButton),typeof(UnityEngine.UI.Button));
	}
}
