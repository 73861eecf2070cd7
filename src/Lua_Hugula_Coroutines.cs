/*
 * Registers Hugula.Coroutines with SLua as a type deriving from MonoBehaviour, exposing no own
 * members.
 */
using System;
using SLua;
public class Lua_Hugula_Coroutines : LuaObject {
	public Lua_Hugula_Coroutines()
	{}
	public static void reg(IntPtr l) {
		getTypeTable(l,"Hugula.Coroutines");
		createTypeMetatable(l,null, typeof(Hugula.Coroutines),typeof(UnityEngine.MonoBehaviour));
	}

}
