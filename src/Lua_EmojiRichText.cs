/*
 * Lets Lua measure text on an EmojiRichText, a type registered with RichText as its base and no
 * constructor. Both methods read the object from slot 1 and their arguments from the following
 * slots. On success they return 2 values: true and the method's result.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_EmojiRichText : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetTextHeight(IntPtr l) {
		try {
			EmojiRichText self=(EmojiRichText)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetTextHeight(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetTextSize(IntPtr l) {
		try {
			EmojiRichText self=(EmojiRichText)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			float a2;
			// GetTextSize takes the string and two floats from slots 2, 3 and 4, in that order. A
			// failed conversion at any slot throws before the call.
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			var ret=self.GetTextSize(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EmojiRichText");
		addMember(l,GetTextHeight);
		addMember(l,GetTextSize);
		createTypeMetatable(l,null, typeof(EmojiRichText),typeof(RichText));
	}
}
