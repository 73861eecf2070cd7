/*
 * Exposes the TileScrollTable component to Lua through SLua by wrapping its methods and fields as
 * static callbacks that read and write the Lua stack. Each wrapper takes the component from stack
 * slot 1, reads any further arguments from slot 2 onward, and calls or assigns on the component.
 * On success, it pushes true as the first return value. Getters then push the field value as a
 * second result. Any exception is turned into a Lua error by error instead of passing back through
 * the native boundary. reg must run against a Lua state before any of these names can be used from
 * scripts.
 */
using UnityEngine;
using Hugula.UGUIExtend;
using LuaInterface;
using SLua;

public class Lua_TileScrollTable : LuaObject
{
		/// <summary>
		/// Arguments are read by position: the tile item from slot 2, the detail item from slot 3,
		/// and two integers from slots 4 and 5. Lua callers must pass them in that order after the
		/// table object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int RefreshItem(System.IntPtr l)
		{
				// The try covers the self lookup and every checkType call as well as the call
				// itself. A wrong argument type from Lua therefore ends up in error too.
				try {
						// checkSelf reads slot 1, which holds the receiver when Lua uses colon
						// syntax, and casts it to TileScrollTable.
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						TileScrollItem a1;
						checkType(l,2,out a1);
						ScrollRectItem a2;
						checkType(l,3,out a2);
						System.Int32 a3;
						checkType(l,4,out a3);
						System.Int32 a4;
						checkType(l,5,out a4);
						self.RefreshItem(a1,a2,a3,a4);
						// The returned count of 1 tells Lua how many values were pushed, so the
						// caller sees just the true flag.
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		/// <summary>
		/// Forwards a single tile item from slot 2 to TitleClick.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int TitleClick(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						TileScrollItem a1;
						checkType(l,2,out a1);
						self.TitleClick(a1);
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		/// <summary>
		/// Takes no arguments beyond the receiver.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int Reset(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						self.Reset();
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int RepositionNow(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						self.RepositionNow();
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		/// <summary>
		/// Makes the component's OnDestroy callable from Lua, so scripts can run the same teardown
		/// that Unity runs.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int OnDestroy(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						self.OnDestroy();
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		/// <summary>
		/// Getters return 2: the true flag followed by the field value, so a Lua caller gets the
		/// value as the second result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int get_tilePrefab(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						pushValue(l,true);
						pushValue(l,self.tilePrefab);
						return 2;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int set_tilePrefab(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						TileScrollItem v;
						// Setters read the new value from slot 2, because slot 1 holds the
						// component.
						checkType(l,2,out v);
						self.tilePrefab=v;
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int get_detailPrefab(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						pushValue(l,true);
						pushValue(l,self.detailPrefab);
						return 2;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int set_detailPrefab(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						ScrollRectItem v;
						checkType(l,2,out v);
						self.detailPrefab=v;
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int get_canMutliOn(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						pushValue(l,true);
						pushValue(l,self.canMutliOn);
						return 2;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int set_canMutliOn(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						System.Boolean v;
						checkType(l,2,out v);
						self.canMutliOn=v;
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int get_updateItem(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						pushValue(l,true);
						pushValue(l,self.updateItem);
						return 2;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int set_updateItem(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						LuaFunction v;
						checkType(l,2,out v);
						self.updateItem=v;
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int get_titleState(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						pushValue(l,true);
						pushValue(l,self.titleState);
						return 2;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int set_titleState(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						LuaFunction v;
						checkType(l,2,out v);
						self.titleState=v;
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int get_titleInit(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						pushValue(l,true);
						pushValue(l,self.titleInit);
						return 2;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int set_titleInit(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						LuaFunction v;
						checkType(l,2,out v);
						self.titleInit=v;
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int get_data(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						pushValue(l,true);
						pushValue(l,self.data);
						return 2;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static public int set_data(System.IntPtr l)
		{
				try {
						TileScrollTable self=(TileScrollTable)checkSelf(l);
						LuaTable v;
						checkType(l,2,out v);
						self.data=v;
						pushValue(l,true);
						return 1;
				} catch(System.Exception e) {
						return error(l,e);
				}
		}
		/// <summary>
		/// Builds the Lua-side type table for TileScrollTable and fills it with every wrapper
		/// above.
		/// </summary>
		static public void reg(System.IntPtr l)
		{
				getTypeTable(l,"TileScrollTable");
				// Plain methods are registered by delegate, so each one keeps its C# method name
				// in Lua.
				addMember(l,RefreshItem);
				addMember(l,TitleClick);
				addMember(l,Reset);
				addMember(l,RepositionNow);
				addMember(l,OnDestroy);
				// Each field is registered as a named getter and setter pair, so reads and writes
				// on the field in Lua go through the wrappers above.
				addMember(l,"tilePrefab",get_tilePrefab,set_tilePrefab,true);
				addMember(l,"detailPrefab",get_detailPrefab,set_detailPrefab,true);
				addMember(l,"canMutliOn",get_canMutliOn,set_canMutliOn,true);
				addMember(l,"updateItem",get_updateItem,set_updateItem,true);
				addMember(l,"titleState",get_titleState,set_titleState,true);
				addMember(l,"titleInit",get_titleInit,set_titleInit,true);
				addMember(l,"data",get_data,set_data,true);
				// Closes the type table and names MonoBehaviour as the parent type of this
				// binding.
				createTypeMetatable(l,null, typeof(TileScrollTable),typeof(UnityEngine.MonoBehaviour));
		}
}
