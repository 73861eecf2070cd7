/*
 * Binds WAnimationRolePic for Lua. The C# type has TomAnimationSprite as its base and a
 * constructor that takes a Color. Lua can create one, look up or play an action by
 * WRoleActionDefine, set its status with five arguments, and clear it. It can also get and set
 * actionIndex and active. Wrappers read self from slot 1 and arguments from slot 2 on. They push
 * true before any result, and exceptions become Lua errors.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_WAnimationRolePic : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			WAnimationRolePic o;
			if(argc==2){
				UnityEngine.Color a1;
				checkType(l,2,out a1);
				o=new WAnimationRolePic(a1);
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
	static public int GetActionValue(IntPtr l) {
		try {
			WAnimationRolePic self=(WAnimationRolePic)checkSelf(l);
			WRoleActionDefine a1;
			checkEnum(l,2,out a1);
			var ret=self.GetActionValue(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IPlay(IntPtr l) {
		try {
			WAnimationRolePic self=(WAnimationRolePic)checkSelf(l);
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
	static public int SetStatus(IntPtr l) {
		try {
			WAnimationRolePic self=(WAnimationRolePic)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			bool a4;
			checkType(l,5,out a4);
			int a5;
			checkType(l,6,out a5);
			self.SetStatus(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			WAnimationRolePic self=(WAnimationRolePic)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_actionIndex(IntPtr l) {
		try {
			WAnimationRolePic self=(WAnimationRolePic)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.actionIndex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_actionIndex(IntPtr l) {
		try {
			WAnimationRolePic self=(WAnimationRolePic)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.actionIndex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_active(IntPtr l) {
		try {
			WAnimationRolePic self=(WAnimationRolePic)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.active);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_active(IntPtr l) {
		try {
			WAnimationRolePic self=(WAnimationRolePic)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.active=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"WAnimationRolePic");
		addMember(l,GetActionValue);
		addMember(l,IPlay);
		addMember(l,SetStatus);
		addMember(l,Clear);
		addMember(l,"actionIndex",get_actionIndex,set_actionIndex,true);
		addMember(l,"active",get_active,set_active,true);
		// The constructor above is registered here. Passing TomAnimationSprite as the base type
		// links this binding to that type.
		createTypeMetatable(l,constructor, typeof(WAnimationRolePic),typeof(TomAnimationSprite));
	}
}
