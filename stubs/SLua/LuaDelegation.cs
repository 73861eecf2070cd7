// Replacement for SLua (LuaDelegation: C# delegates made from Lua functions) over KeraLua: only what the game's bindings call.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using KLua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;
using LuaRegistry = KeraLua.LuaRegistry;

namespace SLua
{
	/// <summary>Reads delegate-typed arguments. Lua passes a function to assign (op 0), nil to
	/// clear (op 0, null), {"+=", f} to add (op 1) or {"-=", f} to remove (op 2). The same Lua
	/// function always gives the same delegate for a delegate type, so -= removes what += added.</summary>
	public static class LuaDelegation
	{
		static readonly ConcurrentDictionary<Type, Func<DelegateBridge, Delegate>> factories = new ConcurrentDictionary<Type, Func<DelegateBridge, Delegate>>();
		static readonly ConditionalWeakTable<Delegate, LuaFunction> sources = new ConditionalWeakTable<Delegate, LuaFunction>();

		public static int checkDelegate<D>(IntPtr l, int p, out D ua) where D : Delegate
		{
			KLua L = KLua.FromIntPtr(l);
			switch (L.Type(p))
			{
				case LuaType.None:
				case LuaType.Nil:
					ua = null;
					return 0;
				case LuaType.Function:
					ua = (D)FromFunction(L, p, typeof(D));
					return 0;
				case LuaType.Table:
					L.RawGetInteger(p, 1);
					string op = L.Type(-1) == LuaType.String ? L.ToString(-1, false) : null;
					L.Pop(1);
					int code = op == "+=" ? 1 : op == "-=" ? 2 : -1;
					L.RawGetInteger(p, 2);
					if (code < 0 || L.Type(-1) != LuaType.Function)
					{
						L.Pop(1);
						throw new ArgumentException("bad argument #" + p + ": a function, nil, {\"+=\", f} or {\"-=\", f} expected");
					}
					ua = (D)FromFunction(L, L.GetTop(), typeof(D));
					L.Pop(1);
					return code;
				case LuaType.UserData:
					object o;
					if (LuaRuntime.TryGetObject(L, p, out o) && o is D)
					{
						ua = (D)o;
						return 0;
					}
					break;
			}
			throw LuaRuntime.Mismatch(L, p, typeof(D));
		}

		/// <summary>The delegate of type dt that calls the Lua function at idx.</summary>
		internal static Delegate FromFunction(KLua L, int idx, Type dt)
		{
			idx = L.AbsIndex(idx);
			LuaStateData sd = LuaRuntime.Data(L);
			long fid = FunctionId(L, sd, idx);
			WeakReference<Delegate> wr;
			Delegate d;
			if (sd.delegates.TryGetValue((fid, dt), out wr) && wr.TryGetTarget(out d))
			{
				return d;
			}
			Func<DelegateBridge, Delegate> factory = factories.GetOrAdd(dt, MakeFactory);
			LuaFunction fn = new LuaFunction(L, idx);
			d = factory(new DelegateBridge(fn, dt.GetMethod("Invoke").ReturnType));
			if (sd.delegates.Count >= sd.delegatePrune)
			{
				foreach (var k in sd.delegates.Where(kv => !kv.Value.TryGetTarget(out _)).Select(kv => kv.Key).ToList())
				{
					sd.delegates.Remove(k);
				}
				sd.delegatePrune = Math.Max(256, sd.delegates.Count * 2);
			}
			sd.delegates[(fid, dt)] = new WeakReference<Delegate>(d);
			sources.AddOrUpdate(d, fn);
			return d;
		}

		/// <summary>The Lua function a delegate was made from, so pushing it gives the function back.</summary>
		internal static bool TryGetSource(Delegate d, LuaStateData sd, out LuaFunction fn)
		{
			return sources.TryGetValue(d, out fn) && fn.sd == sd && fn.valueRef != 0;
		}

		static long FunctionId(KLua L, LuaStateData sd, int idx)
		{
			L.RawGetInteger(LuaRegistry.Index, sd.fidsRef);
			L.PushCopy(idx);
			if (L.RawGet(-2) == LuaType.Number)
			{
				long id = L.ToInteger(-1);
				L.Pop(2);
				return id;
			}
			L.Pop(1);
			long fid = sd.nextFid++;
			L.PushCopy(idx);
			L.PushInteger(fid);
			L.RawSet(-3);
			L.Pop(1);
			return fid;
		}

		// bridge => (a1, a2, ...) => (R)bridge.Invoke(new object[] { a1, a2, ... })
		static Func<DelegateBridge, Delegate> MakeFactory(Type dt)
		{
			MethodInfo invoke = dt.GetMethod("Invoke");
			ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
			ParameterExpression bridge = Expression.Parameter(typeof(DelegateBridge), "bridge");
			Expression call = Expression.Call(bridge, typeof(DelegateBridge).GetMethod("Invoke"),
				Expression.NewArrayInit(typeof(object), ps.Select(p => (Expression)Expression.Convert(p, typeof(object)))));
			Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
			LambdaExpression inner = Expression.Lambda(dt, body, ps);
			return Expression.Lambda<Func<DelegateBridge, Delegate>>(inner, bridge).Compile();
		}
	}

	/// <summary>What a delegate made from a Lua function calls.</summary>
	internal sealed class DelegateBridge
	{
		readonly LuaFunction fn;
		readonly Type returnType;

		public DelegateBridge(LuaFunction fn, Type returnType)
		{
			this.fn = fn;
			this.returnType = returnType;
		}

		public object Invoke(object[] args)
		{
			return fn.Invoke(args, returnType);
		}
	}
}
