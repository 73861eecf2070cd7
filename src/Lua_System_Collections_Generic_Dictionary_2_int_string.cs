/*
 * Wraps Dictionary<int,string> for Lua. reg registers each method wrapper, the read-only
 * properties and the indexer accessors, then hands constructor to createTypeMetatable so Lua can
 * create instances. Instance wrappers recover the dictionary from stack index 1 with checkSelf and
 * read arguments from index 2 onward. A successful call pushes true and then its results.
 * Overloads are chosen by argument count, or in the constructor by matchType tests tried in order,
 * with the first match winning.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_System_Collections_Generic_Dictionary_2_int_string : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			System.Collections.Generic.Dictionary<int,string> o;
			// argc counts the first slot too, so 1 means no constructor arguments and an empty
			// dictionary is built.
			if(argc==1){
				o=new System.Collections.Generic.Dictionary<int,string>();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(int))){
				int a1;
				checkType(l,2,out a1);
				o=new System.Collections.Generic.Dictionary<int,string>(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(System.Collections.Generic.IEqualityComparer<int>))){
				System.Collections.Generic.IEqualityComparer<int> a1;
				checkType(l,2,out a1);
				o=new System.Collections.Generic.Dictionary<int,string>(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(System.Collections.Generic.IDictionary<int,string>))){
				System.Collections.Generic.IDictionary<int,string> a1;
				checkType(l,2,out a1);
				o=new System.Collections.Generic.Dictionary<int,string>(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int,string>>))){
				System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int,string>> a1;
				checkType(l,2,out a1);
				o=new System.Collections.Generic.Dictionary<int,string>(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(int),typeof(System.Collections.Generic.IEqualityComparer<int>))){
				int a1;
				checkType(l,2,out a1);
				System.Collections.Generic.IEqualityComparer<int> a2;
				checkType(l,3,out a2);
				o=new System.Collections.Generic.Dictionary<int,string>(a1,a2);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(System.Collections.Generic.IDictionary<int,string>),typeof(System.Collections.Generic.IEqualityComparer<int>))){
				System.Collections.Generic.IDictionary<int,string> a1;
				checkType(l,2,out a1);
				System.Collections.Generic.IEqualityComparer<int> a2;
				checkType(l,3,out a2);
				o=new System.Collections.Generic.Dictionary<int,string>(a1,a2);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int,string>>),typeof(System.Collections.Generic.IEqualityComparer<int>))){
				System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int,string>> a1;
				checkType(l,2,out a1);
				System.Collections.Generic.IEqualityComparer<int> a2;
				checkType(l,3,out a2);
				o=new System.Collections.Generic.Dictionary<int,string>(a1,a2);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			// No branch matched the count and types, so construction is reported as failed.
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Add(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			// Add throws when the key is already present, and the exception surfaces through
			// error; TryAdd and setItem do not throw in that case.
			self.Add(a1,a2);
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
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ContainsKey(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.ContainsKey(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ContainsValue(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// ContainsValue scans every value, so its cost grows with Count, unlike the hashed
			// ContainsKey lookup.
			var ret=self.ContainsValue(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetEnumerator(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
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
	static public int OnDeserialization(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			object a1;
			checkType(l,2,out a1);
			self.OnDeserialization(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Remove(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Only the one-key form is bound. It pushes true and then whether a key was actually
			// removed; any other count returns false plus a message.
			if(argc==2){
				System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				var ret=self.Remove(a1);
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
	static public int TryGetValue(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			string a2;
			// a2 is filled by TryGetValue itself, so it is not read from Lua. Three values come
			// back: true, the found flag, and the value, which is null when the key is absent.
			var ret=self.TryGetValue(a1,out a2);
			pushValue(l,true);
			pushValue(l,ret);
			pushValue(l,a2);
			return 3;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TryAdd(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			// TryAdd returns false and keeps the existing value when the key is present, e.g.
			// TryAdd(1,"b") on {1="a"} leaves "a".
			var ret=self.TryAdd(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int EnsureCapacity(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			// Returns the capacity after any growth, which is at least a1; a negative a1 throws.
			var ret=self.EnsureCapacity(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TrimExcess(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// argc 1 trims storage to the current Count; argc 2 trims to the given capacity, which
			// throws if it is below Count.
			if(argc==1){
				System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
				self.TrimExcess();
				pushValue(l,true);
				return 1;
			}
			else if(argc==2){
				System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				self.TrimExcess(a1);
				pushValue(l,true);
				return 1;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function TrimExcess to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Comparer(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Comparer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Count(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Count);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Capacity(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Capacity);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Keys(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			pushValue(l,true);
			// Keys and Values are live views of the dictionary, so later Add or Remove calls show
			// through them.
			pushValue(l,self.Keys);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Values(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Values);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getItem(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// Reading a missing key throws KeyNotFoundException, which is reported through error;
			// TryGetValue handles a miss without throwing.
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
	static public int setItem(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int,string> self=(System.Collections.Generic.Dictionary<int,string>)checkSelf(l);
			int v;
			checkType(l,2,out v);
			string c;
			checkType(l,3,out c);
			// The indexer setter adds the key or overwrites an existing value, so unlike Add it
			// never fails on a duplicate key.
			self[v]=c;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.Collections.Generic.Dictionary_2_int_string");
		addMember(l,Add);
		addMember(l,Clear);
		addMember(l,ContainsKey);
		addMember(l,ContainsValue);
		addMember(l,GetEnumerator);
		addMember(l,OnDeserialization);
		addMember(l,Remove);
		addMember(l,TryGetValue);
		addMember(l,TryAdd);
		addMember(l,EnsureCapacity);
		addMember(l,TrimExcess);
		// Read-only properties pass null as the setter, so Lua gets no setter for them.
		addMember(l,"Comparer",get_Comparer,null,true);
		addMember(l,"Count",get_Count,null,true);
		addMember(l,"Capacity",get_Capacity,null,true);
		addMember(l,"Keys",get_Keys,null,true);
		addMember(l,"Values",get_Values,null,true);
		// The key for getItem and setItem is read from index 2, and setItem's value from index 3.
		addMember(l,getItem);
		addMember(l,setItem);
		createTypeMetatable(l,constructor, typeof(System.Collections.Generic.Dictionary<int,string>));
	}
}
