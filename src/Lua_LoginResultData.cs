/*
 * Lets Lua create a LoginResultData with no arguments and read or write its isSuc flag.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_LoginResultData : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			LoginResultData o;
			// argc 1 is just the class table, so only a bare constructor call succeeds. Extra
			// arguments fail with an error message.
			if(argc==1){
				o=new LoginResultData();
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
	static public int get_isSuc(IntPtr l) {
		try {
			LoginResultData self=(LoginResultData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isSuc);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isSuc(IntPtr l) {
		try {
			LoginResultData self=(LoginResultData)checkSelf(l);
			bool v;
			// checkType reads the bool from slot 2, after the object in slot 1.
			checkType(l,2,out v);
			self.isSuc=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LoginResultData");
		addMember(l,"isSuc",get_isSuc,set_isSuc,true);
		createTypeMetatable(l,constructor, typeof(LoginResultData));
	}
}
