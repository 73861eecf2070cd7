/*
 * Exposes System.String to Lua scripts through SLua. Each static wrapper receives the Lua state
 * pointer, reads its arguments off the Lua stack, calls the matching .NET string member and pushes
 * the outcome back. On success a wrapper pushes true followed by the result and returns how many
 * values it pushed. When no overload fits, it pushes false and a message; any exception goes to
 * error instead. Wrappers whose names end in _s read arguments from stack index 1, while the
 * others take the receiving string from checkSelf and their arguments from index 2. reg must run
 * against a state to publish the wrappers, the Empty and Length properties, the indexer and the
 * constructor under the name System.String.
 */
using System;
using LuaInterface;
using SLua;
/// <summary>
/// Declares no fields, so every wrapper works only with the Lua stack of the call in progress. The
/// stack helpers it calls unqualified (checkType, checkSelf, matchType, pushValue, error, addMember
/// and the rest) are reached through the LuaObject base.
/// </summary>
public class Lua_System_String : LuaObject {
	/// <summary>
	/// Marks the method as a native callback matching the LuaCSFunction delegate, which lets the
	/// Lua runtime call it through a function pointer under Mono ahead-of-time compilation; every
	/// wrapper below carries the same attribute for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Constructor arguments start at stack index 2, so argc is one more than the number of
			// values the script passed. The branch is picked on that count alone, with no type
			// tests.
			int argc = LuaDLL.lua_gettop(l);
			string o;
			// One argument: a char array is copied into a new string, so the characters a, b, c
			// give "abc".
			if(argc==2){
				char[] a1;
				checkArray(l,2,out a1);
				o=new string(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(argc==3){
				char a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				o=new string(a1,a2);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(argc==4){
				char[] a1;
				checkArray(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				o=new string(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			// Any other count ends here, including a call with no arguments. It is reported
			// through error with a fixed message, not through the false-plus-message pair the
			// other wrappers push.
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			// Exceptions from the argument checks or from the string constructor are converted by
			// error, and its return value is what the callback hands back to Lua.
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Intern_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=string.Intern(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsInterned_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=string.IsInterned(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Compare_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Exactly two arguments are taken as two strings with no type test.
			if(argc==2){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				var ret=string.Compare(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string),typeof(bool))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
				var ret=string.Compare(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string),typeof(System.StringComparison))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				System.StringComparison a3;
				checkEnum(l,3,out a3);
				var ret=string.Compare(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string),typeof(System.Globalization.CultureInfo),typeof(System.Globalization.CompareOptions))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				System.Globalization.CultureInfo a3;
				checkType(l,3,out a3);
				System.Globalization.CompareOptions a4;
				checkEnum(l,4,out a4);
				var ret=string.Compare(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string),typeof(bool),typeof(System.Globalization.CultureInfo))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
				System.Globalization.CultureInfo a4;
				checkType(l,4,out a4);
				var ret=string.Compare(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==5){
				string a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
				int a5;
				checkType(l,5,out a5);
				var ret=string.Compare(a1,a2,a3,a4,a5);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(int),typeof(string),typeof(int),typeof(int),typeof(bool))){
				string a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
				int a5;
				checkType(l,5,out a5);
				bool a6;
				checkType(l,6,out a6);
				var ret=string.Compare(a1,a2,a3,a4,a5,a6);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(int),typeof(string),typeof(int),typeof(int),typeof(System.StringComparison))){
				string a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
				int a5;
				checkType(l,5,out a5);
				System.StringComparison a6;
				checkEnum(l,6,out a6);
				var ret=string.Compare(a1,a2,a3,a4,a5,a6);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(int),typeof(string),typeof(int),typeof(int),typeof(bool),typeof(System.Globalization.CultureInfo))){
				string a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
				int a5;
				checkType(l,5,out a5);
				bool a6;
				checkType(l,6,out a6);
				System.Globalization.CultureInfo a7;
				checkType(l,7,out a7);
				var ret=string.Compare(a1,a2,a3,a4,a5,a6,a7);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(int),typeof(string),typeof(int),typeof(int),typeof(System.Globalization.CultureInfo),typeof(System.Globalization.CompareOptions))){
				string a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
				int a5;
				checkType(l,5,out a5);
				System.Globalization.CultureInfo a6;
				checkType(l,6,out a6);
				System.Globalization.CompareOptions a7;
				checkEnum(l,7,out a7);
				var ret=string.Compare(a1,a2,a3,a4,a5,a6,a7);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// Reached when no branch fits. Unlike the exception path, this returns normally and
			// leaves false plus an explanatory string for the Lua side to inspect.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Compare to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CompareOrdinal_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				var ret=string.CompareOrdinal(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==5){
				string a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
				int a5;
				checkType(l,5,out a5);
				var ret=string.CompareOrdinal(a1,a2,a3,a4,a5);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// Counts other than two and five, such as one or three, fall through to the
			// false-plus-message result.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function CompareOrdinal to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CompareTo(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(string))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				var ret=self.CompareTo(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(object))){
				string self=(string)checkSelf(l);
				object a1;
				checkType(l,2,out a1);
				var ret=self.CompareTo(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function CompareTo to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int EndsWith(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(string))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				var ret=self.EndsWith(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				var ret=self.EndsWith(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				System.StringComparison a2;
				checkEnum(l,3,out a2);
				var ret=self.EndsWith(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==4){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				bool a2;
				checkType(l,3,out a2);
				System.Globalization.CultureInfo a3;
				checkType(l,4,out a3);
				var ret=self.EndsWith(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function EndsWith to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Equals(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(string))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(object))){
				string self=(string)checkSelf(l);
				object a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				System.StringComparison a2;
				checkEnum(l,3,out a2);
				var ret=self.Equals(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Equals to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Equals_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				var ret=string.Equals(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				System.StringComparison a3;
				checkEnum(l,3,out a3);
				var ret=string.Equals(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Equals to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int op_Equality(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			var ret=a1==a2;
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int op_Inequality(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			var ret=a1!=a2;
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetHashCode(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.GetHashCode();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				string self=(string)checkSelf(l);
				System.StringComparison a1;
				checkEnum(l,2,out a1);
				var ret=self.GetHashCode(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function GetHashCode to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int StartsWith(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(string))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				var ret=self.StartsWith(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				var ret=self.StartsWith(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				System.StringComparison a2;
				checkEnum(l,3,out a2);
				var ret=self.StartsWith(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==4){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				bool a2;
				checkType(l,3,out a2);
				System.Globalization.CultureInfo a3;
				checkType(l,4,out a3);
				var ret=self.StartsWith(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function StartsWith to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Clone(IntPtr l) {
		try {
			string self=(string)checkSelf(l);
			var ret=self.Clone();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CopyTo(IntPtr l) {
		try {
			string self=(string)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			char[] a2;
			checkArray(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			int a4;
			checkType(l,5,out a4);
			self.CopyTo(a1,a2,a3,a4);
			// CopyTo returns nothing, so only the success flag is pushed and the count returned is
			// 1 rather than 2.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ToCharArray(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.ToCharArray();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string self=(string)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.ToCharArray(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function ToCharArray to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsNullOrEmpty_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=string.IsNullOrEmpty(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsNullOrWhiteSpace_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=string.IsNullOrWhiteSpace(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ToString(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.ToString();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				string self=(string)checkSelf(l);
				System.IFormatProvider a1;
				checkType(l,2,out a1);
				var ret=self.ToString(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function ToString to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetEnumerator(IntPtr l) {
		try {
			string self=(string)checkSelf(l);
			var ret=self.GetEnumerator();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int EnumerateRunes(IntPtr l) {
		try {
			string self=(string)checkSelf(l);
			var ret=self.EnumerateRunes();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetTypeCode(IntPtr l) {
		try {
			string self=(string)checkSelf(l);
			var ret=self.GetTypeCode();
			pushValue(l,true);
			pushEnum(l,(int)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsNormalized(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.IsNormalized();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				string self=(string)checkSelf(l);
				System.Text.NormalizationForm a1;
				checkEnum(l,2,out a1);
				var ret=self.IsNormalized(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function IsNormalized to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Normalize(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.Normalize();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				string self=(string)checkSelf(l);
				System.Text.NormalizationForm a1;
				checkEnum(l,2,out a1);
				var ret=self.Normalize(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Normalize to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Concat_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(System.Collections.Generic.IEnumerable<string>))){
				System.Collections.Generic.IEnumerable<string> a1;
				checkType(l,1,out a1);
				var ret=string.Concat(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(object))){
				object a1;
				checkType(l,1,out a1);
				var ret=string.Concat(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				var ret=string.Concat(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(object),typeof(object))){
				object a1;
				checkType(l,1,out a1);
				object a2;
				checkType(l,2,out a2);
				var ret=string.Concat(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string),typeof(string))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				var ret=string.Concat(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(object),typeof(object),typeof(object))){
				object a1;
				checkType(l,1,out a1);
				object a2;
				checkType(l,2,out a2);
				object a3;
				checkType(l,3,out a3);
				var ret=string.Concat(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==4){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				string a4;
				checkType(l,4,out a4);
				var ret=string.Concat(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc>=0){
				string[] a1;
				checkParams(l,1,out a1);
				var ret=string.Concat(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Concat to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Format_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				string a1;
				checkType(l,1,out a1);
				object a2;
				checkType(l,2,out a2);
				var ret=string.Format(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(System.IFormatProvider),typeof(string),typeof(object))){
				System.IFormatProvider a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				object a3;
				checkType(l,3,out a3);
				var ret=string.Format(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(object),typeof(object))){
				string a1;
				checkType(l,1,out a1);
				object a2;
				checkType(l,2,out a2);
				object a3;
				checkType(l,3,out a3);
				var ret=string.Format(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(System.IFormatProvider),typeof(string),typeof(object),typeof(object))){
				System.IFormatProvider a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				object a3;
				checkType(l,3,out a3);
				object a4;
				checkType(l,4,out a4);
				var ret=string.Format(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(object),typeof(object),typeof(object))){
				string a1;
				checkType(l,1,out a1);
				object a2;
				checkType(l,2,out a2);
				object a3;
				checkType(l,3,out a3);
				object a4;
				checkType(l,4,out a4);
				var ret=string.Format(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==5){
				System.IFormatProvider a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				object a3;
				checkType(l,3,out a3);
				object a4;
				checkType(l,4,out a4);
				object a5;
				checkType(l,5,out a5);
				var ret=string.Format(a1,a2,a3,a4,a5);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc>=1&&matchType(l,1,1,typeof(string))){
				string a1;
				checkType(l,1,out a1);
				object[] a2;
				checkParams(l,2,out a2);
				var ret=string.Format(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc>=2&&matchType(l,2,1,typeof(System.IFormatProvider),typeof(string))){
				System.IFormatProvider a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				object[] a3;
				checkParams(l,3,out a3);
				var ret=string.Format(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc>=2&&matchType(l,2,1,typeof(System.IFormatProvider),typeof(System.Text.CompositeFormat))){
				System.IFormatProvider a1;
				checkType(l,1,out a1);
				System.Text.CompositeFormat a2;
				checkType(l,2,out a2);
				object[] a3;
				checkParams(l,3,out a3);
				var ret=string.Format(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Format to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Insert(IntPtr l) {
		try {
			string self=(string)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			var ret=self.Insert(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Join_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				string a1;
				checkType(l,1,out a1);
				System.Collections.Generic.IEnumerable<string> a2;
				checkType(l,2,out a2);
				var ret=string.Join(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(char),typeof(string[]),typeof(int),typeof(int))){
				char a1;
				checkType(l,1,out a1);
				string[] a2;
				checkArray(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
				var ret=string.Join(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string[]),typeof(int),typeof(int))){
				string a1;
				checkType(l,1,out a1);
				string[] a2;
				checkArray(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
				var ret=string.Join(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc>=1&&matchType(l,1,1,typeof(char))){
				char a1;
				checkType(l,1,out a1);
				string[] a2;
				checkParams(l,2,out a2);
				var ret=string.Join(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc>=1&&matchType(l,1,1,typeof(string))){
				string a1;
				checkType(l,1,out a1);
				string[] a2;
				checkParams(l,2,out a2);
				var ret=string.Join(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Join to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PadLeft(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				string self=(string)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				var ret=self.PadLeft(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string self=(string)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				char a2;
				checkType(l,3,out a2);
				var ret=self.PadLeft(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function PadLeft to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PadRight(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				string self=(string)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				var ret=self.PadRight(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string self=(string)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				char a2;
				checkType(l,3,out a2);
				var ret=self.PadRight(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function PadRight to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Remove(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				string self=(string)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				var ret=self.Remove(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string self=(string)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.Remove(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Remove to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Replace(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(char),typeof(char))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				char a2;
				checkType(l,3,out a2);
				var ret=self.Replace(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(string))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				string a2;
				checkType(l,3,out a2);
				var ret=self.Replace(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==4){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				string a2;
				checkType(l,3,out a2);
				System.StringComparison a3;
				checkEnum(l,4,out a3);
				var ret=self.Replace(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==5){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				string a2;
				checkType(l,3,out a2);
				bool a3;
				checkType(l,4,out a3);
				System.Globalization.CultureInfo a4;
				checkType(l,5,out a4);
				var ret=self.Replace(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Replace to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ReplaceLineEndings(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.ReplaceLineEndings();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				var ret=self.ReplaceLineEndings(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function ReplaceLineEndings to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Split(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(char),typeof(System.StringSplitOptions))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				System.StringSplitOptions a2;
				checkEnum(l,3,out a2);
				var ret=self.Split(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char[]),typeof(int))){
				string self=(string)checkSelf(l);
				char[] a1;
				checkArray(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.Split(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char[]),typeof(System.StringSplitOptions))){
				string self=(string)checkSelf(l);
				char[] a1;
				checkArray(l,2,out a1);
				System.StringSplitOptions a2;
				checkEnum(l,3,out a2);
				var ret=self.Split(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(System.StringSplitOptions))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				System.StringSplitOptions a2;
				checkEnum(l,3,out a2);
				var ret=self.Split(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string[]),typeof(System.StringSplitOptions))){
				string self=(string)checkSelf(l);
				string[] a1;
				checkArray(l,2,out a1);
				System.StringSplitOptions a2;
				checkEnum(l,3,out a2);
				var ret=self.Split(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char),typeof(int),typeof(System.StringSplitOptions))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				System.StringSplitOptions a3;
				checkEnum(l,4,out a3);
				var ret=self.Split(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char[]),typeof(int),typeof(System.StringSplitOptions))){
				string self=(string)checkSelf(l);
				char[] a1;
				checkArray(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				System.StringSplitOptions a3;
				checkEnum(l,4,out a3);
				var ret=self.Split(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(int),typeof(System.StringSplitOptions))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				System.StringSplitOptions a3;
				checkEnum(l,4,out a3);
				var ret=self.Split(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string[]),typeof(int),typeof(System.StringSplitOptions))){
				string self=(string)checkSelf(l);
				string[] a1;
				checkArray(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				System.StringSplitOptions a3;
				checkEnum(l,4,out a3);
				var ret=self.Split(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc>=1){
				string self=(string)checkSelf(l);
				char[] a1;
				checkParams(l,2,out a1);
				var ret=self.Split(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Split to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Substring(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				string self=(string)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				var ret=self.Substring(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string self=(string)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.Substring(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Substring to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ToLower(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.ToLower();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				string self=(string)checkSelf(l);
				System.Globalization.CultureInfo a1;
				checkType(l,2,out a1);
				var ret=self.ToLower(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function ToLower to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ToLowerInvariant(IntPtr l) {
		try {
			string self=(string)checkSelf(l);
			var ret=self.ToLowerInvariant();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ToUpper(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.ToUpper();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				string self=(string)checkSelf(l);
				System.Globalization.CultureInfo a1;
				checkType(l,2,out a1);
				var ret=self.ToUpper(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function ToUpper to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ToUpperInvariant(IntPtr l) {
		try {
			string self=(string)checkSelf(l);
			var ret=self.ToUpperInvariant();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Trim(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.Trim();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				var ret=self.Trim(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc>=1){
				string self=(string)checkSelf(l);
				char[] a1;
				checkParams(l,2,out a1);
				var ret=self.Trim(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Trim to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TrimStart(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.TrimStart();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				var ret=self.TrimStart(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc>=1){
				string self=(string)checkSelf(l);
				char[] a1;
				checkParams(l,2,out a1);
				var ret=self.TrimStart(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function TrimStart to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TrimEnd(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				string self=(string)checkSelf(l);
				var ret=self.TrimEnd();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				var ret=self.TrimEnd(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc>=1){
				string self=(string)checkSelf(l);
				char[] a1;
				checkParams(l,2,out a1);
				var ret=self.TrimEnd(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function TrimEnd to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Contains(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(string))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				var ret=self.Contains(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				var ret=self.Contains(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(System.StringComparison))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				System.StringComparison a2;
				checkEnum(l,3,out a2);
				var ret=self.Contains(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char),typeof(System.StringComparison))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				System.StringComparison a2;
				checkEnum(l,3,out a2);
				var ret=self.Contains(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Contains to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IndexOf(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(char))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				var ret=self.IndexOf(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				var ret=self.IndexOf(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char),typeof(int))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.IndexOf(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char),typeof(System.StringComparison))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				System.StringComparison a2;
				checkEnum(l,3,out a2);
				var ret=self.IndexOf(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(int))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.IndexOf(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(System.StringComparison))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				System.StringComparison a2;
				checkEnum(l,3,out a2);
				var ret=self.IndexOf(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char),typeof(int),typeof(int))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				var ret=self.IndexOf(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(int),typeof(int))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				var ret=self.IndexOf(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(int),typeof(System.StringComparison))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				System.StringComparison a3;
				checkEnum(l,4,out a3);
				var ret=self.IndexOf(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==5){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				System.StringComparison a4;
				checkEnum(l,5,out a4);
				var ret=self.IndexOf(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function IndexOf to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IndexOfAny(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				string self=(string)checkSelf(l);
				char[] a1;
				checkArray(l,2,out a1);
				var ret=self.IndexOfAny(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string self=(string)checkSelf(l);
				char[] a1;
				checkArray(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.IndexOfAny(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==4){
				string self=(string)checkSelf(l);
				char[] a1;
				checkArray(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				var ret=self.IndexOfAny(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function IndexOfAny to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LastIndexOf(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(char))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				var ret=self.LastIndexOf(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				var ret=self.LastIndexOf(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char),typeof(int))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.LastIndexOf(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(int))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.LastIndexOf(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(System.StringComparison))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				System.StringComparison a2;
				checkEnum(l,3,out a2);
				var ret=self.LastIndexOf(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(char),typeof(int),typeof(int))){
				string self=(string)checkSelf(l);
				char a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				var ret=self.LastIndexOf(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(int),typeof(int))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				var ret=self.LastIndexOf(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(int),typeof(System.StringComparison))){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				System.StringComparison a3;
				checkEnum(l,4,out a3);
				var ret=self.LastIndexOf(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==5){
				string self=(string)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				System.StringComparison a4;
				checkEnum(l,5,out a4);
				var ret=self.LastIndexOf(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function LastIndexOf to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LastIndexOfAny(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				string self=(string)checkSelf(l);
				char[] a1;
				checkArray(l,2,out a1);
				var ret=self.LastIndexOfAny(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				string self=(string)checkSelf(l);
				char[] a1;
				checkArray(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.LastIndexOfAny(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==4){
				string self=(string)checkSelf(l);
				char[] a1;
				checkArray(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				var ret=self.LastIndexOfAny(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function LastIndexOfAny to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Empty(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,string.Empty);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getItem(IntPtr l) {
		try {
			string self=(string)checkSelf(l);
			int v;
			checkType(l,2,out v);
			var ret = self[v];
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Length(IntPtr l) {
		try {
			string self=(string)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Length);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// getTypeTable has to run first to open the System.String table that the following addMember
	/// calls fill. createTypeMetatable then finishes the type with the constructor and
	/// typeof(string).
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.String");
		addMember(l,Intern_s);
		addMember(l,IsInterned_s);
		addMember(l,Compare_s);
		addMember(l,CompareOrdinal_s);
		addMember(l,CompareTo);
		addMember(l,EndsWith);
		addMember(l,Equals);
		addMember(l,Equals_s);
		addMember(l,op_Equality);
		addMember(l,op_Inequality);
		addMember(l,GetHashCode);
		addMember(l,StartsWith);
		addMember(l,Clone);
		addMember(l,CopyTo);
		addMember(l,ToCharArray);
		addMember(l,IsNullOrEmpty_s);
		addMember(l,IsNullOrWhiteSpace_s);
		addMember(l,ToString);
		addMember(l,GetEnumerator);
		addMember(l,EnumerateRunes);
		addMember(l,GetTypeCode);
		addMember(l,IsNormalized);
		addMember(l,Normalize);
		addMember(l,Concat_s);
		addMember(l,Format_s);
		addMember(l,Insert);
		addMember(l,Join_s);
		addMember(l,PadLeft);
		addMember(l,PadRight);
		addMember(l,Remove);
		addMember(l,Replace);
		addMember(l,ReplaceLineEndings);
		addMember(l,Split);
		addMember(l,Substring);
		addMember(l,ToLower);
		addMember(l,ToLowerInvariant);
		addMember(l,ToUpper);
		addMember(l,ToUpperInvariant);
		addMember(l,Trim);
		addMember(l,TrimStart);
		addMember(l,TrimEnd);
		addMember(l,Contains);
		addMember(l,IndexOf);
		addMember(l,IndexOfAny);
		addMember(l,LastIndexOf);
		addMember(l,LastIndexOfAny);
		// Properties are registered by explicit name with a getter and no setter. The last flag is
		// false for the static Empty and true for the instance Length.
		addMember(l,"Empty",get_Empty,null,false);
		addMember(l,getItem);
		addMember(l,"Length",get_Length,null,true);
		// Runs last so that it sees every member added above and binds the constructor wrapper for
		// calls that create new strings.
		createTypeMetatable(l,constructor, typeof(string));
	}
}
