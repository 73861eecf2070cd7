/// <summary>
/// Makes PlayAnimation callable from Lua. reg adds four methods, namely the three pointer handlers
/// and Play, plus four fields, then builds the metatable over UnityEngine.MonoBehaviour. Each
/// pointer wrapper reads a PointerEventData from stack slot 2 and forwards it to the method of the
/// same name. Enum-typed members cross to Lua as integers: getters push them with pushEnum after
/// the true flag, while setters and Play read them back with checkEnum. Exceptions are caught and
/// turned into error's return value.
/// </summary>
public class Lua_PlayAnimation : SLua.LuaObject {

	public Lua_PlayAnimation () {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnPointerUp(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			// The value in slot 2 is read as a PointerEventData, so Lua has to supply an existing
			// event data object, not a table.
			checkType(l,2,out a1);
			self.OnPointerUp(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnPointerClick(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerClick(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnPointerDown(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerDown(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Play(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			AnimationDirection a1;
			// checkEnum reads slot 2 as an AnimationDirection, so Lua passes the enum's integer
			// value.
			checkEnum(l,2,out a1);
			self.Play(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_trigger(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			pushValue(l,true);
			// The enum is cast to int before it is pushed, so Lua compares trigger against numbers
			// rather than names.
			pushEnum(l,(int)self.trigger);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_trigger(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			PlayAnimation.Trigger v;
			// trigger uses the nested PlayAnimation.Trigger enum, unlike direction, which uses the
			// AnimationDirection type that Play also takes.
			checkEnum(l,2,out v);
			self.trigger=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_direction(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			pushValue(l,true);
			// direction crosses to Lua as an integer, just like trigger.
			pushEnum(l,(int)self.direction);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_direction(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			AnimationDirection v;
			checkEnum(l,2,out v);
			self.direction=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_animation1(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.animation1);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_animation1(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			UnityEngine.Animation v;
			// Slot 2 must convert to a UnityEngine.Animation, which is stored in animation1.
			checkType(l,2,out v);
			self.animation1=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_stateName(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.stateName);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_stateName(System.IntPtr l) {
		try {
			PlayAnimation self=(PlayAnimation)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// The string is stored as given. Nothing here checks that animation1 has a state with
			// that name.
			self.stateName=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	static public void reg(System.IntPtr l) {
		getTypeTable(l,"PlayAnimation");
		addMember(l,OnPointerUp);
		addMember(l,OnPointerClick);
		addMember(l,OnPointerDown);
		addMember(l,Play);
		addMember(l,"trigger",get_trigger,set_trigger,true);
		addMember(l,"direction",get_direction,set_direction,true);
		addMember(l,"animation1",get_animation1,set_animation1,true);
		addMember(l,"stateName",get_stateName,set_stateName,true);
		// Methods and fields have to be added before this call, which finishes the type with
		// MonoBehaviour as its parent.
		createTypeMetatable(l,null, typeof(PlayAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
