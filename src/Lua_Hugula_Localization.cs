/*
 * Lets Lua look up a localized value by passing a string key to the static Hugula.Localization.Get
 * and receiving its result after the success flag.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_Localization : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Get_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=Hugula.Localization.Get(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.Localization");
		addMember(l,Get_s);
		createTypeMetatable(l,null, typeof(Hugula.Localization));
	}
}
