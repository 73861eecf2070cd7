/*
 * Exposes DateTimeUtil's static helpers to Lua through SLua bindings. reg fills a type table named
 * "DateTimeUtil" with four static wrappers and attaches a metatable whose constructor creates a
 * new DateTimeUtil. Each wrapper reads its arguments from the Lua stack by position and calls the
 * matching DateTimeUtil method. It then pushes a true flag and the result, and returns 2; an
 * exception goes to error instead.
 */
using LuaInterface;
using SLua;
using System;

public class Lua_DateTimeUtil : SLua.LuaObject
{
	public Lua_DateTimeUtil() : base()
	{
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			DateTimeUtil o = new DateTimeUtil();
			// The leading true marks success for the Lua caller, and the returned count of 2
			// covers the flag plus the value.
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, o);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetTimeStamp_s(IntPtr l)
	{
		try
		{
			System.DateTime a1;
			checkValueType(l, 1, out a1);
			var r = DateTimeUtil.GetTimeStamp(a1);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, r);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Parse_s(IntPtr l)
	{
		try
		{
			string a1;
			checkType(l, 1, out a1);
			var r = DateTimeUtil.Parse(a1);
			SLua.LuaObject.pushValue(l, true);
			// Casting to object makes C# pick the object overload of pushValue for this result.
			SLua.LuaObject.pushValue(l, (object)r);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ToTimeStamp_s(IntPtr l)
	{
		try
		{
			string a1;
			checkType(l, 1, out a1);
			var r = DateTimeUtil.ToTimeStamp(a1);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, r);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetTimeSpan_s(IntPtr l)
	{
		try
		{
			System.DateTime a1;
			// Stack slots 1, 2 and 3 map in order to the three DateTime parameters of GetTimeSpan.
			checkValueType(l, 1, out a1);
			System.DateTime a2;
			checkValueType(l, 2, out a2);
			System.DateTime a3;
			checkValueType(l, 3, out a3);
			var r = DateTimeUtil.GetTimeSpan(a1,a2,a3);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, r);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "DateTimeUtil");
		addMember(l, GetTimeStamp_s);
		addMember(l, Parse_s);
		addMember(l, ToTimeStamp_s);
		addMember(l, GetTimeSpan_s);
		// Runs after the four addMember calls that fill the table opened by getTypeTable, and
		// binds constructor to DateTimeUtil.
		createTypeMetatable(l, constructor, typeof(DateTimeUtil));
	}
}
