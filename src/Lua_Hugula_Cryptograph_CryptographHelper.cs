/*
 * Exposes two static MD5 helpers of Hugula.Cryptograph.CryptographHelper to Lua, one taking a
 * string and one taking a byte array. Because they are static, both read their argument from stack
 * slot 1 rather than slot 2. On success they push true followed by the result, and the type has no
 * constructor.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Hugula_Cryptograph_CryptographHelper : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Md5String_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=Hugula.Cryptograph.CryptographHelper.Md5String(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Md5BytesTo32_s(IntPtr l) {
		try {
			byte[] a1;
			checkArray(l,1,out a1);
			var ret=Hugula.Cryptograph.CryptographHelper.Md5BytesTo32(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Hugula.Cryptograph.CryptographHelper");
		addMember(l,Md5String_s);
		addMember(l,Md5BytesTo32_s);
		createTypeMetatable(l,null, typeof(Hugula.Cryptograph.CryptographHelper));
	}
}
