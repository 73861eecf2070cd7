// Replacement for SLua (LuaObject: the helpers every Lua_*.cs binding calls) over KeraLua: only what the game's bindings call.
using System;
using System.Reflection;
using KLua = KeraLua.Lua;
using LuaCSFunction = LuaInterface.LuaCSFunction;

namespace SLua
{
	/// <summary>Base class of the generated bindings. A binding reads its arguments with the check*
	/// helpers (self at index 1 for instance members), pushes true and its results with pushValue
	/// and returns their count; on an exception it returns error(l, e), which pushes false and the
	/// message. The Lua side turns a false flag into a Lua error.</summary>
	public class LuaObject
	{
		public LuaObject()
		{
		}

		// ---- Reading arguments ----

		/// <summary>The object at index 1 (the receiver of obj:Method()).</summary>
		public static object checkSelf(IntPtr l)
		{
			KLua L = LuaRuntime.State(l);
			object o;
			if (LuaRuntime.TryGetObject(L, 1, out o) && o != null)
			{
				return o;
			}
			throw new ArgumentException("bad self: an object expected (call with ':'), got " + LuaRuntime.Describe(L, 1));
		}

		public static bool checkType(IntPtr l, int p, out bool v)
		{
			v = (bool)LuaRuntime.ToType(LuaRuntime.State(l), p, typeof(bool));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out int v)
		{
			v = (int)LuaRuntime.ToType(LuaRuntime.State(l), p, typeof(int));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out float v)
		{
			v = (float)LuaRuntime.ToType(LuaRuntime.State(l), p, typeof(float));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out double v)
		{
			v = (double)LuaRuntime.ToType(LuaRuntime.State(l), p, typeof(double));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out string v)
		{
			v = (string)LuaRuntime.ToType(LuaRuntime.State(l), p, typeof(string));
			return true;
		}

		/// <summary>Any other type: value types (boxed in userdata, or converted through their
		/// op_Implicit/op_Explicit), objects, enums (from numbers), LuaFunction, LuaTable,
		/// delegates (from a Lua function), arrays (from a table or an array userdata).</summary>
		public static bool checkType<T>(IntPtr l, int p, out T v)
		{
			object o = LuaRuntime.ToType(LuaRuntime.State(l), p, typeof(T));
			v = o == null ? default(T) : (T)o;
			return true;
		}

		public static bool checkValueType<T>(IntPtr l, int p, out T v)
		{
			return checkType(l, p, out v);
		}

		public static bool checkEnum<T>(IntPtr l, int p, out T o)
		{
			return checkType(l, p, out o);
		}

		/// <summary>A Lua sequence (or an array userdata) as a T[]; nil gives null.</summary>
		public static bool checkArray<T>(IntPtr l, int p, out T[] ta)
		{
			return checkType(l, p, out ta);
		}

		/// <summary>The arguments from index p to the top as a T[] (C# params).</summary>
		public static bool checkParams<T>(IntPtr l, int p, out T[] pars)
		{
			KLua L = LuaRuntime.State(l);
			int top = L.GetTop();
			pars = new T[Math.Max(0, top - p + 1)];
			for (int i = 0; i < pars.Length; i++)
			{
				object o = LuaRuntime.ToType(L, p + i, typeof(T));
				pars[i] = o == null ? default(T) : (T)o;
			}
			return true;
		}

		/// <summary>Whether the stack holds exactly the given types from index from to total.</summary>
		public static bool matchType(IntPtr l, int total, int from, params Type[] t)
		{
			if (total - from + 1 != t.Length)
			{
				return false;
			}
			KLua L = LuaRuntime.State(l);
			for (int i = 0; i < t.Length; i++)
			{
				if (!LuaRuntime.Matches(L, from + i, t[i]))
				{
					return false;
				}
			}
			return true;
		}

		// ---- Pushing results ----

		public static void pushValue(IntPtr l, bool b)
		{
			LuaRuntime.State(l).PushBoolean(b);
		}

		public static void pushValue(IntPtr l, int i)
		{
			LuaRuntime.State(l).PushInteger(i);
		}

		public static void pushValue(IntPtr l, long i)
		{
			LuaRuntime.State(l).PushInteger(i);
		}

		public static void pushValue(IntPtr l, float f)
		{
			LuaRuntime.State(l).PushNumber(f);
		}

