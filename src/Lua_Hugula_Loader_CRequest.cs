/*
 * Exposes Hugula.Loader.CRequest to Lua through SLua, so Lua can create requests, fetch one
 * through the static Get, and read or write the request's fields and callbacks. Each wrapper
 * follows the same stack protocol: it reads arguments from the Lua stack, pushes true plus any
 * result, and returns how many values it pushed. If the wrapper throws, error reports the failure
 * instead. The reg method must run against a live Lua state before any of these wrappers can be
 * reached, because it builds the type table and metatable that route Lua field access and calls to
 * them.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_Loader_CRequest : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			Hugula.Loader.CRequest o;
			if(argc==1){
				o=new Hugula.Loader.CRequest();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			// Reached when argc is not 1, for example CRequest(x) with two slots; no object is
			// created and an error is reported.
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Get_s(IntPtr l) {
		try {
			var ret=Hugula.Loader.CRequest.Get();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_vUrl(IntPtr l) {
		try {
			// checkSelf takes the receiver from slot 1, which holds the object for a call written
			// obj.vUrl in Lua; the cast throws and is reported through error if slot 1 holds
			// another type.
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vUrl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_vUrl(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			string v;
			// In a property setter, slot 1 is the object and slot 2 is the assigned value, so
			// obj.vUrl = "x" arrives here as v = "x".
			checkType(l,2,out v);
			self.vUrl=v;
			pushValue(l,true);
			// Setters push only the success flag, hence a count of 1 rather than the getters' 2.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_assetName(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.assetName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_assetName(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.assetName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_assetType(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.assetType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_assetType(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			System.Type v;
			// Lua must pass a value that SLua can convert to System.Type here, not a type name
			// string.
			checkType(l,2,out v);
			self.assetType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_data(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.data);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_data(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			object v;
			// data takes any object, so whatever Lua assigns is stored without a narrower type
			// check.
			checkType(l,2,out v);
			self.data=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_userData(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.userData);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_userData(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			object v;
			checkType(l,2,out v);
			self.userData=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_head(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.head);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_head(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			object v;
			checkType(l,2,out v);
			self.head=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_priority(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.priority);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_priority(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			int v;
			// priority is converted to a C# int from the Lua value in slot 2.
			checkType(l,2,out v);
			self.priority=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_OnComplete(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OnComplete);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_OnComplete(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			System.Action<Hugula.Loader.CRequest> v;
			// checkDelegate converts the Lua argument and returns a mode: 0 replaces OnComplete, 1
			// adds the handler to the existing chain, and 2 removes it. Any other mode leaves the
			// field as it was, but still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnComplete=v;
			else if(op==1) self.OnComplete+=v;
			else if(op==2) self.OnComplete-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_OnEnd(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OnEnd);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_OnEnd(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			System.Action<Hugula.Loader.CRequest> v;
			// Same three-way mode as OnComplete, so the two callbacks can be replaced, chained or
			// detached independently.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnEnd=v;
			else if(op==1) self.OnEnd+=v;
			else if(op==2) self.OnEnd-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_keyHashCode(IntPtr l) {
		try {
			Hugula.Loader.CRequest self=(Hugula.Loader.CRequest)checkSelf(l);
			pushValue(l,true);
			// keyHashCode has only a getter; reg registers no setter for it, so Lua can read it
			// but cannot assign it.
			pushValue(l,self.keyHashCode);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Registration order matters: getTypeTable opens the table, each addMember fills it, and
	/// createTypeMetatable closes it with the constructor so CRequest() is callable from Lua.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.Loader.CRequest");
		// Added by method name without an explicit property name; the _s suffix marks Get_s as a
		// static function on the type rather than an instance member.
		addMember(l,Get_s);
		// The final true registers vUrl and the properties after it as instance members, reached
		// through an object rather than the type table.
		addMember(l,"vUrl",get_vUrl,set_vUrl,true);
		addMember(l,"assetName",get_assetName,set_assetName,true);
		addMember(l,"assetType",get_assetType,set_assetType,true);
		addMember(l,"data",get_data,set_data,true);
		addMember(l,"userData",get_userData,set_userData,true);
		addMember(l,"head",get_head,set_head,true);
		addMember(l,"priority",get_priority,set_priority,true);
		addMember(l,"OnComplete",get_OnComplete,set_OnComplete,true);
		addMember(l,"OnEnd",get_OnEnd,set_OnEnd,true);
		// The null setter is what makes keyHashCode read-only from Lua.
		addMember(l,"keyHashCode",get_keyHashCode,null,true);
		createTypeMetatable(l,constructor, typeof(Hugula.Loader.CRequest));
	}
}
