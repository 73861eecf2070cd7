/*
 * Binds LuaPacket to Lua with a two-argument constructor and read-write cmd and body fields.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_LuaPacket : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			LuaPacket o;
			// argc 3 is the class table plus an int in slot 2 and a string in slot 3. For example,
			// LuaPacket(10, "x") passes 10 and "x" to the constructor. Any other count fails.
			if(argc==3){
				int a1;
				checkType(l,2,out a1);
				string a2;
				checkType(l,3,out a2);
				o=new LuaPacket(a1,a2);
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
	static public int get_cmd(IntPtr l) {
		try {
			LuaPacket self=(LuaPacket)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cmd);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_cmd(IntPtr l) {
		try {
			LuaPacket self=(LuaPacket)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// The int read from slot 2 replaces cmd on the packet in slot 1.
			self.cmd=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_body(IntPtr l) {
		try {
			LuaPacket self=(LuaPacket)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.body);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_body(IntPtr l) {
		try {
			LuaPacket self=(LuaPacket)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.body=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LuaPacket");
		addMember(l,"cmd",get_cmd,set_cmd,true);
		addMember(l,"body",get_body,set_body,true);
		createTypeMetatable(l,constructor, typeof(LuaPacket));
	}
}
