/*
 * Lets Lua construct a TLogger and call its static LogSys method.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TLogger : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			TLogger o;
			// An object is created only when the stack holds exactly one value. Any other count
			// falls through to the error below.
			if(argc==1){
				o=new TLogger();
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
	static public int LogSys_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			TLogger.LogSys(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TLogger");
		addMember(l,LogSys_s);
		createTypeMetatable(l,constructor, typeof(TLogger));
	}
}
