/*
 * Lua-exposed helpers that turn DateTime values or parsed strings into whole seconds since the
 * Unix epoch taken in local time, and test whether a time lies between two others.
 */
using System;
using SLua;
[CustomLuaClass]
public class DateTimeUtil
{
    public static long GetTimeStamp(DateTime dt)
	{
		DateTime basetime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
		// Fractional seconds are rounded.
		Int64 seconds = Convert.ToInt64((dt - basetime).TotalSeconds);
		return seconds;
	}
	public static DateTime Parse(string time)
	{
		return DateTime.Parse(time);
	}
	public static long ToTimeStamp(string time)
	{
		return GetTimeStamp(Parse(time));
	}

	public static bool GetTimeSpan(DateTime cur, DateTime start, DateTime end)
	{
		// Both bounds are exclusive: a cur equal to start or to end returns false.
		if (DateTime.Compare(cur, start) > 0 && DateTime.Compare(end, cur) > 0)
			return true;
		return false;
	}
}
