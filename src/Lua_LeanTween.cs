/*
 * Exposes six static LeanTween calls to Lua: scale, moveLocalY, alpha, value, moveSpline and
 * cancel. The wrappers read arguments from slot 1 upward. Each one pushes true followed by the
 * value LeanTween returns, except cancel, which returns nothing. value chooses its overload purely
 * by argument count.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_LeanTween : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int scale_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			// These calls are static, so the target GameObject is in slot 1 and there is no
			// receiver.
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			var ret=LeanTween.scale(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int moveLocalY_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			var ret=LeanTween.moveLocalY(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int alpha_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			var ret=LeanTween.alpha(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int value_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Three arguments select value(float, float, float), and five select the form taking a
			// GameObject and an Action<float>. For example, value(go, f, 0, 1, 0.5) reads go from
			// slot 1, f from slot 2, and the three floats from slots 3 to 5.
			if(argc==3){
				float a1;
				checkType(l,1,out a1);
				float a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				var ret=LeanTween.value(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==5){
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				System.Action<float> a2;
				LuaDelegation.checkDelegate(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
				float a5;
				checkType(l,5,out a5);
				var ret=LeanTween.value(a1,a2,a3,a4,a5);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// Any other count, such as 4, returns false and a message rather than raising a Lua
			// error.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function value to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int moveSpline_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3[] a2;
			checkArray(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			var ret=LeanTween.moveSpline(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int cancel_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			// cancel has no result, so only true is pushed.
			LeanTween.cancel(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LeanTween");
		addMember(l,scale_s);
		addMember(l,moveLocalY_s);
		addMember(l,alpha_s);
		addMember(l,value_s);
		addMember(l,moveSpline_s);
		addMember(l,cancel_s);
		createTypeMetatable(l,null, typeof(LeanTween));
	}
}
