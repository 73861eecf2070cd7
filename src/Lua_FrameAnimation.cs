/*
 * Exposes the Play method of FrameAnimation to Lua, reading the object from slot 1 and a float
 * from slot 2. The type is registered with TTweenAnimation as base and no constructor.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_FrameAnimation : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			FrameAnimation self=(FrameAnimation)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.Play(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"FrameAnimation");
		addMember(l,Play);
		createTypeMetatable(l,null, typeof(FrameAnimation),typeof(TTweenAnimation));
	}
}
