/*
 * Binds Hugula.UI.MessageBoxInfo for Lua: a constructor that takes no arguments, plus read/write
 * text, caption and btns. A typical Lua flow creates an info object, sets its strings, and assigns
 * an array of MessageBoxButton objects to btns.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_UI_MessageBoxInfo : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			Hugula.UI.MessageBoxInfo o;
			// As with the button binding, only a call with no arguments, which leaves argc at 1,
			// creates an object.
			if(argc==1){
				o=new Hugula.UI.MessageBoxInfo();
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
	static public int get_text(IntPtr l) {
		try {
			Hugula.UI.MessageBoxInfo self=(Hugula.UI.MessageBoxInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.text);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_text(IntPtr l) {
		try {
			Hugula.UI.MessageBoxInfo self=(Hugula.UI.MessageBoxInfo)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// text and caption are both plain strings; neither setter validates the value.
			self.text=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_caption(IntPtr l) {
		try {
			Hugula.UI.MessageBoxInfo self=(Hugula.UI.MessageBoxInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.caption);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_caption(IntPtr l) {
		try {
			Hugula.UI.MessageBoxInfo self=(Hugula.UI.MessageBoxInfo)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.caption=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_btns(IntPtr l) {
		try {
			Hugula.UI.MessageBoxInfo self=(Hugula.UI.MessageBoxInfo)checkSelf(l);
			pushValue(l,true);
			// Pushes the current btns array; Lua gets the array object, not a fresh table copy
			// built here.
			pushValue(l,self.btns);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_btns(IntPtr l) {
		try {
			Hugula.UI.MessageBoxInfo self=(Hugula.UI.MessageBoxInfo)checkSelf(l);
			Hugula.UI.MessageBoxButton[] v;
			// checkArray converts slot 2 into a MessageBoxButton array. Each element must convert
			// to MessageBoxButton, for example one created with MessageBoxButton().
			checkArray(l,2,out v);
			self.btns=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.UI.MessageBoxInfo");
		addMember(l,"text",get_text,set_text,true);
		addMember(l,"caption",get_caption,set_caption,true);
		addMember(l,"btns",get_btns,set_btns,true);
		// The constructor makes MessageBoxInfo() callable from Lua.
		createTypeMetatable(l,constructor, typeof(Hugula.UI.MessageBoxInfo));
	}
}
