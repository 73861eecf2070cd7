/*
 * Registers SlideTrigger with Lua as a type with no members of its own, no constructor, and
 * MonoBehaviour as its base.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_SlideTrigger : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"SlideTrigger");
		createTypeMetatable(l,null, typeof(SlideTrigger),typeof(UnityEngine.MonoBehaviour));
	}
}
