/*
 * Registers the AnimationDirection enum's Forward value, 1, for Lua.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_AnimationDirection : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"AnimationDirection");
		addMember(l,1,"Forward");
		LuaDLL.lua_pop(l, 1);
	}
}
