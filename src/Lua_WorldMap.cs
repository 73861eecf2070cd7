/*
 * Exposes the WorldMap MonoBehaviour to Lua through SLua. Each static function here is a
 * Lua-callable C function: it reads its arguments from the Lua stack, forwards them to WorldMap,
 * and pushes the outcome back. Each wrapper pushes true first as a success flag, then any result,
 * and returns how many values it pushed; any exception goes through error instead. Instance
 * wrappers get their target with checkSelf from stack slot 1, so their arguments begin at slot 2,
 * while the _s wrappers and static field accessors read from slot 1 or 2 without a self. reg has
 * to be run against a live Lua state to build the WorldMap type table from these wrappers.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
/// <summary>
/// Holds only static wrappers and keeps no state of its own, so every value read or written through
/// it lives on WorldMap or on one WorldMap object.
/// </summary>
public class Lua_WorldMap : LuaObject {

	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be passed to native Lua as a
	/// callback under ahead-of-time compilation, where plain delegates to managed code cannot be
	/// marshalled.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnLoadedOne(System.IntPtr l) {
		try {
			// checkSelf reads stack slot 1, the object Lua used with colon syntax; a missing or
			// wrongly typed self throws and ends up in the catch below.
			WorldMap self=(WorldMap)checkSelf(l);
			self.OnLoadedOne();
			// Only the success flag is pushed, so the count is 1 and Lua gets no value back from
			// OnLoadedOne.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			 // Catching here turns any exception, from argument checks or from WorldMap itself,
			 // into a Lua error result rather than letting it unwind through native Lua code.
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GoTo(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			System.Single a1;
			// Arguments are read in call order: for map:GoTo(a, b, t) the two numbers come from
			// slots 2 and 3 and the Transform from slot 4, each converted or rejected by
			// checkType.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			UnityEngine.Transform a3;
			checkType<UnityEngine.Transform>(l,4,out a3);
			// The call runs only after all three checks succeed, so a bad argument in slot 4 stops
			// it before GoTo is reached.
			self.GoTo(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearCache(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			self.ClearCache();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetStaticData(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			System.Int32 a1;
			// Slot 2 has to hold a value that converts to Int32.
			checkType(l,2,out a1);
			var ret=self.GetStaticData(a1);
			// Two values are pushed, the flag and then the result, so the count returned must be
			// 2; returning 1 would leave Lua without the result.
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeightWithRect_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			// Static wrapper: there is no self, so the Vector3 is taken from slot 1, and Lua calls
			// it with a dot as WorldMap.GetHeightWithRect(v, a, b).
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			// Both Single arguments go through unchanged in slots 2 and 3 order.
			var ret=WorldMap.GetHeightWithRect(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetWorldPosition_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			// Like the other _s wrappers, this reads a Vector3 from slot 1 and a number from slot
			// 2 and makes no checkSelf call.
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			var ret=WorldMap.GetWorldPosition(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeightAt2_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			// Same stack layout as GetWorldPosition_s: Vector3 at slot 1, Single at slot 2.
			var ret=WorldMap.GetHeightAt2(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeightAt_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			// Single-argument static query: only slot 1 is read, and any extra Lua arguments are
			// ignored.
			var ret=WorldMap.GetHeightAt(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsBlockAt_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			// Whatever IsBlockAt returns is pushed as the second value after the flag.
			var ret=WorldMap.IsBlockAt(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAreaInfo_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			// The result object is pushed as is, so Lua gets whatever pushValue makes of that
			// return type.
			var ret=WorldMap.GetAreaInfo(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetWaterInfo_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			// Same single-Vector3 pattern as GetAreaInfo_s.
			var ret=WorldMap.GetWaterInfo(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAreaLevel_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			// Reads a Vector3 from slot 1, as the other position queries do.
			var ret=WorldMap.GetAreaLevel(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIsTree_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			// The last position query registered; it follows the same Vector3-in,
			// flag-plus-result-out pattern.
			var ret=WorldMap.GetIsTree(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			 return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mapSize(System.IntPtr l) {
		try {
			// Static field getter: no checkSelf, so it works without a WorldMap object and reads
			// WorldMap.mapSize directly.
			pushValue(l,true);
			pushValue(l,WorldMap.mapSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mapSize(System.IntPtr l) {
		try {
			System.Int32 v;
			// Setters read the new value from slot 2; for static fields this wrapper never reads
			// slot 1.
			checkType(l,2,out v);
			// The assignment writes the static field, so the new value is seen by all C# and Lua
			// code that reads WorldMap.mapSize.
			WorldMap.mapSize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mapTileSize(System.IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,WorldMap.mapTileSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mapTileSize(System.IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			// Same static setter shape as set_mapSize, taking an Int32 from slot 2.
			WorldMap.mapTileSize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mapBorder(System.IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,WorldMap.mapBorder);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mapBorder(System.IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			// A non-number in slot 2 throws in checkType, and the field keeps its old value.
			WorldMap.mapBorder=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnStartLoad(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			// Hands the stored LuaFunction back to Lua.
			pushValue(l,self.OnStartLoad);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnStartLoad(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			LuaFunction v;
			// The value in slot 2 is checked as a LuaFunction and kept on this one WorldMap
			// object, so each object can hold its own callback.
			checkType(l,2,out v);
			self.OnStartLoad=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnLoaded(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OnLoaded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnLoaded(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			LuaFunction v;
			// Replaces this object's OnLoaded callback, in the same way set_OnStartLoad replaces
			// OnStartLoad.
			checkType(l,2,out v);
			self.OnLoaded=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pathKey(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pathKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pathKey(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			System.String[] v;
			// checkArray converts the Lua value in slot 2 into a string array before it is stored
			// on the object.
			checkArray(l,2,out v);
			self.pathKey=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_instance(System.IntPtr l) {
		try {
			pushValue(l,true);
			// instance is static, so Lua can read it without holding a WorldMap object.
			pushValue(l,WorldMap.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_instance(System.IntPtr l) {
		try {
			WorldMap v;
			checkType<WorldMap>(l,2,out v);
			// Overwrites the static instance reference for all of its readers, C# and Lua.
			WorldMap.instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heightOffset(System.IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,WorldMap.heightOffset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heightOffset(System.IntPtr l) {
		try {
			System.Single v;
			// heightOffset is a Single, so slot 2 has to hold a number.
			checkType(l,2,out v);
			WorldMap.heightOffset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_terrainDownOffset(System.IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,WorldMap.terrainDownOffset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_terrainDownOffset(System.IntPtr l) {
		try {
			System.Single v;
			checkType(l,2,out v);
			// Same static Single setter pattern as set_heightOffset.
			WorldMap.terrainDownOffset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mainCamTrans(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mainCamTrans);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mainCamTrans(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			UnityEngine.Transform v;
			// The generic checkType form is used for Unity object types such as Transform,
			// Material and Camera.
			checkType<UnityEngine.Transform>(l,2,out v);
			self.mainCamTrans=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_replaceMat(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.replaceMat);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_replaceMat(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			UnityEngine.Material v;
			// Replaces this object's replaceMat reference with the Material in slot 2.
			checkType<UnityEngine.Material>(l,2,out v);
			self.replaceMat=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_treeMat(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.treeMat);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_treeMat(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			UnityEngine.Material v;
			// Same Material setter shape as set_replaceMat, but it writes treeMat.
			checkType<UnityEngine.Material>(l,2,out v);
			self.treeMat=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rCamera(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.rCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rCamera(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			UnityEngine.Camera v;
			// Stores the Camera from slot 2 on this object.
			checkType<UnityEngine.Camera>(l,2,out v);
			self.rCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sprites(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			// The list is pushed as one value, and pushValue decides how Lua sees a List of
			// TerrainSprite.
			pushValue(l,self.sprites);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sprites(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			System.Collections.Generic.List<TerrainSprite> v;
			// The List of TerrainSprite is read with the non-generic checkType overload, unlike
			// the Unity object setters.
			checkType(l,2,out v);
			self.sprites=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_weatherManager(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.weatherManager);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_weatherManager(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			WeatherManager v;
			// Stores the WeatherManager from slot 2 on this object.
			checkType<WeatherManager>(l,2,out v);
			self.weatherManager=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_selectManager(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.selectManager);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_selectManager(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			SelectManager v;
			// Stores the SelectManager from slot 2 on this object.
			checkType<SelectManager>(l,2,out v);
			self.selectManager=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mapStaticData(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mapStaticData);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mapStaticData(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			WorldMapStaticObj v;
			// Stores the WorldMapStaticObj from slot 2 on this object.
			checkType<WorldMapStaticObj>(l,2,out v);
			self.mapStaticData=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_dynamicTomRender(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dynamicTomRender);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_dynamicTomRender(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			DynamicTomRenderer v;
			// Stores the DynamicTomRenderer from slot 2 on this object.
			checkType<DynamicTomRenderer>(l,2,out v);
			self.dynamicTomRender=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bround(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bround);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bround(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			UnityEngine.GameObject[] v;
			// checkArray turns slot 2 into a GameObject array, as set_pathKey does for strings.
			checkArray(l,2,out v);
			self.bround=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_broundSize(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.broundSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_broundSize(System.IntPtr l) {
		try {
			WorldMap self=(WorldMap)checkSelf(l);
			UnityEngine.Vector4 v;
			// A Vector4 is read from slot 2 with the same checkType call used for Vector3
			// arguments.
			checkType(l,2,out v);
			self.broundSize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mapGridSize(System.IntPtr l) {
		try {
			pushValue(l,true);
			// mapGridSize has only this getter; no setter wrapper exists for it.
			pushValue(l,WorldMap.mapGridSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Fills the WorldMap type table in the given Lua state; the type cannot be reached from Lua
	/// until this has run.
	/// </summary>
	static public void reg(IntPtr l) {
		// getTypeTable opens the WorldMap table that the addMember calls below fill, and
		// createTypeMetatable at the end finishes it, so every registration must stay between
		// these two calls.
		getTypeTable(l,"WorldMap");
		// Methods are added without an explicit name, so the wrapper's method name is what Lua
		// sees, and renaming a wrapper changes the Lua API.
		addMember(l,OnLoadedOne);
		addMember(l,GoTo);
		addMember(l,ClearCache);
		addMember(l,GetStaticData);
		addMember(l,GetHeightWithRect_s);
		addMember(l,GetWorldPosition_s);
		addMember(l,GetHeightAt2_s);
		addMember(l,GetHeightAt_s);
		addMember(l,IsBlockAt_s);
		addMember(l,GetAreaInfo_s);
		addMember(l,GetWaterInfo_s);
		addMember(l,GetAreaLevel_s);
		addMember(l,GetIsTree_s);
		// Properties are named explicitly. The last argument is false for static fields and true
		// for per-object fields, which matches whether the paired wrappers call checkSelf.
		addMember(l,"mapSize",get_mapSize,set_mapSize,false);
		addMember(l,"mapTileSize",get_mapTileSize,set_mapTileSize,false);
		addMember(l,"mapBorder",get_mapBorder,set_mapBorder,false);
		// OnStartLoad is per object, so its getter and setter both need a WorldMap self in slot 1.
		addMember(l,"OnStartLoad",get_OnStartLoad,set_OnStartLoad,true);
		addMember(l,"OnLoaded",get_OnLoaded,set_OnLoaded,true);
		addMember(l,"pathKey",get_pathKey,set_pathKey,true);
		addMember(l,"instance",get_instance,set_instance,false);
		addMember(l,"heightOffset",get_heightOffset,set_heightOffset,false);
		addMember(l,"terrainDownOffset",get_terrainDownOffset,set_terrainDownOffset,false);
		addMember(l,"mainCamTrans",get_mainCamTrans,set_mainCamTrans,true);
		addMember(l,"replaceMat",get_replaceMat,set_replaceMat,true);
		addMember(l,"treeMat",get_treeMat,set_treeMat,true);
		addMember(l,"rCamera",get_rCamera,set_rCamera,true);
		addMember(l,"sprites",get_sprites,set_sprites,true);
		addMember(l,"weatherManager",get_weatherManager,set_weatherManager,true);
		addMember(l,"selectManager",get_selectManager,set_selectManager,true);
		addMember(l,"mapStaticData",get_mapStaticData,set_mapStaticData,true);
		addMember(l,"dynamicTomRender",get_dynamicTomRender,set_dynamicTomRender,true);
		addMember(l,"bround",get_bround,set_bround,true);
		addMember(l,"broundSize",get_broundSize,set_broundSize,true);
		// Passing null as the setter makes mapGridSize read-only from Lua.
		addMember(l,"mapGridSize",get_mapGridSize,null,false);
		// Ties the table to WorldMap's C# type with MonoBehaviour as its parent, so members not
		// registered here are looked up through the MonoBehaviour binding.
		createTypeMetatable(l,null, typeof(WorldMap),typeof(UnityEngine.MonoBehaviour));
	}
}
