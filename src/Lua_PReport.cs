/*
 * Exposes the static PReport API to Lua as an SLua type table. reg builds the table, attaches
 * Init_s and TrackEvent_s, and links constructor through createTypeMetatable. Every wrapper pushes
 * true first to signal success, then any results, and returns how many values it pushed. A caught
 * exception goes to error, whose return value becomes the result count.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_PReport : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			PReport o;
			// argc counts the first stack slot too, so 1 means no constructor arguments; any other
			// count is reported as a failed construction.
			if(argc==1){
				o=new PReport();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init_s(IntPtr l) {
		try {
			PReport.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TrackEvent_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// The call is static, so arguments start at index 1 and the count alone picks the
			// overload: 2 gives (string,int), 3 adds one string, and 4 adds two.
			if(argc==2){
				string a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				PReport.TrackEvent(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(argc==3){
				string a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				PReport.TrackEvent(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			else if(argc==4){
				string a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				string a4;
				checkType(l,4,out a4);
				PReport.TrackEvent(a1,a2,a3,a4);
				pushValue(l,true);
				return 1;
			}
			// No count matched, so the wrapper returns false plus a message rather than raising an
			// error.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function TrackEvent to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"PReport");
		addMember(l,Init_s);
		addMember(l,TrackEvent_s);
		createTypeMetatable(l,constructor, typeof(PReport));
	}
}
