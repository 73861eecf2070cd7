/*
 * Binds LODCtrl to Lua through a static SetLODLevel call, a callable OnEnable, the per-object type
 * and showLevel enums, the static level, and the static LevelChangedEvent. Enum values are cast
 * with (int) before pushEnum and read back with checkEnum. Static members skip checkSelf and are
 * registered with false in reg.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
public class Lua_LODCtrl : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetLODLevel_s(IntPtr l) {
		try {
			LODLevel a1;
			// SetLODLevel is static, so the level comes from slot 1 rather than slot 2.
			checkEnum(l,1,out a1);
			LODCtrl.SetLODLevel(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnEnable(IntPtr l) {
		try {
			LODCtrl self=(LODCtrl)checkSelf(l);
			self.OnEnable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_type(IntPtr l) {
		try {
			LODCtrl self=(LODCtrl)checkSelf(l);
			pushValue(l,true);
			// pushEnum receives the enum's integer value from the (int) cast.
			pushEnum(l,(int)self.type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_type(IntPtr l) {
		try {
			LODCtrl self=(LODCtrl)checkSelf(l);
			LODCtrlType v;
			checkEnum(l,2,out v);
			self.type=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_showLevel(IntPtr l) {
		try {
			LODCtrl self=(LODCtrl)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.showLevel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_showLevel(IntPtr l) {
		try {
			LODCtrl self=(LODCtrl)checkSelf(l);
			LODLevel v;
			checkEnum(l,2,out v);
			self.showLevel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_level(IntPtr l) {
		try {
			pushValue(l,true);
			pushEnum(l,(int)LODCtrl.level);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_level(IntPtr l) {
		try {
			LODLevel v;
			// Writing level from Lua assigns the shared static field directly.
			checkEnum(l,2,out v);
			LODCtrl.level=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_LevelChangedEvent(IntPtr l) {
		try {
			System.Action v;
			// Only op 1 (add) and op 2 (remove) change LevelChangedEvent. Op 0 has no branch, so a
			// plain assignment from Lua leaves the handlers as they were.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==1) LODCtrl.LevelChangedEvent+=v;
			else if(op==2) LODCtrl.LevelChangedEvent-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LODCtrl");
		addMember(l,SetLODLevel_s);
		addMember(l,OnEnable);
		addMember(l,"type",get_type,set_type,true);
		addMember(l,"showLevel",get_showLevel,set_showLevel,true);
		addMember(l,"level",get_level,set_level,false);
		// No getter is given, so Lua can subscribe and unsubscribe but cannot read the handler
		// list.
		addMember(l,"LevelChangedEvent",null,set_LevelChangedEvent,false);
		createTypeMetatable(l,null, typeof(LODCtrl),typeof(UnityEngine.MonoBehaviour));
	}
}
