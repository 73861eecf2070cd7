// Replacement for SLua (runtime core: state data, conversions, type tables) over KeraLua: only what the game's bindings call.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using KLua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;
using LuaStatus = KeraLua.LuaStatus;
using LuaRegistry = KeraLua.LuaRegistry;
using LuaCSFunction = LuaInterface.LuaCSFunction;

namespace SLua
{
	/// <summary>What one Lua state keeps on the C# side: the objects its userdata stand for, the
	/// registered types and the type table being built.</summary>
	internal sealed class LuaStateData
	{
		public readonly KLua L;
		public int sluaRef;
		public int mtsRef;
		public int cacheRef;
		public int fidsRef;
		public int handlerRef;
		// Userdata hold an id; the id maps to the object here.
		public readonly Dictionary<long, object> objects = new Dictionary<long, object>();
		// Reference-type objects already in Lua, so the same object gives the same userdata.
		public readonly Dictionary<object, long> ids = new Dictionary<object, long>(ReferenceEqualityComparer.Instance);
		public long nextId = 1;
		public long nextFid = 1;
		// Registered C# type -> key of its class record and metatable.
		public readonly Dictionary<Type, string> registered = new Dictionary<Type, string>();
		// Runtime type -> key of the metatable its objects get (cleared on each registration).
		public readonly Dictionary<Type, string> metaKeys = new Dictionary<Type, string>();
		// (function id, delegate type) -> delegate built for it, so -= finds the same delegate.
		public readonly Dictionary<(long, Type), WeakReference<Delegate>> delegates = new Dictionary<(long, Type), WeakReference<Delegate>>();
		public int delegatePrune = 256;
		// Registry refs released by finalizers, freed on the state's own thread.
		public readonly ConcurrentQueue<int> unrefs = new ConcurrentQueue<int>();
		public LuaRuntime.Pending pending;

		public LuaStateData(KLua L)
		{
			this.L = L;
		}

		public void Drain()
		{
			int r;
			while (unrefs.TryDequeue(out r))
			{
				L.Unref(LuaRegistry.Index, r);
			}
		}

		public void Release(long id)
		{
			object o;
			if (!objects.TryGetValue(id, out o))
			{
				return;
			}
			objects.Remove(id);
			long cur;
			if (o != null && !o.GetType().IsValueType && ids.TryGetValue(o, out cur) && cur == id)
			{
				ids.Remove(o);
			}
		}
	}

	/// <summary>The machinery under LuaObject, LuaFunction, LuaTable and LuaSvr.</summary>
	internal static class LuaRuntime
	{
		internal sealed class Pending
		{
			public string name;
			public readonly Dictionary<string, LuaCSFunction> methods = new Dictionary<string, LuaCSFunction>();
			public readonly Dictionary<string, LuaCSFunction> statics = new Dictionary<string, LuaCSFunction>();
			public readonly Dictionary<string, LuaCSFunction> ops = new Dictionary<string, LuaCSFunction>();
			public readonly Dictionary<string, LuaCSFunction> getters = new Dictionary<string, LuaCSFunction>();
			public readonly Dictionary<string, LuaCSFunction> setters = new Dictionary<string, LuaCSFunction>();
			public readonly Dictionary<string, LuaCSFunction> sgetters = new Dictionary<string, LuaCSFunction>();
			public readonly Dictionary<string, LuaCSFunction> ssetters = new Dictionary<string, LuaCSFunction>();
		}

