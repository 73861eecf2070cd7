// Replacement for SLua (LuaInterface namespace) over KeraLua: only what the game's bindings call.
using System;

namespace LuaInterface
{
	/// <summary>A C# function Lua can call: it reads its arguments from the stack of luaState and
	/// returns how many results it pushed.</summary>
	public delegate int LuaCSFunction(IntPtr luaState);

	/// <summary>Marks a static method that native code calls back (needed by AOT builds; here it
	/// only documents the intent).</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}

	/// <summary>The raw Lua calls the bindings make, handed to KeraLua.</summary>
	public static class LuaDLL
	{
		public static int lua_gettop(IntPtr luaState)
		{
			return KeraLua.Lua.FromIntPtr(luaState).GetTop();
		}

		public static void lua_pop(IntPtr luaState, int n)
		{
			KeraLua.Lua.FromIntPtr(luaState).Pop(n);
		}

		public static void lua_pushstring(IntPtr luaState, string str)
		{
			SLua.LuaRuntime.PushString(KeraLua.Lua.FromIntPtr(luaState), str);
		}
	}
}
