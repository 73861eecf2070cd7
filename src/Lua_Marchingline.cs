/*
 * Binds the Marchingline component to Lua. Its line-building, update, recycling and hiding methods
 * are forwarded, and its fields are exposed as properties: GameObject references, Vector3
 * positions, two WRoleGroup values, an untyped ctrl object, two prefabs and a callback. Each
 * wrapper resolves the instance at index 1 with checkSelf, reads any arguments from index 2
 * upward, pushes true as a success flag and then any result, and turns exceptions into Lua errors
 * through error. The callback is write-only from Lua and is combined through delegate operators
 * rather than plainly stored.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Marchingline : LuaObject {
	/// <summary>
	/// Reads seven arguments in order from indices 2 to 8: three Vector3 values, an array of
	/// MarchingLineMoveData that checkArray builds from a Lua table, a Color and two bools. Only
	/// the success flag is returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateLine(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,4,out a3);
			MarchingLineMoveData[] a4;
			checkArray(l,5,out a4);
			UnityEngine.Color a5;
			checkType(l,6,out a5);
			bool a6;
			checkType(l,7,out a6);
			bool a7;
			checkType(l,8,out a7);
			self.CreateLine(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes two Vector3 values at indices 2 and 3 and a MarchingLineMoveData array built from the
	/// table at index 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UpdateLineStatus(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			MarchingLineMoveData[] a3;
			checkArray(l,4,out a3);
			self.UpdateLineStatus(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int InitLine(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			self.InitLine();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RecycleLine(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			self.RecycleLine();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Hide(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			self.Hide();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_line(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.line);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_line(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.line=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_troopBoxGameObject(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.troopBoxGameObject);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_troopBoxGameObject(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.troopBoxGameObject=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// start3D, end3D, current3D and dir3D all pair a getter that pushes the Vector3 field with a
	/// setter that reads a Vector3 from index 2 and writes the field directly, with no other step.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_start3D(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.start3D);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_start3D(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.start3D=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_end3D(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.end3D);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_end3D(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.end3D=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_current3D(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.current3D);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_current3D(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.current3D=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_dir3D(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dir3D);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_dir3D(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.dir3D=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// troop and ship both hold WRoleGroup values and use the same accessor shape.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_troop(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.troop);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_troop(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			WRoleGroup v;
			checkType(l,2,out v);
			self.troop=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ship(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ship);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ship(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			WRoleGroup v;
			checkType(l,2,out v);
			self.ship=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ctrl(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ctrl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// ctrl is typed object, so this setter does not restrict the Lua value at index 2 to any
	/// particular C# type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ctrl(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			object v;
			checkType(l,2,out v);
			self.ctrl=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// checkDelegate wraps the Lua function at index 2 as an Action&lt;object&gt; and returns an op
	/// code. 0 replaces all existing handlers, 1 adds this one, and 2 removes it. Any other code
	/// leaves the event untouched but still reports success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_TimeOverEvent(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			System.Action<object> v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.TimeOverEvent=v;
			else if(op==1) self.TimeOverEvent+=v;
			else if(op==2) self.TimeOverEvent-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// mobilizePrefab and quickSpeedPrefab are plain GameObject fields with ordinary get/set
	/// wrappers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mobilizePrefab(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mobilizePrefab);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mobilizePrefab(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.mobilizePrefab=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_quickSpeedPrefab(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.quickSpeedPrefab);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_quickSpeedPrefab(IntPtr l) {
		try {
			Marchingline self=(Marchingline)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.quickSpeedPrefab=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// TimeOverEvent is registered with a null getter, so Lua can assign, add or remove handlers
	/// but cannot read the current delegate. Every other name gets both accessors and the true flag
	/// for instance members. No constructor is passed, and the parent type is MonoBehaviour.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Marchingline");
		addMember(l,CreateLine);
		addMember(l,UpdateLineStatus);
		addMember(l,InitLine);
		addMember(l,RecycleLine);
		addMember(l,Hide);
		addMember(l,"line",get_line,set_line,true);
		addMember(l,"troopBoxGameObject",get_troopBoxGameObject,set_troopBoxGameObject,true);
		addMember(l,"start3D",get_start3D,set_start3D,true);
		addMember(l,"end3D",get_end3D,set_end3D,true);
		addMember(l,"current3D",get_current3D,set_current3D,true);
		addMember(l,"dir3D",get_dir3D,set_dir3D,true);
		addMember(l,"troop",get_troop,set_troop,true);
		addMember(l,"ship",get_ship,set_ship,true);
		addMember(l,"ctrl",get_ctrl,set_ctrl,true);
		addMember(l,"TimeOverEvent",null,set_TimeOverEvent,true);
		addMember(l,"mobilizePrefab",get_mobilizePrefab,set_mobilizePrefab,true);
		addMember(l,"quickSpeedPrefab",get_quickSpeedPrefab,set_quickSpeedPrefab,true);
		createTypeMetatable(l,null, typeof(Marchingline),typeof(UnityEngine.MonoBehaviour));
	}
}