		// Lua run once per state. Every C# function goes to Lua wrapped by wrap(): the C# side
		// returns a leading flag, and a false flag becomes a Lua error raised here, on the Lua side,
		// so no longjmp crosses managed frames.
		const string Bootstrap = @"
local slua = ...
local rawget, rawset, error, tostring, ipairs, pairs, setmetatable = rawget, rawset, error, tostring, ipairs, pairs, setmetatable
local gmatch, traceback = string.gmatch, debug.traceback

local function check(ok, ...)
	if ok == false then
		error((...), 2)
	end
	return ...
end

local function wrap(f)
	return function(...)
		return check(f(...))
	end
end

local gc = slua.gc
local tostr = wrap(slua.tostring)
local eq = wrap(slua.eq)
local aget, aset, alen = wrap(slua.aget), wrap(slua.aset), wrap(slua.alen)
local dcall = wrap(slua.dcall)
local classes, mts = {}, {}
slua.classes, slua.mts = classes, mts
slua.cache = setmetatable({}, { __mode = 'v' })
slua.fids = setmetatable({}, { __mode = 'k' })
slua.handler = function(msg)
	return traceback(tostring(msg), 2)
end

local function parentOf(cls)
	for _, k in ipairs(cls.chain) do
		local c = classes[k]
		if c ~= nil then
			return c
		end
	end
	return nil
end

local function wrapAll(src)
	local dst = {}
	for k, f in pairs(src) do
		dst[k] = wrap(f)
	end
	return dst
end

function slua.define(spec)
	local name = spec.name
	local cls = {
		name = name, chain = spec.chain,
		methods = wrapAll(spec.methods), getters = wrapAll(spec.getters), setters = wrapAll(spec.setters),
		sgetters = wrapAll(spec.sgetters), ssetters = wrapAll(spec.ssetters),
	}
	local tt = _G
	for part in gmatch(name, '[^%.]+') do
		local n = rawget(tt, part)
		if n == nil then
			n = {}
			rawset(tt, part, n)
		end
		tt = n
	end
	cls.tt = tt
	for k, f in pairs(spec.statics) do
		rawset(tt, k, wrap(f))
	end
	local ctor = spec.ctor and wrap(spec.ctor)
	setmetatable(tt, {
		__name = name,
		__index = function(t, k)
			local c = cls
			repeat
				local g = c.sgetters[k]
				if g ~= nil then
					return g(t)
				end
				if c ~= cls then
					local v = rawget(c.tt, k)
					if v ~= nil then
						return v
					end
				end
				c = parentOf(c)
			until c == nil
			return nil
		end,
		__newindex = function(t, k, v)
			local c = cls
			repeat
				local s = c.ssetters[k]
				if s ~= nil then
					return s(t, v)
				end
				c = parentOf(c)
			until c == nil
			rawset(t, k, v)
		end,
		__call = function(t, ...)
			if ctor == nil then
				error('type ' .. name .. ' has no constructor', 2)
			end
			return ctor(t, ...)
		end,
	})
	local mt = { __cs = true, __name = name, __gc = gc, __tostring = tostr, __eq = eq }
	mt.__index = function(ud, k)
		local c = cls
		repeat
			local m = c.methods[k]
			if m ~= nil then
				return m
			end
			local g = c.getters[k]
			if g ~= nil then
				return g(ud)
			end
			c = parentOf(c)
		until c == nil
		return nil
	end
	mt.__newindex = function(ud, k, v)
		local c = cls
		repeat
			local s = c.setters[k]
			if s ~= nil then
				return s(ud, v)
			end
			c = parentOf(c)
		until c == nil
		error('no writable member ' .. tostring(k) .. ' on ' .. name, 2)
	end
	for k, f in pairs(spec.ops) do
		mt[k] = wrap(f)
	end
	classes[spec.key] = cls
	mts[spec.key] = mt
end

function slua.plain(key, name, kind)
	local mt = { __cs = true, __name = name, __gc = gc, __tostring = tostr, __eq = eq }
	if kind == 1 then
		mt.__index, mt.__newindex, mt.__len = aget, aset, alen
	elseif kind == 2 then
		mt.__call = dcall
	end
	mts[key] = mt
end
";

		// Shared by all states. Each state is used from one thread, but tests may run states on
		// several threads at once, so the shared tables are concurrent. States stay alive for the
		// process (no close), so nothing is finalized under a running callback.
		static readonly ConcurrentDictionary<IntPtr, LuaStateData> states = new ConcurrentDictionary<IntPtr, LuaStateData>();
		// Every delegate handed to native Lua stays here so the GC never collects it.
		static readonly ConcurrentDictionary<Delegate, KeraLua.LuaFunction> thunks = new ConcurrentDictionary<Delegate, KeraLua.LuaFunction>();
		static readonly KeraLua.LuaFunction gcFn = Gc;
		static readonly ConcurrentDictionary<(Type, Type), MethodInfo> conversions = new ConcurrentDictionary<(Type, Type), MethodInfo>();

		static readonly Dictionary<string, string> opNames = new Dictionary<string, string>
		{
			{ "op_Addition", "__add" }, { "op_Subtraction", "__sub" }, { "op_Multiply", "__mul" },
			{ "op_Division", "__div" }, { "op_Modulus", "__mod" }, { "op_UnaryNegation", "__unm" },
			{ "op_Equality", "__eq" }, { "op_LessThan", "__lt" }, { "op_LessThanOrEqual", "__le" },
		};

