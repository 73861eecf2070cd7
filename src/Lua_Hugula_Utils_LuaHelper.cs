/*
 * Exposes four static helpers of Hugula.Utils.LuaHelper to Lua as functions on the
 * "Hugula.Utils.LuaHelper" type table. Each wrapper reads its arguments from stack slot 1 upward
 * and calls the helper. It then pushes true, followed by any result. A thrown exception is passed
 * to error instead. reg must be run against a live Lua state to build the table and its metatable.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_Utils_LuaHelper : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Instantiate_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			var ret=Hugula.Utils.LuaHelper.Instantiate(a1);
			// The returned count tells Lua how many values were pushed: the success flag plus the
			// helper's result, so 2.
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetBytes_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=Hugula.Utils.LuaHelper.GetBytes(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayAnimation_s(IntPtr l) {
		try {
			UnityEngine.Animation a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			AnimationDirection a3;
			// The direction is read through checkEnum rather than checkType because
			// AnimationDirection is an enum.
			checkEnum(l,3,out a3);
			Hugula.Utils.LuaHelper.PlayAnimation(a1,a2,a3);
			pushValue(l,true);
			// PlayAnimation has no return value, so only the success flag is pushed and the count
			// is 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayAnimator_s(IntPtr l) {
		try {
			UnityEngine.Animator a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			AnimationDirection a3;
			checkEnum(l,3,out a3);
			Hugula.Utils.LuaHelper.PlayAnimator(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.Utils.LuaHelper");
		addMember(l,Instantiate_s);
		addMember(l,GetBytes_s);
		addMember(l,PlayAnimation_s);
		addMember(l,PlayAnimator_s);
		createTypeMetatable(l,null, typeof(Hugula.Utils.LuaHelper));
	}
}
