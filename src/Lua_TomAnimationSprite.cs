/*
 * Exposes TomAnimationSprite to Lua through SLua wrappers. Each wrapper takes the instance from
 * stack slot 1 with checkSelf and reads arguments from slot 2 onward. It then calls the matching
 * method or touches the matching field, and pushes true followed by any result, so the returned
 * count tells Lua how many values to take. Exceptions thrown inside a wrapper are caught and
 * turned into a Lua error through error(l,e). reg gathers the wrappers into the TomAnimationSprite
 * type table and builds its metatable with TomSprite named as the parent type.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TomAnimationSprite : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			TomAnimationSprite o;
			if(argc==2){
				UnityEngine.Color a1;
				checkType(l,2,out a1);
				o=new TomAnimationSprite(a1);
				// The success flag is pushed before the new object, and the return value 2 must
				// match these two pushes or Lua would read the wrong number of results.
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			// A value at slot 2 that cannot be converted to Color, or an exception from the
			// TomAnimationSprite constructor, ends up here and is reported to Lua as an error.
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Refresh(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			self.Refresh();
			// Methods with no return value push only the success flag, so the count returned is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			string[] a1;
			// checkParams gathers every value from slot 2 up to the top of the stack into the
			// string array, so Lua passes the names as separate arguments, as in Play("a","b");
			// set_actions instead uses checkArray and expects a single table.
			checkParams(l,2,out a1);
			self.Play(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			self.Stop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RandomFrame(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			self.RandomFrame();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OnUpdate(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			self.OnUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetRestTime(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			// The result of GetRestTime is pushed after the flag, giving Lua two values; the
			// pushValue overload used depends on the type GetRestTime returns.
			var ret=self.GetRestTime();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RenderCameraChanged(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			self.RenderCameraChanged();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_forceDirection(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			pushValue(l,true);
			// Property getters follow the same two-value pattern as methods that return something:
			// first the flag, then the field's current value.
			pushValue(l,self.forceDirection);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_forceDirection(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			int v;
			// Slot 1 holds the instance and slot 2 holds the value being assigned; a value that
			// checkType cannot read as int throws and is caught below.
			checkType(l,2,out v);
			self.forceDirection=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_degreeOffset(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.degreeOffset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_degreeOffset(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.degreeOffset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_actions(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.actions);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_actions(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			string[] v;
			// checkArray expects one Lua table at slot 2 and converts its elements into the string
			// array assigned to actions.
			checkArray(l,2,out v);
			self.actions=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isLoop(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isLoop);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isLoop(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isLoop=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_frame(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.frame);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_frame(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			float v;
			// frame is read as a float, while fps and length are read as int, so each of these
			// three setters converts its Lua number to a different C# type.
			checkType(l,2,out v);
			self.frame=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_fps(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fps);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_fps(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.fps=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_length(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.length);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_length(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.length=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_dir(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dir);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_dir(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			UnityEngine.Vector2 v;
			// dir takes a Vector2 and dir3 takes a Vector3; each setter assigns only its own
			// field, and this wrapper does nothing to keep the two in step.
			checkType(l,2,out v);
			self.dir=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_dir3(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dir3);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_dir3(IntPtr l) {
		try {
			TomAnimationSprite self=(TomAnimationSprite)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.dir3=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Follows the SLua registration order: getTypeTable opens the type table, the addMember calls
	/// fill it, and createTypeMetatable closes the registration.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"TomAnimationSprite");
		addMember(l,Refresh);
		addMember(l,Play);
		addMember(l,Stop);
		addMember(l,RandomFrame);
		addMember(l,OnUpdate);
		addMember(l,GetRestTime);
		addMember(l,RenderCameraChanged);
		// The trailing true marks each accessor pair as an instance member, which matches getters
		// and setters that resolve the instance with checkSelf.
		addMember(l,"forceDirection",get_forceDirection,set_forceDirection,true);
		addMember(l,"degreeOffset",get_degreeOffset,set_degreeOffset,true);
		addMember(l,"actions",get_actions,set_actions,true);
		addMember(l,"isLoop",get_isLoop,set_isLoop,true);
		addMember(l,"frame",get_frame,set_frame,true);
		addMember(l,"fps",get_fps,set_fps,true);
		addMember(l,"length",get_length,set_length,true);
		addMember(l,"dir",get_dir,set_dir,true);
		addMember(l,"dir3",get_dir3,set_dir3,true);
		// Passes constructor so Lua can create instances from a Color, and typeof(TomSprite) as
		// the parent type, which links the members registered in Lua_TomSprite into this type's
		// lookup.
		createTypeMetatable(l,constructor, typeof(TomAnimationSprite),typeof(TomSprite));
	}
}