		internal static KLua State(IntPtr l)
		{
			return KLua.FromIntPtr(l);
		}

		internal static LuaStateData Data(KLua L)
		{
			LuaStateData sd;
			if (!states.TryGetValue(L.MainThread.Handle, out sd))
			{
				throw new InvalidOperationException("this Lua state was not made by LuaSvr");
			}
			return sd;
		}

		internal static LuaStateData CreateState()
		{
			KLua L = new KLua(true);
			L.Encoding = Encoding.UTF8;
			LuaStateData sd = new LuaStateData(L);
			states[L.Handle] = sd;
			if (L.LoadString(Bootstrap, "=slua") != LuaStatus.OK)
			{
				throw new LuaException(L.ToString(-1, false));
			}
			L.NewTable();
			L.PushCFunction(gcFn);
			L.SetField(-2, "gc");
			PushFunction(L, ToStringCb);
			L.SetField(-2, "tostring");
			PushFunction(L, EqCb);
			L.SetField(-2, "eq");
			PushFunction(L, ArrayGet);
			L.SetField(-2, "aget");
			PushFunction(L, ArraySet);
			L.SetField(-2, "aset");
			PushFunction(L, ArrayLen);
			L.SetField(-2, "alen");
			PushFunction(L, DelegateCall);
			L.SetField(-2, "dcall");
			L.PushCopy(-1);
			sd.sluaRef = L.Ref(LuaRegistry.Index);
			if (L.PCall(1, 0, 0) != LuaStatus.OK)
			{
				throw new LuaException(L.ToString(-1, false));
			}
			L.RawGetInteger(LuaRegistry.Index, sd.sluaRef);
			sd.mtsRef = FieldRef(L, "mts");
			sd.cacheRef = FieldRef(L, "cache");
			sd.fidsRef = FieldRef(L, "fids");
			sd.handlerRef = FieldRef(L, "handler");
			L.Pop(1);
			return sd;
		}

		static int FieldRef(KLua L, string name)
		{
			L.GetField(-1, name);
			return L.Ref(LuaRegistry.Index);
		}

		internal static void PushFunction(KLua L, LuaCSFunction f)
		{
			L.PushCFunction(thunks.GetOrAdd(f, d => new KeraLua.LuaFunction(((LuaCSFunction)d).Invoke)));
		}

		internal static void PushString(KLua L, string s)
		{
			if (s == null)
			{
				L.PushNil();
			}
			else
			{
				L.PushString(s);
			}
		}

		// ---- C# values to Lua ----

		internal static void PushObject(KLua L, object o)
		{
			if (o == null)
			{
				L.PushNil();
				return;
			}
			if (o is bool)
			{
				L.PushBoolean((bool)o);
				return;
			}
			string s = o as string;
			if (s != null)
			{
				L.PushString(s);
				return;
			}
			LuaVar v = o as LuaVar;
			if (v != null)
			{
				v.push(L);
				return;
			}
			Type t = o.GetType();
			if (t.IsEnum)
			{
				L.PushInteger(Convert.ToInt64(o));
				return;
			}
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.Char:
					L.PushInteger(Convert.ToInt64(o));
					return;
				case TypeCode.UInt64:
					L.PushInteger(unchecked((long)(ulong)o));
					return;
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					L.PushNumber(Convert.ToDouble(o));
					return;
			}
			Delegate d = o as Delegate;
			LuaFunction source;
			if (d != null && LuaDelegation.TryGetSource(d, Data(L), out source))
			{
				source.push(L);
				return;
			}
			PushUserData(L, o);
		}

		static void PushUserData(KLua L, object o)
		{
			LuaStateData sd = Data(L);
			sd.Drain();
			Type t = o.GetType();
			bool byRef = !t.IsValueType;
			long id;
			if (byRef && sd.ids.TryGetValue(o, out id))
			{
				L.RawGetInteger(LuaRegistry.Index, sd.cacheRef);
				if (L.RawGetInteger(-1, id) == LuaType.UserData)
				{
					L.Remove(-2);
					return;
				}
				L.Pop(2);
			}
			id = sd.nextId++;
			IntPtr p = L.NewUserData(8);
			Marshal.WriteInt64(p, id);
			sd.objects[id] = o;
			PushMetatable(L, sd, t);
			L.SetMetaTable(-2);
			if (byRef)
			{
				sd.ids[o] = id;
				L.RawGetInteger(LuaRegistry.Index, sd.cacheRef);
				L.PushCopy(-2);
				L.RawSetInteger(-2, id);
				L.Pop(1);
			}
		}

