/*
 * Registers LeanTweenType with linear as value 0, then pops the enum table.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_LeanTweenType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"LeanTweenType");
		addMember(l,0,"linear");
		LuaDLL.lua_pop(l, 1);
	}
}
