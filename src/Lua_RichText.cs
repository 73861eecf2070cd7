/*
 * Exposes RichText's richText and text strings to Lua as read-write properties. They are
 * registered with UnityEngine.UI.Text as the base type and no constructor. Setters read the new
 * string from stack index 2 and push only true.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_RichText : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_richText(IntPtr l) {
		try {
			// checkSelf takes the component from index 1; getters return two values, the success
			// flag and then the string.
			RichText self=(RichText)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.richText);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_richText(IntPtr l) {
		try {
			RichText self=(RichText)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.richText=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_text(IntPtr l) {
		try {
			RichText self=(RichText)checkSelf(l);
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
			RichText self=(RichText)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.text=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"RichText");
		addMember(l,"richText",get_richText,set_richText,true);
		addMember(l,"text",get_text,set_text,true);
		createTypeMetatable(l,null, typeof(RichText),typeof(UnityEngine.UI.Text));
	}
}