		internal static string KeyOf(Type t)
		{
			return t.FullName ?? t.Name;
		}

		static void PushMetatable(KLua L, LuaStateData sd, Type t)
		{
			string key;
			if (!sd.metaKeys.TryGetValue(t, out key))
			{
				key = null;
				for (Type c = t; c != null && key == null; c = c.BaseType)
				{
					sd.registered.TryGetValue(c, out key);
				}
				if (key == null)
				{
					key = KeyOf(t);
				}
				sd.metaKeys[t] = key;
			}
			L.RawGetInteger(LuaRegistry.Index, sd.mtsRef);
			L.PushString(key);
			if (L.RawGet(-2) == LuaType.Nil)
			{
				L.Pop(1);
				// A type no binding registered: a plain metatable, with indexing for arrays and
				// __call for delegates.
				int kind = t.IsArray ? 1 : typeof(Delegate).IsAssignableFrom(t) ? 2 : 0;
				L.RawGetInteger(LuaRegistry.Index, sd.sluaRef);
				L.GetField(-1, "plain");
				L.Remove(-2);
				L.PushString(key);
				L.PushString(KeyOf(t));
				L.PushInteger(kind);
				if (L.PCall(3, 0, 0) != LuaStatus.OK)
				{
					string msg = L.ToString(-1, false);
					L.Pop(2);
					throw new LuaException(msg);
				}
				L.PushString(key);
				L.RawGet(-2);
			}
			L.Remove(-2);
		}

		// ---- Lua values to C# ----

		internal static bool TryGetObject(KLua L, int idx, out object o)
		{
			o = null;
			if (L.Type(idx) != LuaType.UserData || !L.GetMetaTable(idx))
			{
				return false;
			}
			LuaType mark = L.GetField(-1, "__cs");
			L.Pop(2);
			if (mark != LuaType.Boolean)
			{
				return false;
			}
			long id = Marshal.ReadInt64(L.ToUserData(idx));
			return Data(L).objects.TryGetValue(id, out o);
		}

		internal static void SetBack(KLua L, int idx, object o)
		{
			object old;
			if (TryGetObject(L, idx, out old))
			{
				long id = Marshal.ReadInt64(L.ToUserData(idx));
				Data(L).objects[id] = o;
			}
		}

		/// <summary>The natural C# value of a Lua value: nil null, boolean bool, number double,
		/// string string, table LuaTable, function LuaFunction, userdata its object.</summary>
		internal static object ToObject(KLua L, int idx)
		{
			switch (L.Type(idx))
			{
				case LuaType.Boolean:
					return L.ToBoolean(idx);
				case LuaType.Number:
					return L.ToNumber(idx);
				case LuaType.String:
					return L.ToString(idx, false);
				case LuaType.Table:
					return new LuaTable(L, idx);
				case LuaType.Function:
					return new LuaFunction(L, idx);
				case LuaType.UserData:
					object o;
					return TryGetObject(L, idx, out o) ? o : null;
				default:
					return null;
			}
		}

