/*
 * Gives Lua the EncodeEmoji method and the static instance of EmojiDecoder. EncodeEmoji reads its
 * object from slot 1 and a string from slot 2, then pushes true and the returned value.
 * get_instance reads the static field without reading anything from the stack.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_EmojiDecoder : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int EncodeEmoji(IntPtr l) {
		try {
			EmojiDecoder self=(EmojiDecoder)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.EncodeEmoji(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,EmojiDecoder.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EmojiDecoder");
		addMember(l,EncodeEmoji);
		addMember(l,"instance",get_instance,null,false);
		createTypeMetatable(l,null, typeof(EmojiDecoder));
	}
}
