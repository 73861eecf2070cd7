/*
 * Lets Lua scripts drive a UIConfig component through SLua. They can call OnEnable, OnDisable and
 * SetUIView, and read or write three fields: a background texture, a title string and an integer
 * layout index. Every wrapper takes the component from stack slot 1 and pushes true as its first
 * return value. A getter then pushes the field value too, so it returns 2. A method or setter
 * returns only the flag. Exceptions from the checks or the call are passed back to Lua as errors.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_UIConfig : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnEnable(IntPtr l) {
		try {
			UIConfig self=(UIConfig)checkSelf(l);
			self.OnEnable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnDisable(IntPtr l) {
		try {
			UIConfig self=(UIConfig)checkSelf(l);
			self.OnDisable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetUIView(IntPtr l) {
		try {
			UIConfig self=(UIConfig)checkSelf(l);
			self.SetUIView();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_specialBg(IntPtr l) {
		try {
			UIConfig self=(UIConfig)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.specialBg);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_specialBg(IntPtr l) {
		try {
			UIConfig self=(UIConfig)checkSelf(l);
			UnityEngine.Texture v;
			checkType(l,2,out v);
			self.specialBg=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_titleName(IntPtr l) {
		try {
			UIConfig self=(UIConfig)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.titleName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_titleName(IntPtr l) {
		try {
			UIConfig self=(UIConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.titleName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_layoutIndex(IntPtr l) {
		try {
			UIConfig self=(UIConfig)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.layoutIndex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_layoutIndex(IntPtr l) {
		try {
			UIConfig self=(UIConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.layoutIndex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Fills the "UIConfig" type table with the three methods and three read-write properties.
		// createTypeMetatable gets no constructor, so Lua cannot create a UIConfig itself.
		getTypeTable(l,"UIConfig");
		addMember(l,OnEnable);
		addMember(l,OnDisable);
		addMember(l,SetUIView);
		addMember(l,"specialBg",get_specialBg,set_specialBg,true);
		addMember(l,"titleName",get_titleName,set_titleName,true);
		addMember(l,"layoutIndex",get_layoutIndex,set_layoutIndex,true);
		createTypeMetatable(l,null, typeof(UIConfig),typeof(UnityEngine.MonoBehaviour));
	}
}