		static bool IsNumeric(Type t)
		{
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Char:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					return !t.IsEnum;
				default:
					return false;
			}
		}

		static long ToLong(KLua L, int idx)
		{
			return L.IsInteger(idx) ? L.ToInteger(idx) : (long)L.ToNumber(idx);
		}

		static object ToNumberType(KLua L, int idx, Type t)
		{
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.Single:
					return (float)L.ToNumber(idx);
				case TypeCode.Double:
					return L.ToNumber(idx);
				case TypeCode.Decimal:
					return (decimal)L.ToNumber(idx);
			}
			long v = ToLong(L, idx);
			unchecked
			{
				switch (Type.GetTypeCode(t))
				{
					case TypeCode.SByte:
						return (sbyte)v;
					case TypeCode.Byte:
						return (byte)v;
					case TypeCode.Int16:
						return (short)v;
					case TypeCode.UInt16:
						return (ushort)v;
					case TypeCode.Int32:
						return (int)v;
					case TypeCode.UInt32:
						return (uint)v;
					case TypeCode.UInt64:
						return (ulong)v;
					case TypeCode.Char:
						return (char)v;
					default:
						return v;
				}
			}
		}

		static MethodInfo FindConversion(Type from, Type to)
		{
			MethodInfo found;
			if (conversions.TryGetValue((from, to), out found))
			{
				return found;
			}
			foreach (Type host in new[] { to, from })
			{
				foreach (MethodInfo m in host.GetMethods(BindingFlags.Public | BindingFlags.Static))
				{
					if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == to)
					{
						ParameterInfo[] ps = m.GetParameters();
						if (ps.Length == 1 && ps[0].ParameterType == from)
						{
							found = m;
							break;
						}
					}
				}
				if (found != null)
				{
					break;
				}
			}
			conversions[(from, to)] = found;
			return found;
		}

		static readonly Type[] numberTypes = { typeof(int), typeof(long), typeof(float), typeof(double) };

		static MethodInfo NumberConversion(Type to, out Type from)
		{
			foreach (Type n in numberTypes)
			{
				MethodInfo m = FindConversion(n, to);
				if (m != null)
				{
					from = n;
					return m;
				}
			}
			from = null;
			return null;
		}

		internal static string Describe(KLua L, int idx)
		{
			object o;
			if (TryGetObject(L, idx, out o) && o != null)
			{
				return o.GetType().Name;
			}
			return L.TypeName(L.Type(idx));
		}

		internal static Exception Mismatch(KLua L, int idx, Type t)
		{
			return new ArgumentException("bad argument #" + idx + ": " + t.Name + " expected, got " + Describe(L, idx));
		}

		/// <summary>The Lua value at idx as a t, or an ArgumentException.</summary>
		internal static object ToType(KLua L, int idx, Type t)
		{
			if (t == typeof(object))
			{
				return ToObject(L, idx);
			}
			LuaType lt = L.Type(idx);
			Type u = Nullable.GetUnderlyingType(t);
			if (lt == LuaType.Nil || lt == LuaType.None)
			{
				if (!t.IsValueType || u != null)
				{
					return null;
				}
				throw Mismatch(L, idx, t);
			}
			if (u != null)
			{
				t = u;
			}
			switch (lt)
			{
				case LuaType.Number:
					if (t.IsEnum)
					{
						return Enum.ToObject(t, ToLong(L, idx));
					}
					if (IsNumeric(t))
					{
						return ToNumberType(L, idx, t);
					}
					if (t == typeof(string))
					{
						L.PushCopy(idx);
						string s = L.ToString(-1, false);
						L.Pop(1);
						return s;
					}
					// A struct made from a number (LayerMask from its int bits).
					Type from;
					MethodInfo numConv = NumberConversion(t, out from);
					if (numConv != null)
					{
						return numConv.Invoke(null, new object[] { ToNumberType(L, idx, from) });
					}
					break;
				case LuaType.String:
					if (t == typeof(string))
					{
						return L.ToString(idx, false);
					}
					if (IsNumeric(t) && L.IsNumber(idx))
					{
						return ToNumberType(L, idx, t);
					}
					break;
				case LuaType.Boolean:
					if (t == typeof(bool))
					{
						return L.ToBoolean(idx);
					}
					break;
				case LuaType.Function:
					if (t == typeof(LuaFunction))
					{
						return new LuaFunction(L, idx);
					}
					if (typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate) && t != typeof(MulticastDelegate))
					{
						return LuaDelegation.FromFunction(L, idx, t);
					}
					break;
				case LuaType.Table:
					if (t == typeof(LuaTable))
					{
						return new LuaTable(L, idx);
					}
					if (t.IsArray)
					{
						return TableToArray(L, idx, t.GetElementType());
					}
					break;
				case LuaType.UserData:
					object o;
					if (TryGetObject(L, idx, out o) && o != null)
					{
						if (t.IsInstanceOfType(o))
						{
							return o;
						}
						MethodInfo conv = FindConversion(o.GetType(), t);
						if (conv != null)
						{
							return conv.Invoke(null, new object[] { o });
						}
					}
					break;
			}
			throw Mismatch(L, idx, t);
		}

		static Array TableToArray(KLua L, int idx, Type elem)
		{
			idx = L.AbsIndex(idx);
			int n = (int)L.RawLen(idx);
			Array a = Array.CreateInstance(elem, n);
			for (int i = 1; i <= n; i++)
			{
				L.RawGetInteger(idx, i);
				a.SetValue(ToType(L, L.GetTop(), elem), i - 1);
				L.Pop(1);
			}
			return a;
		}

		/// <summary>Whether the Lua value at idx can be read as a t (matchType).</summary>
		internal static bool Matches(KLua L, int idx, Type t)
		{
			if (t == typeof(object))
			{
				return true;
			}
			Type u = Nullable.GetUnderlyingType(t) ?? t;
			switch (L.Type(idx))
			{
				case LuaType.None:
				case LuaType.Nil:
					return !t.IsValueType || u != t;
				case LuaType.Number:
					Type from;
					return IsNumeric(u) || u.IsEnum || NumberConversion(u, out from) != null;
				case LuaType.String:
					return u == typeof(string);
				case LuaType.Boolean:
					return u == typeof(bool);
				case LuaType.Function:
					return u == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(u);
				case LuaType.Table:
					return u == typeof(LuaTable) || u.IsArray;
				case LuaType.UserData:
					object o;
					return TryGetObject(L, idx, out o) && o != null && (u.IsInstanceOfType(o) || FindConversion(o.GetType(), u) != null);
				default:
					return false;
			}
		}

		// ---- Type registration ----

		internal static void BeginType(IntPtr l, string name)
		{
			KLua L = State(l);
			Data(L).pending = new Pending { name = name };
		}

		static Pending Current(IntPtr l)
		{
			LuaStateData sd = Data(State(l));
			if (sd.pending == null)
			{
				throw new InvalidOperationException("addMember before getTypeTable");
			}
			return sd.pending;
		}

		internal static void AddMethod(IntPtr l, LuaCSFunction f)
		{
			Pending p = Current(l);
			string name = f.Method.Name;
			string meta;
			if (name.EndsWith("_s", StringComparison.Ordinal))
			{
				p.statics[name.Substring(0, name.Length - 2)] = f;
			}
			else if (opNames.TryGetValue(name, out meta))
			{
				p.ops[meta] = f;
				p.statics[name] = f;
			}
			else if (name.StartsWith("op_", StringComparison.Ordinal))
			{
				p.statics[name] = f;
			}
			else
			{
				p.methods[name] = f;
			}
		}

		internal static void AddProperty(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
		{
			Pending p = Current(l);
			if (get != null)
			{
				(instance ? p.getters : p.sgetters)[name] = get;
			}
			if (set != null)
			{
				(instance ? p.setters : p.ssetters)[name] = set;
			}
		}

		static void PushFunctions(KLua L, string field, Dictionary<string, LuaCSFunction> fs)
		{
			L.NewTable();
			foreach (KeyValuePair<string, LuaCSFunction> kv in fs)
			{
				PushFunction(L, kv.Value);
				L.SetField(-2, kv.Key);
			}
			L.SetField(-2, field);
		}

		internal static void DefineType(IntPtr l, LuaCSFunction ctor, Type self, Type parent)
		{
			KLua L = State(l);
			LuaStateData sd = Data(L);
			Pending p = sd.pending ?? new Pending { name = KeyOf(self) };
			sd.pending = null;
			string key = KeyOf(self);
			int top = L.GetTop();
			L.RawGetInteger(LuaRegistry.Index, sd.sluaRef);
			L.GetField(-1, "define");
			L.Remove(-2);
			L.NewTable();
			L.PushString(p.name);
			L.SetField(-2, "name");
			L.PushString(key);
			L.SetField(-2, "key");
			if (ctor != null)
			{
				PushFunction(L, ctor);
				L.SetField(-2, "ctor");
			}
			PushFunctions(L, "methods", p.methods);
			PushFunctions(L, "statics", p.statics);
			PushFunctions(L, "ops", p.ops);
			PushFunctions(L, "getters", p.getters);
			PushFunctions(L, "setters", p.setters);
			PushFunctions(L, "sgetters", p.sgetters);
			PushFunctions(L, "ssetters", p.ssetters);
			L.NewTable();
			int n = 0;
			for (Type c = parent ?? self.BaseType; c != null; c = c.BaseType)
			{
				L.PushString(KeyOf(c));
				L.RawSetInteger(-2, ++n);
			}
			L.SetField(-2, "chain");
			if (L.PCall(1, 0, 0) != LuaStatus.OK)
			{
				string msg = L.ToString(-1, false);
				L.SetTop(top);
				throw new LuaException(msg);
			}
			sd.registered[self] = key;
			sd.metaKeys.Clear();
		}

		// ---- Running code ----

		/// <summary>Loads a chunk (bytes or string) and runs it with a traceback handler; returns
		/// its first result, or throws LuaException with the message and traceback.</summary>
		internal static object Run(LuaStateData sd, byte[] bytes, string code, string chunkName)
		{
			KLua L = sd.L;
			int top = L.GetTop();
			try
			{
				sd.Drain();
				L.RawGetInteger(LuaRegistry.Index, sd.handlerRef);
				LuaStatus st = bytes != null ? L.LoadBuffer(bytes, chunkName) : L.LoadString(code, chunkName);
				if (st == LuaStatus.OK)
				{
					st = L.PCall(0, 1, top + 1);
				}
				if (st != LuaStatus.OK)
				{
					throw new LuaException(L.ToString(-1, false));
				}
				return ToObject(L, -1);
			}
			finally
			{
				L.SetTop(top);
			}
		}

		// ---- C# functions behind every object metatable ----

		static int Gc(IntPtr l)
		{
			try
			{
				KLua L = State(l);
				IntPtr p = L.ToUserData(1);
				if (p != IntPtr.Zero)
				{
					Data(L).Release(Marshal.ReadInt64(p));
				}
			}
			catch (Exception)
			{
			}
			return 0;
		}

		static int ToStringCb(IntPtr l)
		{
			try
			{
				object o = LuaObject.checkSelf(l);
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, o.ToString());
				return 2;
			}
			catch (Exception e)
			{
				return LuaObject.error(l, e);
			}
		}

		static int EqCb(IntPtr l)
		{
			try
			{
				KLua L = State(l);
				object a, b;
				TryGetObject(L, 1, out a);
				TryGetObject(L, 2, out b);
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, Equals(a, b));
				return 2;
			}
			catch (Exception e)
			{
				return LuaObject.error(l, e);
			}
		}

		// Arrays: a[i] with i from 1 to #a, as Lua sequences count.
		static int ArrayGet(IntPtr l)
		{
			try
			{
				KLua L = State(l);
				Array a = (Array)LuaObject.checkSelf(l);
				LuaObject.pushValue(l, true);
				if (L.Type(2) == LuaType.Number)
				{
					long i = ToLong(L, 2);
					if (i >= 1 && i <= a.Length)
					{
						PushObject(L, a.GetValue(i - 1));
						return 2;
					}
				}
				L.PushNil();
				return 2;
			}
			catch (Exception e)
			{
				return LuaObject.error(l, e);
			}
		}

		static int ArraySet(IntPtr l)
		{
			try
			{
				KLua L = State(l);
				Array a = (Array)LuaObject.checkSelf(l);
				if (L.Type(2) != LuaType.Number)
				{
					throw new ArgumentException("array index must be a number");
				}
				long i = ToLong(L, 2);
				a.SetValue(ToType(L, 3, a.GetType().GetElementType()), i - 1);
				LuaObject.pushValue(l, true);
				return 1;
			}
			catch (Exception e)
			{
				return LuaObject.error(l, e);
			}
		}

		static int ArrayLen(IntPtr l)
		{
			try
			{
				Array a = (Array)LuaObject.checkSelf(l);
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, a.Length);
				return 2;
			}
			catch (Exception e)
			{
				return LuaObject.error(l, e);
			}
		}

		// A C# delegate in Lua is callable: d(args...).
		static int DelegateCall(IntPtr l)
		{
			try
			{
				KLua L = State(l);
				Delegate d = (Delegate)LuaObject.checkSelf(l);
				MethodInfo invoke = d.GetType().GetMethod("Invoke");
				ParameterInfo[] ps = invoke.GetParameters();
				object[] args = new object[ps.Length];
				for (int i = 0; i < ps.Length; i++)
				{
					args[i] = ToType(L, i + 2, ps[i].ParameterType);
				}
				object r = d.DynamicInvoke(args);
				LuaObject.pushValue(l, true);
				if (invoke.ReturnType == typeof(void))
				{
					return 1;
				}
				PushObject(L, r);
				return 2;
			}
			catch (Exception e)
			{
				return LuaObject.error(l, e);
			}
		}
	}
}
