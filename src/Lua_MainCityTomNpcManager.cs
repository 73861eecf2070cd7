/*
 * Exposes the main-city NPC manager to Lua. It covers creating single NPCs, timed sequences, army
 * groups and heroes, destroying them, querying paths, and setting up army animations. Every
 * instance method fetches the manager from slot 1 and reads its arguments from slot 2. Most
 * creation calls take a Lua function as a System.Action, followed by a trailing variable list of
 * strings. Two static members, MinDistance and a read-only Instance, are read without any self
 * object. No constructor is registered, so instances come from the C# side.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_MainCityTomNpcManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateNpcSequence(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			string a4;
			checkType(l,5,out a4);
			int a5;
			checkType(l,6,out a5);
			float a6;
			checkType(l,7,out a6);
			UnityEngine.Vector3 a7;
			checkType(l,8,out a7);
			int a8;
			checkType(l,9,out a8);
			string a9;
			checkType(l,10,out a9);
			System.Action a10;
			LuaDelegation.checkDelegate(l,11,out a10);
			string[] a11;
			// CreateNpcSequence reads ten fixed arguments from slots 2 to 11. checkParams at slot
			// 12 then gathers that slot and every later one into the string array, so the strings
			// must come last in the Lua call. For example, the manager, ten fixed values and then
			// "x" and "y" give a11 two elements.
			checkParams(l,12,out a11);
			// The creation result is pushed after the flag, so Lua receives two values.
			var ret=self.CreateNpcSequence(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateNpcSequence_Dynamic_Pos(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			string a4;
			checkType(l,5,out a4);
			int a5;
			checkType(l,6,out a5);
			float a6;
			checkType(l,7,out a6);
			UnityEngine.Vector3 a7;
			checkType(l,8,out a7);
			UnityEngine.Vector3 a8;
			// The Dynamic_Pos variant adds a second Vector3 at slot 9. Every later argument moves
			// one slot to the right compared with CreateNpcSequence: the int goes to 10, the
			// string to 11, the callback to 12, and the strings start at 13.
			checkType(l,9,out a8);
			int a9;
			checkType(l,10,out a9);
			string a10;
			checkType(l,11,out a10);
			System.Action a11;
			LuaDelegation.checkDelegate(l,12,out a11);
			string[] a12;
			checkParams(l,13,out a12);
			var ret=self.CreateNpcSequence_Dynamic_Pos(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11,a12);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int StopCreateSequence(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// One string names the sequence to stop. The wrapper passes it through unchanged and
			// returns only the flag.
			self.StopCreateSequence(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DestoryOneNpc(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			MainCityTomNpc a1;
			// The NPC to remove must arrive as a MainCityTomNpc object. A value of any other type
			// fails checkType and is reported through error instead of reaching DestoryOneNpc.
			checkType(l,2,out a1);
			self.DestoryOneNpc(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DestroyOneHero(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			MainCityTomHero a1;
			// DestroyOneHero takes a MainCityTomHero in the same way. The hero and NPC removal
			// calls are separate and cannot be swapped.
			checkType(l,2,out a1);
			self.DestroyOneHero(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DestoryAllHeroes(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			// The destroy-all calls read nothing beyond the manager in slot 1. Each one pushes
			// only the flag.
			self.DestoryAllHeroes();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DestoryAllNpcs(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			self.DestoryAllNpcs();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DestroyArmyNpces(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			self.DestroyArmyNpces();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateNpc(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			float a4;
			checkType(l,5,out a4);
			UnityEngine.Vector3 a5;
			checkType(l,6,out a5);
			int a6;
			checkType(l,7,out a6);
			string a7;
			checkType(l,8,out a7);
			System.Action a8;
			LuaDelegation.checkDelegate(l,9,out a8);
			string[] a9;
			// CreateNpc starts with a float and a string, not the int and Vector2 used by the
			// sequence creators. Its callback sits at slot 9 and its strings start at slot 10.
			checkParams(l,10,out a9);
			var ret=self.CreateNpc(a1,a2,a3,a4,a5,a6,a7,a8,a9);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateHero(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			WAnimationRoleHero a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			UnityEngine.Vector3 a4;
			checkType(l,5,out a4);
			UnityEngine.Vector3 a5;
			checkType(l,6,out a5);
			// CreateHero takes no callback and no string list. It reads a WAnimationRoleHero, a
			// string, a float and two Vector3 values from slots 2 through 6, and pushes the
			// created result.
			var ret=self.CreateHero(a1,a2,a3,a4,a5);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateNpc_Dynamic_Pos(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			float a4;
			checkType(l,5,out a4);
			UnityEngine.Vector3 a5;
			checkType(l,6,out a5);
			UnityEngine.Vector3 a6;
			// As with the sequence variant, the extra Vector3 at slot 7 shifts the int to 8, the
			// string to 9, the callback to 10 and the strings to 11.
			checkType(l,7,out a6);
			int a7;
			checkType(l,8,out a7);
			string a8;
			checkType(l,9,out a8);
			System.Action a9;
			LuaDelegation.checkDelegate(l,10,out a9);
			string[] a10;
			checkParams(l,11,out a10);
			var ret=self.CreateNpc_Dynamic_Pos(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateNpc_NoPath(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			// CreateNpc_NoPath puts a Vector3 at slot 3 where CreateNpc has a string. The rest of
			// the slot layout is the same as CreateNpc.
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			float a4;
			checkType(l,5,out a4);
			UnityEngine.Vector3 a5;
			checkType(l,6,out a5);
			int a6;
			checkType(l,7,out a6);
			string a7;
			checkType(l,8,out a7);
			System.Action a8;
			LuaDelegation.checkDelegate(l,9,out a8);
			string[] a9;
			checkParams(l,10,out a9);
			var ret=self.CreateNpc_NoPath(a1,a2,a3,a4,a5,a6,a7,a8,a9);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreatArmyNpces(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			int a4;
			checkType(l,5,out a4);
			float a5;
			checkType(l,6,out a5);
			string a6;
			checkType(l,7,out a6);
			System.Action a7;
			LuaDelegation.checkDelegate(l,8,out a7);
			string[] a8;
			checkParams(l,9,out a8);
			// CreatArmyNpces hands nothing back beyond the flag, unlike the single-NPC creators,
			// which push a result. Its callback is at slot 8 and its strings start at slot 9.
			self.CreatArmyNpces(a1,a2,a3,a4,a5,a6,a7,a8);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetPathCount(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			// GetPathCount takes no arguments and pushes its result after the flag. GetPathID
			// reads an int and GetPathBehave reads a string, and both answer in the same two-value
			// form.
			var ret=self.GetPathCount();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetPathID(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetPathID(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetPathBehave(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetPathBehave(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetCurrentArmyPosition(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			// GetCurrentArmyPosition takes two ints at slots 2 and 3. GetCurrentArmySoldierCount,
			// below, takes one int.
			var ret=self.GetCurrentArmyPosition(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetCurrentArmySoldierCount(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetCurrentArmySoldierCount(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddArmyAnimInfo(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,4,out a3);
			int a4;
			checkType(l,5,out a4);
			int a5;
			checkType(l,6,out a5);
			// AddArmyAnimInfo reads a string, an int, a Vector3 and two ints from slots 2 through
			// 6. It returns only the flag.
			self.AddArmyAnimInfo(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayArmyNpcAnims(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			UnityEngine.Vector2 a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			float a4;
			checkType(l,5,out a4);
			UnityEngine.Vector3 a5;
			checkType(l,6,out a5);
			int a6;
			checkType(l,7,out a6);
			string a7;
			checkType(l,8,out a7);
			System.Action a8;
			LuaDelegation.checkDelegate(l,9,out a8);
			string[] a9;
			checkParams(l,10,out a9);
			// PlayArmyNpcAnims begins with a Vector2 at slot 2. Its callback is at slot 9 and its
			// variable strings start at slot 10, and it pushes no result beyond the flag.
			self.PlayArmyNpcAnims(a1,a2,a3,a4,a5,a6,a7,a8,a9);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ResetAllPaths(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			self.ResetAllPaths();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_DynamicTomRenderer(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.DynamicTomRenderer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_DynamicTomRenderer(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			DynamicTomRenderer v;
			checkType(l,2,out v);
			self.DynamicTomRenderer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ArmyManager(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ArmyManager);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ArmyManager(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			MainCityArmyManager v;
			checkType(l,2,out v);
			self.ArmyManager=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Paths(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Paths);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_Paths(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			System.Collections.Generic.List<MainCityPath> v;
			checkType(l,2,out v);
			// The List<MainCityPath> read from slot 2 replaces Paths as a whole. The wrapper does
			// not edit individual elements.
			self.Paths=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsGeneratedNpces(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsGeneratedNpces);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsGeneratedNpces(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// IsGeneratedNpces can be written from Lua as well as read. The only check the wrapper
			// makes is the bool conversion.
			self.IsGeneratedNpces=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_HeroRoot(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.HeroRoot);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_HeroRoot(IntPtr l) {
		try {
			MainCityTomNpcManager self=(MainCityTomNpcManager)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.HeroRoot=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_MinDistance(IntPtr l) {
		try {
			// This getter reads the static field directly and never calls checkSelf, so no manager
			// instance is needed on the stack.
			pushValue(l,true);
			pushValue(l,MainCityTomNpcManager.MinDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_MinDistance(IntPtr l) {
		try {
			float v;
			checkType(l,2,out v);
			// MinDistance is static, so a value set here is shared by the type as a whole, not
			// held per manager.
			MainCityTomNpcManager.MinDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			// Instance has only a getter. reg passes null as its setter, so Lua cannot assign it.
			pushValue(l,MainCityTomNpcManager.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MainCityTomNpcManager");
		addMember(l,CreateNpcSequence);
		addMember(l,CreateNpcSequence_Dynamic_Pos);
		addMember(l,StopCreateSequence);
		addMember(l,DestoryOneNpc);
		addMember(l,DestroyOneHero);
		addMember(l,DestoryAllHeroes);
		addMember(l,DestoryAllNpcs);
		addMember(l,DestroyArmyNpces);
		addMember(l,CreateNpc);
		addMember(l,CreateHero);
		addMember(l,CreateNpc_Dynamic_Pos);
		addMember(l,CreateNpc_NoPath);
		addMember(l,CreatArmyNpces);
		addMember(l,GetPathCount);
		addMember(l,GetPathID);
		addMember(l,GetPathBehave);
		addMember(l,GetCurrentArmyPosition);
		addMember(l,GetCurrentArmySoldierCount);
		addMember(l,AddArmyAnimInfo);
		addMember(l,PlayArmyNpcAnims);
		addMember(l,ResetAllPaths);
		addMember(l,"DynamicTomRenderer",get_DynamicTomRenderer,set_DynamicTomRenderer,true);
		addMember(l,"ArmyManager",get_ArmyManager,set_ArmyManager,true);
		addMember(l,"Paths",get_Paths,set_Paths,true);
		addMember(l,"IsGeneratedNpces",get_IsGeneratedNpces,set_IsGeneratedNpces,true);
		addMember(l,"HeroRoot",get_HeroRoot,set_HeroRoot,true);
		// The final false registers MinDistance and Instance as static members. This matches their
		// getters and setter, which never fetch self.
		addMember(l,"MinDistance",get_MinDistance,set_MinDistance,false);
		addMember(l,"Instance",get_Instance,null,false);
		// Null means Lua cannot construct a manager. MonoBehaviour is named as the base type.
		createTypeMetatable(l,null, typeof(MainCityTomNpcManager),typeof(UnityEngine.MonoBehaviour));
	}
}
