/*
 * Binds a WarNet object to Lua scripts through SLua. Each static function reads its arguments off
 * the Lua stack at l, calls the matching WarNet member and pushes the results back. They all share
 * one stack layout: index 1 holds the instance fetched by checkSelf, and later indices hold
 * arguments. Each success path pushes true first, so it returns one result for actions and setters
 * and two when a value follows. Exceptions are caught and passed to error rather than escaping
 * into native Lua code, and reg has to run before Lua can reach any of these functions through the
 * WarNet type table.
 */
using System;
using XNet;
using SLua;
using LuaInterface;

/// <summary>
/// Holds no state of its own. All data lives either on the WarNet instance or on the Lua stack of
/// the current call.
/// </summary>
public class Lua_WarNet : LuaObject {
	/// <summary>
	/// Reads four arguments in a fixed order: strings at indices 2 and 3, an int port at 4 and a
	/// bool at 5. A Lua call such as net:Connect(h, h2, 8080, true) places net at index 1, so the
	/// four arguments land at indices 2 to 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Connect(IntPtr l) {
		try {
			// checkSelf reads index 1. If the value there is not a WarNet, the exception it causes
			// is reported through the catch below instead of returning a bad instance.
			WarNet self=(WarNet)checkSelf(l);
			string host;
			checkType(l,2,out host);
			string host2;
			checkType(l,3,out host2);
			int port;
			checkType(l,4,out port);
			bool isCheck;
			checkType(l,5,out isCheck);
			self.Connect(host,host2,port,isCheck);
			// No value from WarNet.Connect is pushed, only the success flag. Lua can read the
			// IsConnected property to see the connection state.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// The value error returns is used as this function's result count, so the failure path
			// still hands Lua a count.
			return error(l,e);
		}
	}

	/// <summary>
	/// Takes nothing beyond the instance at index 1, and no other stack values are read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ReConnect(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			self.ReConnect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Close(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			self.Close();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Picks between two WarNet.Send overloads by the type of the value at index 2. argc, the
	/// current stack height, goes to matchType along with that start index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Send(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Packet is tested before LuaPacket, so a value that passes both checks is sent
			// through the Packet overload.
			if(matchType(l,argc,2,typeof(Packet))){
				WarNet self=(WarNet)checkSelf(l);
				Packet pkt;
				checkType(l,2,out pkt);
				self.Send(pkt);
				pushValue(l,true);
				return 1;
			}
			if(matchType(l,argc,2,typeof(LuaPacket))){
				WarNet self=(WarNet)checkSelf(l);
				LuaPacket pkt;
				checkType(l,2,out pkt);
				self.Send(pkt);
				pushValue(l,true);
				return 1;
			}
			// No overload matched, and nothing is thrown here. The function returns false plus a
			// message as two results, so Lua callers must check the first result.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Receive(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			self.Receive();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// evt is read as an int and forwarded as is. This binding does no range check on it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int NetEvent(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			int evt;
			checkType(l,2,out evt);
			self.NetEvent(evt);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Forwards the two strings in stack order: index 2 becomes the first argument and index 3 the
	/// second.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SendErro(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			self.SendErro(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// A static factory that reads no instance from the stack. It pushes true and then the object
	/// WarNet.New returns, giving two results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int New_s(IntPtr l) {
		try {
			var ret=WarNet.New();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Getters push a pair: true, then the current value. For example, a pingDelay of 1.5 reaches
	/// Lua as true, 1.5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_pingDelay(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pingDelay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Setters read the new value from index 2, because index 1 is the instance. They return only
	/// the success flag, not the stored value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_pingDelay(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			float v;
			// pingDelay is read as a float, while the timeout properties below are read as ints.
			checkType(l,2,out v);
			self.pingDelay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_timeoutMilliSeconds(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.timeoutMilliSeconds);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_timeoutMilliSeconds(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.timeoutMilliSeconds=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_netHandlerTimeoutMilliSeconds(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.netHandlerTimeoutMilliSeconds);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_netHandlerTimeoutMilliSeconds(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.netHandlerTimeoutMilliSeconds=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_receiveTimeout(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.receiveTimeout);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_receiveTimeout(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.receiveTimeout=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_sendTimeout(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sendTimeout);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_sendTimeout(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.sendTimeout=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_pingGateMaxTime(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pingGateMaxTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_pingGateMaxTime(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.pingGateMaxTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_pingGateWaitMaxTime(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pingGateWaitMaxTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_pingGateWaitMaxTime(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.pingGateWaitMaxTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isLogin(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isLogin);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isLogin(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isLogin=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_dnsHost(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dnsHost);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_dnsHost(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.dnsHost=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Pushes the stored LuaFunction back, so Lua gets back the same callback it assigned through
	/// the setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onAppErrorFn(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onAppErrorFn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onAppErrorFn(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			LuaFunction v;
			checkType(l,2,out v);
			self.onAppErrorFn=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onConnectionCloseFn(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onConnectionCloseFn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onConnectionCloseFn(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			LuaFunction v;
			checkType(l,2,out v);
			self.onConnectionCloseFn=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_luaNetHandler(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.luaNetHandler);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_luaNetHandler(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			LuaFunction v;
			checkType(l,2,out v);
			self.luaNetHandler=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onIntervalFn(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onIntervalFn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onIntervalFn(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			LuaFunction v;
			checkType(l,2,out v);
			self.onIntervalFn=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Host, Host2 and Port only have getters here. reg passes null for their setters, so no setter
	/// is bound for them from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Host(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Host);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Host2(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Host2);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Port(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Port);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Static access that never calls checkSelf, so no instance is needed on the stack. It pushes
	/// the value of WarNet.main.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_main(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,WarNet.main);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Read-only status that mirrors self.IsConnected at the moment of the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsConnected(IntPtr l) {
		try {
			WarNet self=(WarNet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsConnected);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Builds the Lua type: getTypeTable opens the "WarNet" table, the addMember calls fill it, and
	/// createTypeMetatable finishes it. Every member must therefore be added between those two
	/// calls.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"WarNet");
		addMember(l,Connect);
		addMember(l,ReConnect);
		addMember(l,Close);
		addMember(l,Send);
		addMember(l,Receive);
		addMember(l,NetEvent);
		addMember(l,SendErro);
		addMember(l,New_s);
		// Each property entry pairs a Lua-side name with a getter and a setter. The trailing true
		// registers it as an instance member.
		addMember(l,"pingDelay",get_pingDelay,set_pingDelay,true);
		addMember(l,"timeoutMilliSeconds",get_timeoutMilliSeconds,set_timeoutMilliSeconds,true);
		addMember(l,"netHandlerTimeoutMilliSeconds",get_netHandlerTimeoutMilliSeconds,set_netHandlerTimeoutMilliSeconds,true);
		addMember(l,"receiveTimeout",get_receiveTimeout,set_receiveTimeout,true);
		addMember(l,"sendTimeout",get_sendTimeout,set_sendTimeout,true);
		addMember(l,"pingGateMaxTime",get_pingGateMaxTime,set_pingGateMaxTime,true);
		addMember(l,"pingGateWaitMaxTime",get_pingGateWaitMaxTime,set_pingGateWaitMaxTime,true);
		addMember(l,"isLogin",get_isLogin,set_isLogin,true);
		addMember(l,"dnsHost",get_dnsHost,set_dnsHost,true);
		addMember(l,"onAppErrorFn",get_onAppErrorFn,set_onAppErrorFn,true);
		addMember(l,"onConnectionCloseFn",get_onConnectionCloseFn,set_onConnectionCloseFn,true);
		addMember(l,"luaNetHandler",get_luaNetHandler,set_luaNetHandler,true);
		addMember(l,"onIntervalFn",get_onIntervalFn,set_onIntervalFn,true);
		// A null setter leaves Host, Host2, Port and IsConnected (below) readable but not writable
		// through these bindings.
		addMember(l,"Host",get_Host,null,true);
		addMember(l,"Host2",get_Host2,null,true);
		addMember(l,"Port",get_Port,null,true);
		// main is registered with false, which matches get_main reading the static WarNet.main
		// without any instance.
		addMember(l,"main",get_main,null,false);
		addMember(l,"IsConnected",get_IsConnected,null,true);
		// Names UnityEngine.MonoBehaviour as the parent type. The null goes in the slot before the
		// type arguments, and New_s is the factory bound above.
		createTypeMetatable(l,null,typeof(WarNet),typeof(UnityEngine.MonoBehaviour));
	}
}
