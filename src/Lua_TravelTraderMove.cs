/*
 * Exposes the TravelTraderMove MonoBehaviour to Lua through SLua wrappers. Each wrapper takes the
 * component from slot 1 and reads any argument from slot 2. It then forwards to SetTarget,
 * SetSpeed, Hold or Resume, or gets or sets one of six fields, and pushes true plus any value;
 * exceptions become Lua errors through error(l,e). reg registers all of these and builds the
 * metatable with a null constructor and MonoBehaviour as the parent type, so Lua gets no way to
 * construct this type itself.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TravelTraderMove : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetTarget(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			UnityEngine.Vector3 a1;
			// Reads a Vector3 from slot 2 and passes it to SetTarget; the target setter further
			// down assigns the field directly without going through this method.
			checkType(l,2,out a1);
			self.SetTarget(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetSpeed(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			float a1;
			// Goes through SetSpeed, while set_speed below writes the speed field directly, so the
			// two routes from Lua can behave differently.
			checkType(l,2,out a1);
			self.SetSpeed(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Hold(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			// Hold and Resume take no arguments beyond the instance and push only the success
			// flag.
			self.Hold();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Resume(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			self.Resume();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onReachTarget(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onReachTarget);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onReachTarget(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			SLua.LuaFunction v;
			// The value at slot 2 is read as an SLua LuaFunction and stored on the component;
			// get_onReachTarget pushes back whatever is stored in the field.
			checkType(l,2,out v);
			self.onReachTarget=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_turnSpeed(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.turnSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_turnSpeed(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			float v;
			// turnSpeed is stored as given, with no range check in this wrapper.
			checkType(l,2,out v);
			self.turnSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_target(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.target);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_target(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.target=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_speed(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.speed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_speed(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.speed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_title(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.title);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_title(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			UnityEngine.GameObject v;
			// Slot 2 must convert to a GameObject; the reference is assigned directly to the title
			// field.
			checkType(l,2,out v);
			self.title=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_titleOffset(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.titleOffset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_titleOffset(IntPtr l) {
		try {
			TravelTraderMove self=(TravelTraderMove)checkSelf(l);
			UnityEngine.Vector3 v;
			// titleOffset is a separate Vector3 field; setting it here does not move title or
			// change target.
			checkType(l,2,out v);
			self.titleOffset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TravelTraderMove");
		addMember(l,SetTarget);
		addMember(l,SetSpeed);
		addMember(l,Hold);
		addMember(l,Resume);
		// Each accessor pair passes true, marking it as an instance member that resolves the
		// component through checkSelf.
		addMember(l,"onReachTarget",get_onReachTarget,set_onReachTarget,true);
		addMember(l,"turnSpeed",get_turnSpeed,set_turnSpeed,true);
		addMember(l,"target",get_target,set_target,true);
		addMember(l,"speed",get_speed,set_speed,true);
		addMember(l,"title",get_title,set_title,true);
		addMember(l,"titleOffset",get_titleOffset,set_titleOffset,true);
		// A null constructor means no Lua-side construction is registered, and
		// typeof(UnityEngine.MonoBehaviour) is passed as the parent type, which links the base
		// class's registered members into this type's lookup.
		createTypeMetatable(l,null, typeof(TravelTraderMove),typeof(UnityEngine.MonoBehaviour));
	}
}
