// Replacement for SLua (attributes) over KeraLua: only what the game's bindings call.
using System;

namespace SLua
{
	/// <summary>Marks a class the binding generator exported to Lua (a marker only).</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
	public class CustomLuaClassAttribute : Attribute
	{
	}

	/// <summary>Keeps a member out of the generated bindings (a marker only).</summary>
	[AttributeUsage(AttributeTargets.All)]
	public class DoNotToLuaAttribute : Attribute
	{
	}

	/// <summary>Marks a class whose static GetBindList() returns Action&lt;IntPtr&gt; entries;
	/// LuaSvr.init runs every such class in ascending order.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class LuaBinderAttribute : Attribute
	{
		public int order;

		public LuaBinderAttribute(int order)
		{
			this.order = order;
		}
	}
}
