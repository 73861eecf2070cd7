// Replacement for SLua (LuaSvr: one Lua state with the bindings) over KeraLua: only what the game's bindings call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SLua
{
	/// <summary>One Lua 5.4 state with the standard libraries. init() registers the bindings of
	/// every [LuaBinder(n)] class; doFile/doString run code. Use it from one thread.</summary>
	public class LuaSvr
	{
		readonly LuaStateData sd;
		bool inited;

		public LuaSvr()
		{
			sd = LuaRuntime.CreateState();
		}

		/// <summary>The lua_State pointer the bindings' reg(IntPtr) takes.</summary>
		public IntPtr luaState
		{
			get { return sd.L.Handle; }
		}

		/// <summary>Runs, once, GetBindList() of every class marked [LuaBinder(n)] in the loaded
		/// assemblies, in ascending n, each entry given luaState.</summary>
		public void init()
		{
			if (inited)
			{
				return;
			}
			inited = true;
			Assembly own = typeof(LuaSvr).Assembly;
			string ownName = own.GetName().Name;
			List<(int order, string name, MethodInfo m)> binders = new List<(int, string, MethodInfo)>();
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (a.IsDynamic || (a != own && !a.GetReferencedAssemblies().Any(r => r.Name == ownName)))
				{
					continue;
				}
				Type[] types;
				try
				{
					types = a.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
				{
					LuaBinderAttribute attr = t == null ? null : t.GetCustomAttribute<LuaBinderAttribute>();
					MethodInfo m = attr == null ? null : t.GetMethod("GetBindList", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
					if (m != null)
					{
						binders.Add((attr.order, t.FullName, m));
					}
				}
			}
			foreach (var b in binders.OrderBy(b => b.order).ThenBy(b => b.name, StringComparer.Ordinal))
			{
				Action<IntPtr>[] list = (Action<IntPtr>[])b.m.Invoke(null, null);
				foreach (Action<IntPtr> reg in list)
				{
					reg(luaState);
				}
			}
		}

		/// <summary>Runs Lua source; returns its first result (as LuaFunction.call converts). A Lua
		/// error throws LuaException with the message and traceback.</summary>
		public object doString(string code, string chunkName = "chunk")
		{
			return LuaRuntime.Run(sd, null, code, chunkName);
		}

		/// <summary>Runs a Lua file (UTF-8 text or precompiled); errors as doString.</summary>
		public object doFile(string path)
		{
			return LuaRuntime.Run(sd, File.ReadAllBytes(path), null, "@" + path);
		}
	}
}
