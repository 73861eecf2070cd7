/*
 * Binds the static loading entry points of Hugula.Loader.ResourcesLoader for Lua. LoadAsset is
 * overloaded by argument count: a prepared CRequest, or six separate values that describe the
 * request inline. Group loads and web requests each take a single object already built on the Lua
 * side.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_Loader_ResourcesLoader : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LoadAsset_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// With one argument, the caller passes a complete CRequest, for example one made with
			// the CRequest constructor or CRequest.Get.
			if(argc==1){
				Hugula.Loader.CRequest a1;
				checkType(l,1,out a1);
				Hugula.Loader.ResourcesLoader.LoadAsset(a1);
				pushValue(l,true);
				return 1;
			}
			else if(argc==6){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				System.Type a3;
				checkType(l,3,out a3);
				System.Action<Hugula.Loader.CRequest> a4;
				// Unlike the field setters, the mode returned by checkDelegate is not consulted
				// here; the converted delegate is passed straight to LoadAsset.
				LuaDelegation.checkDelegate(l,4,out a4);
				System.Action<Hugula.Loader.CRequest> a5;
				LuaDelegation.checkDelegate(l,5,out a5);
				int a6;
				checkType(l,6,out a6);
				Hugula.Loader.ResourcesLoader.LoadAsset(a1,a2,a3,a4,a5,a6);
				pushValue(l,true);
				return 1;
			}
			// Any other argument count, such as 3, returns false plus a message instead of raising
			// an error.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function LoadAsset to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LoadGroupAsset_s(IntPtr l) {
		try {
			Hugula.Loader.BundleGroundQueue a1;
			checkType(l,1,out a1);
			Hugula.Loader.ResourcesLoader.LoadGroupAsset(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UnityWebRequest_s(IntPtr l) {
		try {
			Hugula.Loader.CRequest a1;
			checkType(l,1,out a1);
			Hugula.Loader.ResourcesLoader.UnityWebRequest(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.Loader.ResourcesLoader");
		addMember(l,LoadAsset_s);
		addMember(l,LoadGroupAsset_s);
		addMember(l,UnityWebRequest_s);
		// Passing MonoBehaviour as the parent type lets Lua reach inherited members through the
		// base class's binding.
		createTypeMetatable(l,null, typeof(Hugula.Loader.ResourcesLoader),typeof(UnityEngine.MonoBehaviour));
	}
}
