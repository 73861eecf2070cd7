/*
 * Exposes MainCityTomSoldier to Lua through SLua. Each wrapper reads its arguments off the Lua
 * stack, calls the matching C# member, then pushes true as a success flag followed by any return
 * value; the returned int is the count of values pushed. Wrappers ending in _s call static members
 * and read from stack index 1, while the rest first resolve the instance at index 1 with checkSelf
 * and read arguments from index 2. Any exception is caught and passed to error, so a failing call
 * surfaces in Lua as an error. reg must run on a Lua state before any of these wrappers can be
 * reached from script.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_MainCityTomSoldier : LuaObject {
	/// <summary>
	/// Runs when Lua calls the type table. An object is built only when the stack holds exactly two
	/// values: the Color is read from index 2 and index 1 is never read. Any other argument count,
	/// including none, skips construction and reports "New object failed." to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			MainCityTomSoldier o;
			if(argc==2){
				UnityEngine.Color a1;
				checkType(l,2,out a1);
				o=new MainCityTomSoldier(a1);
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
	static public int ChangeMoveDir(IntPtr l) {
		try {
			MainCityTomSoldier self=(MainCityTomSoldier)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			self.ChangeMoveDir(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int MoveOnce(IntPtr l) {
		try {
			MainCityTomSoldier self=(MainCityTomSoldier)checkSelf(l);
			self.MoveOnce();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Move(IntPtr l) {
		try {
			MainCityTomSoldier self=(MainCityTomSoldier)checkSelf(l);
			self.Move();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// There is no self here, so the MainCityTomSoldier argument is read from index 1;
	/// RemoveSprite_s below uses the same layout.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddSprite_s(IntPtr l) {
		try {
			MainCityTomSoldier a1;
			checkType(l,1,out a1);
			MainCityTomSoldier.AddSprite(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveSprite_s(IntPtr l) {
		try {
			MainCityTomSoldier a1;
			checkType(l,1,out a1);
			MainCityTomSoldier.RemoveSprite(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetOne_s(IntPtr l) {
		try {
			var ret=MainCityTomSoldier.GetOne();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateFollowOne_s(IntPtr l) {
		try {
			MainCityTomSoldier a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=MainCityTomSoldier.CreateFollowOne(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Eight fixed arguments are read from indices 1 to 8 in declared order, and the Vector3 array
	/// at index 2 comes from a Lua table through checkArray. checkParams then gathers every value
	/// from index 9 onward into the string array, so Lua passes those strings as separate trailing
	/// arguments rather than as a table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateOne_s(IntPtr l) {
		try {
			float a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3[] a2;
			checkArray(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			int a4;
			checkType(l,4,out a4);
			bool a5;
			checkType(l,5,out a5);
			bool a6;
			checkType(l,6,out a6);
			int a7;
			checkType(l,7,out a7);
			string a8;
			checkType(l,8,out a8);
			string[] a9;
			checkParams(l,9,out a9);
			var ret=MainCityTomSoldier.CreateOne(a1,a2,a3,a4,a5,a6,a7,a8,a9);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same layout as CreateOne_s with one fewer fixed argument: seven typed values at indices 1 to
	/// 7, then every remaining value from index 8 on is collected into the string array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateMoveOne_s(IntPtr l) {
		try {
			float a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,3,out a3);
			int a4;
			checkType(l,4,out a4);
			float a5;
			checkType(l,5,out a5);
			int a6;
			checkType(l,6,out a6);
			string a7;
			checkType(l,7,out a7);
			string[] a8;
			checkParams(l,8,out a8);
			var ret=MainCityTomSoldier.CreateMoveOne(a1,a2,a3,a4,a5,a6,a7,a8);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// checkEnum converts the Lua value at index 2 into a WRoleActionDefine before IPlay runs, and
	/// the result is pushed after the success flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IPlay(IntPtr l) {
		try {
			MainCityTomSoldier self=(MainCityTomSoldier)checkSelf(l);
			WRoleActionDefine a1;
			checkEnum(l,2,out a1);
			var ret=self.IPlay(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			MainCityTomSoldier self=(MainCityTomSoldier)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnUpdate(IntPtr l) {
		try {
			MainCityTomSoldier self=(MainCityTomSoldier)checkSelf(l);
			self.OnUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_soldier(IntPtr l) {
		try {
			MainCityTomSoldier self=(MainCityTomSoldier)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.soldier);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_soldier(IntPtr l) {
		try {
			MainCityTomSoldier self=(MainCityTomSoldier)checkSelf(l);
			MainCityTomSoldier v;
			checkType(l,2,out v);
			self.soldier=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Methods are added by delegate, and soldier is added as an instance property with both
	/// accessors. createTypeMetatable then attaches constructor, which makes the table callable
	/// from Lua, and names WAnimationRolePic as the parent type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MainCityTomSoldier");
		addMember(l,ChangeMoveDir);
		addMember(l,MoveOnce);
		addMember(l,Move);
		addMember(l,AddSprite_s);
		addMember(l,RemoveSprite_s);
		addMember(l,GetOne_s);
		addMember(l,CreateFollowOne_s);
		addMember(l,CreateOne_s);
		addMember(l,CreateMoveOne_s);
		addMember(l,IPlay);
		addMember(l,Clear);
		addMember(l,OnUpdate);
		addMember(l,"soldier",get_soldier,set_soldier,true);
		createTypeMetatable(l,constructor, typeof(MainCityTomSoldier),typeof(WAnimationRolePic));
	}
}