		public static void pushValue(IntPtr l, double d)
		{
			LuaRuntime.State(l).PushNumber(d);
		}

		public static void pushValue(IntPtr l, string s)
		{
			LuaRuntime.PushString(LuaRuntime.State(l), s);
		}

		/// <summary>An array goes to Lua as a userdata: a[i] for i in 1..#a, a[i] = v, #a.</summary>
		public static void pushValue(IntPtr l, Array a)
		{
			LuaRuntime.PushObject(LuaRuntime.State(l), a);
		}

		/// <summary>null nil; bool, numbers, string as Lua values; enums as integers; LuaFunction and
		/// LuaTable as their Lua value; a delegate made from a Lua function as that function; any
		/// other object (value types boxed) as a userdata with its type's metatable.</summary>
		public static void pushValue(IntPtr l, object o)
		{
			LuaRuntime.PushObject(LuaRuntime.State(l), o);
		}

		/// <summary>An engine object goes as an object, not through its implicit bool.</summary>
		public static void pushValue(IntPtr l, UnityEngine.Object o)
		{
			LuaRuntime.PushObject(LuaRuntime.State(l), o);
		}

		public static void pushObject(IntPtr l, object o)
		{
			LuaRuntime.PushObject(LuaRuntime.State(l), o);
		}

		public static void pushEnum(IntPtr l, int e)
		{
			LuaRuntime.State(l).PushInteger(e);
		}

		/// <summary>Writes a changed value-type copy back into the userdata at index 1.</summary>
		public static void setBack(IntPtr l, object o)
		{
			LuaRuntime.SetBack(LuaRuntime.State(l), 1, o);
		}

		// ---- Failure ----

		/// <summary>Pushes false and the exception's message; returns 2.</summary>
		public static int error(IntPtr l, Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null)
			{
				e = e.InnerException;
			}
			return error(l, e.Message);
		}

		/// <summary>Pushes false and err; returns 2.</summary>
		public static int error(IntPtr l, string err)
		{
			KLua L = LuaRuntime.State(l);
			L.PushBoolean(false);
			LuaRuntime.PushString(L, err ?? "error");
			return 2;
		}

		// ---- Registration (reg: getTypeTable, addMember..., createTypeMetatable) ----

		/// <summary>Starts the type reached in Lua under the dotted name t.</summary>
		public static void getTypeTable(IntPtr l, string t)
		{
			LuaRuntime.BeginType(l, t);
		}

		/// <summary>Starts an enum: pushes the table reached in Lua under the dotted name t (made
		/// when missing); addMember(l, value, name) fills it and lua_pop ends it.</summary>
		public static void getEnumTable(IntPtr l, string t)
		{
			KeraLua.Lua L = KeraLua.Lua.FromIntPtr(l);
			L.PushGlobalTable();
			foreach (string part in t.Split('.'))
			{
				if (L.GetField(-1, part) != KeraLua.LuaType.Table)
				{
					L.Pop(1);
					L.NewTable();
					L.PushCopy(-1);
					L.SetField(-3, part);
				}
				L.Remove(-2);
			}
		}

		/// <summary>One value of the enum that getEnumTable started.</summary>
		public static void addMember(IntPtr l, int v, string name)
		{
			KeraLua.Lua L = KeraLua.Lua.FromIntPtr(l);
			L.PushInteger(v);
			L.SetField(-2, name);
		}

		/// <summary>A method named after func: "X_s" is the static X on the type table, "op_X" also
		/// the matching metamethod, any other an instance method.</summary>
		public static void addMember(IntPtr l, LuaCSFunction func)
		{
			LuaRuntime.AddMethod(l, func);
		}

		/// <summary>A property reached as a field: instance (obj.name, getter gets self at 1, setter
		/// self at 1 and the value at 2) or static (Type.name, setter gets the value at 2). A null
		/// getter or setter leaves that direction out.</summary>
		public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool isInstance)
		{
			LuaRuntime.AddProperty(l, name, get, set, isInstance);
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
		{
			LuaRuntime.DefineType(l, con, self, null);
		}

		/// <summary>Finishes the type: calling the type table runs con (the type table is argument
		/// 1, so constructor arguments start at 2); members not found fall back to parent's.</summary>
		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
		{
			LuaRuntime.DefineType(l, con, self, parent);
		}
	}
}
