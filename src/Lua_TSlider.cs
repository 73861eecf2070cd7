/// <summary>
/// Exposes TSlider's isTween, timeGap and value members to Lua through SLua. reg builds the
/// "TSlider" type table with a getter and setter pair for each member, and each accessor takes its
/// target object from the first Lua stack slot via checkSelf. Getters push true and then the
/// member's value, and return 2. Setters read the new value from slot 2, assign it, push true and
/// return 1. Any exception is passed to error rather than thrown out of the callback.
/// </summary>
public class Lua_TSlider : SLua.LuaObject {
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"TSlider");
		SLua.LuaObject.addMember(l,"isTween",get_isTween,set_isTween,true);
		SLua.LuaObject.addMember(l,"timeGap",get_timeGap,set_timeGap,true);
		SLua.LuaObject.addMember(l,"value",get_value,set_value,true);
		// Passes UnityEngine.UI.Slider as the parent type when building the metatable.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(TSlider),typeof(UnityEngine.UI.Slider));
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isTween(System.IntPtr l) {
		try {
			TSlider self=(TSlider)SLua.LuaObject.checkSelf(l);
			// The leading true is a success flag placed ahead of the value, which is why two
			// results are returned.
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.isTween);
			return 2;
		}
		catch(System.Exception e) {
			// error reports the exception to Lua, and its return value becomes the callback's
			// result count.
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isTween(System.IntPtr l) {
		try {
			TSlider self=(TSlider)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.isTween=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_timeGap(System.IntPtr l) {
		try {
			TSlider self=(TSlider)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.timeGap);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_timeGap(System.IntPtr l) {
		try {
			TSlider self=(TSlider)SLua.LuaObject.checkSelf(l);
			float v;
			// Argument 2 is the value supplied from Lua; checkType converts it to a float before
			// assignment.
			SLua.LuaObject.checkType(l,2,out v);
			self.timeGap=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_value(System.IntPtr l) {
		try {
			TSlider self=(TSlider)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.value);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_value(System.IntPtr l) {
		try {
			TSlider self=(TSlider)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l,2,out v);
			self.value=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}

}
