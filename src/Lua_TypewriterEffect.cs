/*
 * Exposes a TypewriterEffect component to Lua scripts through SLua. Each static wrapper takes the
 * component from Lua stack slot 1 and reads any argument from slot 2. It calls or reads the
 * matching member and pushes true before any result. reg publishes every wrapper under the Lua
 * name "TypewriterEffect", with MonoBehaviour as the base type.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TypewriterEffect : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnDestroy(IntPtr l) {
		try {
			TypewriterEffect self=(TypewriterEffect)checkSelf(l);
			self.OnDestroy();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_charsPerSecond(IntPtr l) {
		try {
			TypewriterEffect self=(TypewriterEffect)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.charsPerSecond);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_charsPerSecond(IntPtr l) {
		try {
			TypewriterEffect self=(TypewriterEffect)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.charsPerSecond=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onFinished(IntPtr l) {
		try {
			TypewriterEffect self=(TypewriterEffect)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onFinished);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onFinished(IntPtr l) {
		try {
			TypewriterEffect self=(TypewriterEffect)checkSelf(l);
			SLua.LuaFunction v;
			checkType(l,2,out v);
			self.onFinished=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TypewriterEffect");
		addMember(l,OnDestroy);
		addMember(l,"charsPerSecond",get_charsPerSecond,set_charsPerSecond,true);
		addMember(l,"onFinished",get_onFinished,set_onFinished,true);
		createTypeMetatable(l,null, typeof(TypewriterEffect),typeof(UnityEngine.MonoBehaviour));
	}
}
