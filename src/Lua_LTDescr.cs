/*
 * Exposes LTDescr to Lua through a no-argument constructor and seven setters. Each setter pushes
 * true and then whatever the matching C# setter returns. setEase picks one of two overloads by
 * checking the type at slot 2. The callback setters turn Lua functions into delegates through
 * LuaDelegation.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_LTDescr : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			LTDescr o;
			// argc counts the class table in slot 1 as well, so a call with no constructor
			// arguments gives 1. Any other count falls through to the failure below.
			if(argc==1){
				o=new LTDescr();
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
	static public int setEase(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// matchType first tests the value at slot 2 against LeanTweenType, and AnimationCurve
			// is tried only if that fails. The order therefore decides which overload runs.
			if(matchType(l,argc,2,typeof(LeanTweenType))){
				LTDescr self=(LTDescr)checkSelf(l);
				LeanTweenType a1;
				checkEnum(l,2,out a1);
				var ret=self.setEase(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(UnityEngine.AnimationCurve))){
				LTDescr self=(LTDescr)checkSelf(l);
				UnityEngine.AnimationCurve a1;
				checkType(l,2,out a1);
				var ret=self.setEase(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// When no overload matches, the wrapper returns false plus a message as two values
			// instead of raising a Lua error.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function setEase to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setDelay(IntPtr l) {
		try {
			LTDescr self=(LTDescr)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			var ret=self.setDelay(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setOnStart(IntPtr l) {
		try {
			LTDescr self=(LTDescr)checkSelf(l);
			System.Action a1;
			// The op code returned by checkDelegate is ignored here; only the converted Action is
			// passed on.
			LuaDelegation.checkDelegate(l,2,out a1);
			var ret=self.setOnStart(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setOnComplete(IntPtr l) {
		try {
			LTDescr self=(LTDescr)checkSelf(l);
			System.Action a1;
			LuaDelegation.checkDelegate(l,2,out a1);
			var ret=self.setOnComplete(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setOnUpdate(IntPtr l) {
		try {
			LTDescr self=(LTDescr)checkSelf(l);
			System.Action<float> a1;
			// The update callback is typed Action<float>, so the Lua function is wrapped to
			// receive one float.
			LuaDelegation.checkDelegate(l,2,out a1);
			var ret=self.setOnUpdate(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setOrientToPath(IntPtr l) {
		try {
			LTDescr self=(LTDescr)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			var ret=self.setOrientToPath(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setRepeat(IntPtr l) {
		try {
			LTDescr self=(LTDescr)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.setRepeat(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LTDescr");
		addMember(l,setEase);
		addMember(l,setDelay);
		addMember(l,setOnStart);
		addMember(l,setOnComplete);
		addMember(l,setOnUpdate);
		addMember(l,setOrientToPath);
		addMember(l,setRepeat);
		createTypeMetatable(l,constructor, typeof(LTDescr));
	}
}
