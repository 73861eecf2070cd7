/*
 * Registers BloomImageEffect for Lua as a MonoBehaviour with no members of its own.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_BloomImageEffect : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"BloomImageEffect");
		createTypeMetatable(l,null, typeof(BloomImageEffect),typeof(UnityEngine.MonoBehaviour));
	}
}
