/*
 * Binds Hugula.UI.MessageBoxButton for Lua: a constructor that takes no arguments, plus read/write
 * btnText and onClick members. A Lua script can build buttons this way and place them in a
 * MessageBoxInfo's btns array.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_UI_MessageBoxButton : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			Hugula.UI.MessageBoxButton o;
			// The type table fills slot 1 of the call, so argc 1 means MessageBoxButton() was
			// called with no arguments; anything more is rejected.
			if(argc==1){
				o=new Hugula.UI.MessageBoxButton();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_btnText(IntPtr l) {
		try {
			Hugula.UI.MessageBoxButton self=(Hugula.UI.MessageBoxButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.btnText);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_btnText(IntPtr l) {
		try {
			Hugula.UI.MessageBoxButton self=(Hugula.UI.MessageBoxButton)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.btnText=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onClick(IntPtr l) {
		try {
			Hugula.UI.MessageBoxButton self=(Hugula.UI.MessageBoxButton)checkSelf(l);
			pushValue(l,true);
			// Pushes the onClick delegate currently stored, which is null if nothing was assigned.
			pushValue(l,self.onClick);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onClick(IntPtr l) {
		try {
			Hugula.UI.MessageBoxButton self=(Hugula.UI.MessageBoxButton)checkSelf(l);
			UnityEngine.Events.UnityAction v;
			// onClick uses the same mode protocol as the other delegate setters: 0 replaces the
			// UnityAction, 1 adds to it, and 2 removes the given handler.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onClick=v;
			else if(op==1) self.onClick+=v;
			else if(op==2) self.onClick-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.UI.MessageBoxButton");
		addMember(l,"btnText",get_btnText,set_btnText,true);
		addMember(l,"onClick",get_onClick,set_onClick,true);
		// Passing the constructor here is what makes MessageBoxButton() callable from Lua.
		createTypeMetatable(l,constructor, typeof(Hugula.UI.MessageBoxButton));
	}
}
