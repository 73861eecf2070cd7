/*
 * Lets Lua construct BuglyHelper and call its static Init.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_BuglyHelper : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			BuglyHelper o;
			// Exactly one stack value is required to build the object.
			if(argc==1){
				o=new BuglyHelper();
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
	static public int Init_s(IntPtr l) {
		try {
			BuglyHelper.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"BuglyHelper");
		addMember(l,Init_s);
		createTypeMetatable(l,constructor, typeof(BuglyHelper));
	}
}
