/*
 * Registers TUIList under its own name and adds no members, so everything Lua can reach comes from
 * the TList metatable.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TUIList : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TUIList");
		createTypeMetatable(l,null, typeof(TUIList),typeof(TList));
	}
}
