// Replacement for SLua (LuaVar, LuaFunction, LuaTable: Lua values held from C#) over KeraLua: only what the game's bindings call.
using System;
using System.Collections.Generic;
using KLua = KeraLua.Lua;
using LuaStatus = KeraLua.LuaStatus;
using LuaRegistry = KeraLua.LuaRegistry;

namespace SLua
{
	/// <summary>A Lua value kept alive from C# by a registry reference. Use it on the thread that
	/// runs its Lua state.</summary>
	public class LuaVar : IDisposable
	{
		internal readonly LuaStateData sd;
		internal int valueRef;

		internal LuaVar(KLua L, int idx)
		{
			sd = LuaRuntime.Data(L);
			sd.Drain();
			L.PushCopy(idx);
			valueRef = L.Ref(LuaRegistry.Index);
		}

		~LuaVar()
		{
			if (valueRef != 0)
			{
				sd.unrefs.Enqueue(valueRef);
			}
		}

		internal void push(KLua L)
		{
			if (valueRef == 0)
			{
				throw new ObjectDisposedException(GetType().Name);
			}
			if (LuaRuntime.Data(L) != sd)
			{
				throw new InvalidOperationException("a " + GetType().Name + " of another Lua state");
			}
			L.RawGetInteger(LuaRegistry.Index, valueRef);
		}

		/// <summary>Releases the reference; the Lua value may then be collected.</summary>
		public void Dispose()
		{
			if (valueRef != 0)
			{
				sd.L.Unref(LuaRegistry.Index, valueRef);
				valueRef = 0;
			}
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>A Lua function held from C#.</summary>
	public class LuaFunction : LuaVar
	{
		internal LuaFunction(KLua L, int idx) : base(L, idx)
		{
		}

		/// <summary>Calls the function with no arguments; returns its first result (see call(args)).</summary>
		public object call()
		{
			return Invoke(Array.Empty<object>(), typeof(object));
		}

		/// <summary>Calls the function; arguments go to Lua as pushValue pushes them. Returns the
		/// first result (nil null, number double, string, bool, LuaTable, LuaFunction, object). A Lua
		/// error throws LuaException (message and traceback).</summary>
		public object call(params object[] args)
		{
			return Invoke(args ?? new object[] { null }, typeof(object));
		}

		internal object Invoke(object[] args, Type returnType)
		{
			KLua L = sd.L;
			int top = L.GetTop();
			try
			{
				sd.Drain();
				L.RawGetInteger(LuaRegistry.Index, sd.handlerRef);
				push(L);
				foreach (object a in args)
				{
					LuaRuntime.PushObject(L, a);
				}
				bool none = returnType == typeof(void);
				if (L.PCall(args.Length, none ? 0 : 1, top + 1) != LuaStatus.OK)
				{
					throw new LuaException(L.ToString(-1, false));
				}
				if (none)
				{
					return null;
				}
				if (L.IsNil(-1) && returnType.IsValueType)
				{
					return Activator.CreateInstance(returnType);
				}
				return LuaRuntime.ToType(L, -1, returnType);
			}
			finally
			{
				L.SetTop(top);
			}
		}
	}

	/// <summary>One entry of a table, as foreach over a LuaTable gives it.</summary>
	public struct TablePair
	{
		public object key;
		public object value;
	}

	/// <summary>A Lua table held from C#. Access is raw (no metamethods).</summary>
	public class LuaTable : LuaVar
	{
		internal LuaTable(KLua L, int idx) : base(L, idx)
		{
		}

		/// <summary>The entries (key and value converted as LuaFunction.call converts results), read
		/// all at once, in Lua's next order.</summary>
		public IEnumerator<TablePair> GetEnumerator()
		{
			KLua L = sd.L;
			int top = L.GetTop();
			List<TablePair> pairs = new List<TablePair>();
			try
			{
				push(L);
				L.PushNil();
				while (L.Next(-2))
				{
					pairs.Add(new TablePair { key = LuaRuntime.ToObject(L, -2), value = LuaRuntime.ToObject(L, -1) });
					L.Pop(1);
				}
			}
			finally
			{
				L.SetTop(top);
			}
			return pairs.GetEnumerator();
		}

		/// <summary>The length of the sequence part (#t without metamethods).</summary>
		public int length()
		{
			KLua L = sd.L;
			push(L);
			int n = (int)L.RawLen(-1);
			L.Pop(1);
			return n;
		}

		/// <summary>t[index], converted as LuaFunction.call converts results.</summary>
		public object this[int index]
		{
			get
			{
				KLua L = sd.L;
				int top = L.GetTop();
				try
				{
					push(L);
					L.RawGetInteger(-1, index);
					return LuaRuntime.ToObject(L, -1);
				}
				finally
				{
					L.SetTop(top);
				}
			}
			set
			{
				KLua L = sd.L;
				int top = L.GetTop();
				try
				{
					push(L);
					LuaRuntime.PushObject(L, value);
					L.RawSetInteger(-2, index);
				}
				finally
				{
					L.SetTop(top);
				}
			}
		}
	}

	/// <summary>A Lua error seen from C#: the message, then the Lua traceback.</summary>
	public class LuaException : Exception
	{
		public LuaException(string message) : base(message)
		{
		}
	}
}
