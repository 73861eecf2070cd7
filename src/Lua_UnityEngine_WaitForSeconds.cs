/*
 * Exposes Unity's WaitForSeconds to Lua: reg sets up its type table and metatable, and constructor
 * reads a float duration, then returns a new instance.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_UnityEngine_WaitForSeconds : LuaObject
{
	static private LuaCSFunction cachedFunction = null;

	public Lua_UnityEngine_WaitForSeconds()
	{
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(System.IntPtr l)
	{
		try
		{
			WaitForSeconds instance;

			float seconds;
			checkType(l, 2, out seconds);
			instance = new WaitForSeconds(seconds);
			// Two values go back to Lua, a true flag and then the instance, so the return count
			// must stay 2.
			pushValue(l, true);
			pushValue(l, instance);
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	static public void reg(System.IntPtr l)
	{
		getTypeTable(l, "UnityEngine.WaitForSeconds");
		createTypeMetatable(l, constructor, typeof(UnityEngine.WaitForSeconds), typeof(UnityEngine.YieldInstruction));
	}
}
