/*
 * Exposes a DragCamera component to Lua scripts through SLua: each static function reads the
 * component and its arguments off the Lua stack, forwards the call or field access, and pushes the
 * results back. The component is always read from stack slot 1, and arguments follow from slot 2
 * in call order. On success each function pushes true before any result and returns how many
 * values it pushed, so a call with no result yields 1 and a getter or a call with a result yields
 * 2. An exception is turned into a Lua error by error rather than escaping to native code. reg
 * fills the Lua type table named DragCamera with these functions and must run on a Lua state
 * before scripts can use the type.
 */
using System;
using SLua;

/// <summary>
/// Inherits from LuaObject to reach the stack helpers used throughout (checkSelf, checkType,
/// checkValueType, pushValue, error) and the registration helpers used in reg.
/// </summary>
public class Lua_DragCamera : SLua.LuaObject
{
	
		/// <summary>
		/// The attribute marks the method as a native callback, which ahead-of-time compiled
		/// platforms need before Lua can call it; every Lua-facing function below carries it for
		/// the same reason, and reg does not.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int StopEase(System.IntPtr l)
	{
		try
		{
			// The receiver always comes from slot 1, so a script calls cam:StopEase() with colon
			// syntax or passes the component first; anything that cannot be cast to DragCamera
			// ends up in the catch.
			DragCamera self=(DragCamera)checkSelf(l);
			self.StopEase();
			// Only the success flag is pushed because StopEase returns nothing, and the returned
			// count of 1 must match the number of values pushed.
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			// error turns the exception into a Lua-side failure, and its return value becomes the
			// result count; this keeps the exception from unwinding through the native Lua caller.
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int RayTo(System.IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Vector3 a1;
			// The target vector is read from slot 2, right after the receiver; for cam:RayTo(v),
			// cam is in slot 1 and v in slot 2.
			checkType(l,2,out a1);
			self.RayTo(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int MoveTo(System.IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Vector3 a1;
			// Reads the same single Vector3 argument from slot 2 as RayTo; only the DragCamera
			// method it forwards to differs.
			checkType(l,2,out a1);
			self.MoveTo(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CameraScaleTo(System.IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Single a1;
			// The three floats are read purely by position from slots 2, 3 and 4, so
			// cam:CameraScaleTo(x, y, z) binds x to a1, y to a2 and z to a3; swapping arguments in
			// Lua silently swaps their meaning.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			// The LeanTween descriptor returned by CameraScaleTo is pushed after the success flag,
			// so Lua receives two values and can keep the descriptor to work with the tween.
			LTDescr ret=self.CameraScaleTo(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CameraScollTo(System.IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Vector3 a1;
			// The slots are the same as in CameraScaleTo except that slot 2 holds a Vector3
			// instead of a float; the LTDescr result comes back the same way.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			LTDescr ret=self.CameraScollTo(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int SetSize(System.IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Rect a1;
			// Rect is read with checkValueType rather than checkType; the Rect fields clipRange,
			// farClipRange and nearClipRange are read with the same call.
			checkValueType<UnityEngine.Rect>(l,2,out a1);
			self.SetSize(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int ScaleCameraDistance(System.IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			// The Boolean result of ScaleCameraDistance is pushed as a second value after the
			// flag, so the flag reads true on this path even when the method returns false.
			System.Boolean ret=self.ScaleCameraDistance(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int IsOverCanvas(System.IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Int32 a1;
			// Takes an Int32 from slot 2 and returns IsOverCanvas's Boolean answer as the second
			// value.
			checkType(l,2,out a1);
			System.Boolean ret=self.IsOverCanvas(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearSlider(System.IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			// Takes nothing beyond the receiver and returns only the success flag.
			self.ClearSlider();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int SetSlider(System.IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.UI.Slider a1;
			// The Slider reference read from slot 2 is handed to SetSlider as read.
			checkType(l,2,out a1);
			self.SetSlider(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int MoveToTarget(System.IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Vector3 a1;
			// MoveToTarget takes four arguments, a Vector3 in slot 2 and floats in slots 3, 4 and
			// 5, and gives Lua nothing back but the success flag.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			self.MoveToTarget(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return error(l,e);
		}
	}
		
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_dragCamera(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// Each getter pushes the success flag and then the field value and returns 2; every
			// property getter below follows this pattern.
			pushValue(l,self.dragCamera);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_dragCamera(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Camera v;
			// Each setter reads the new value from slot 2, after the receiver, assigns it and
			// returns only the flag; the property setters below share this pattern.
			checkType(l,2,out v);
			self.dragCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_targetGo(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.targetGo);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_targetGo(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			// Assigns the GameObject reference read from slot 2 straight to the field.
			self.targetGo=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_maxSpeed(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxSpeed);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_maxSpeed(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The float is stored as read; this binding does no clamping or sign check, so any
			// bounds on maxSpeed are up to DragCamera or the script.
			self.maxSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_acceleration(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.acceleration);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_acceleration(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.acceleration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_groudHeight(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// Scripts reach this field under the name groudHeight as registered in reg, so they
			// must use that exact spelling.
			pushValue(l,self.groudHeight);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_groudHeight(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// As with maxSpeed, the height value is stored with no range check here.
			self.groudHeight=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_clipRange(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.clipRange);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_clipRange(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Rect v;
			checkValueType<UnityEngine.Rect>(l,2,out v);
			// The Rect read through checkValueType replaces clipRange as a whole; single fields of
			// the stored value cannot be set through this setter.
			self.clipRange=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_scaleRange(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// scaleRange is a Vector2, so unlike the Rect properties it is read back in the setter
			// with checkType.
			pushValue(l,self.scaleRange);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_scaleRange(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			// The Vector2 is stored as given; this setter does not check that its two components
			// are in any particular order.
			self.scaleRange=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_touchMaxLevel(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// touchMaxLevel is a plain float and is pushed as a Lua number.
			pushValue(l,self.touchMaxLevel);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_touchMaxLevel(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The float is stored as read, with no clamping in this binding.
			self.touchMaxLevel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_locked(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// locked is pushed as a Lua boolean.
			pushValue(l,self.locked);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_locked(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// A Lua boolean from slot 2 is read into the field.
			self.locked=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_scaleEnable(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scaleEnable);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_scaleEnable(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Only assigns the flag; this setter calls no other DragCamera method.
			self.scaleEnable=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_clipRangeFollowScale(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.clipRangeFollowScale);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_clipRangeFollowScale(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Only assigns the flag; the Rect properties are left as they are by this setter.
			self.clipRangeFollowScale=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_farClipRange(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.farClipRange);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_farClipRange(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Rect v;
			checkValueType<UnityEngine.Rect>(l,2,out v);
			// farClipRange is replaced whole with the Rect read from slot 2, in the same way as
			// clipRange and nearClipRange.
			self.farClipRange=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_nearClipRange(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.nearClipRange);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_nearClipRange(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Rect v;
			checkValueType<UnityEngine.Rect>(l,2,out v);
			// nearClipRange is replaced whole with the Rect read from slot 2, in the same way as
			// farClipRange.
			self.nearClipRange=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_dragLayerMask(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// The LayerMask is pushed as its int bitmask, so Lua sees a plain number; a mask
			// holding only layer 8 reads as 1 << 8 = 256.
			pushValue(l,(int)self.dragLayerMask);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_dragLayerMask(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.LayerMask v;
			// The mask is read back with checkValueType, not as the int the getter pushes, so the
			// two directions use different readers.
			checkValueType(l,2,out v);
			self.dragLayerMask=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_floorLayerMask(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// The floor mask is pushed as an int bitmask, like dragLayerMask; layers 0 and 3
			// together read as 1 + 8 = 9.
			pushValue(l,(int)self.floorLayerMask);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_floorLayerMask(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.LayerMask v;
			checkValueType(l,2,out v);
			self.floorLayerMask=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ignoreOverUILayer(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// The ignoreOverUILayer mask is pushed as an int bitmask, like the other two masks.
			pushValue(l,(int)self.ignoreOverUILayer);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_ignoreOverUILayer(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.LayerMask v;
			checkValueType(l,2,out v);
			// Stored whole as a LayerMask, just as dragLayerMask and floorLayerMask are.
			self.ignoreOverUILayer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_onCameraMove(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Action<UnityEngine.Vector2> v;
			// checkDelegate returns an operation code: 0 replaces the handlers with v, 1 adds v, 2
			// removes v. Any other code leaves onCameraMove unchanged but still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onCameraMove=v;
			else if(op==1) self.onCameraMove+=v;
			else if(op==2) self.onCameraMove-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_onCameraScale(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Action<System.Single> v;
			// Uses the same operation codes as set_onCameraMove, for a handler that takes a single
			// float.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onCameraScale=v;
			else if(op==1) self.onCameraScale+=v;
			else if(op==2) self.onCameraScale-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_currentScale(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// currentScale is pushed as a Lua number.
			pushValue(l,self.currentScale);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_currentScale(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// This setter assigns currentScale straight to the field without calling
			// ScaleCameraDistance, CameraScaleTo or any other scaling method above.
			self.currentScale=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_dragDelta(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// dragDelta is pushed as a Vector3 value.
			pushValue(l,self.dragDelta);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_dragDelta(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			// Overwrites dragDelta with the Vector3 read from slot 2.
			self.dragDelta=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_cameraDistanceAtInit(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			pushValue(l,true);
			// cameraDistanceAtInit is pushed as a Lua number.
			pushValue(l,self.cameraDistanceAtInit);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_cameraDistanceAtInit(IntPtr l)
	{
		try
		{
			DragCamera self=(DragCamera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The value is assigned as read; this binding does not recompute anything from it.
			self.cameraDistanceAtInit=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	/// <summary>
	/// Builds the Lua type in a fixed order: getTypeTable opens the table named DragCamera, each
	/// addMember adds to it, and createTypeMetatable finishes it. Adding members after the final
	/// call, or before the first, breaks that order.
	/// </summary>
	static public void reg(IntPtr l)
	{
		getTypeTable(l,"DragCamera");
		// Methods are passed without an explicit name, unlike the properties below, which give
		// theirs as strings.
		addMember(l,StopEase);
		addMember(l,RayTo);
		addMember(l,MoveTo);
		addMember(l,CameraScaleTo);
		addMember(l,CameraScollTo);
		addMember(l,SetSize);
		addMember(l,ScaleCameraDistance);
		addMember(l,IsOverCanvas);
		addMember(l,ClearSlider);
		addMember(l,SetSlider);
		addMember(l,MoveToTarget);
		// Each property pairs a getter and a setter under the string given; Lua scripts use that
		// string, so changing it changes the name scripts see.
		addMember(l,"dragCamera",get_dragCamera,set_dragCamera,true);
		addMember(l,"targetGo",get_targetGo,set_targetGo,true);
		addMember(l,"maxSpeed",get_maxSpeed,set_maxSpeed,true);
		addMember(l,"acceleration",get_acceleration,set_acceleration,true);
		addMember(l,"groudHeight",get_groudHeight,set_groudHeight,true);
		addMember(l,"clipRange",get_clipRange,set_clipRange,true);
		addMember(l,"scaleRange",get_scaleRange,set_scaleRange,true);
		addMember(l,"touchMaxLevel",get_touchMaxLevel,set_touchMaxLevel,true);
		addMember(l,"locked",get_locked,set_locked,true);
		addMember(l,"scaleEnable",get_scaleEnable,set_scaleEnable,true);
		addMember(l,"clipRangeFollowScale",get_clipRangeFollowScale,set_clipRangeFollowScale,true);
		addMember(l,"farClipRange",get_farClipRange,set_farClipRange,true);
		addMember(l,"nearClipRange",get_nearClipRange,set_nearClipRange,true);
		addMember(l,"dragLayerMask",get_dragLayerMask,set_dragLayerMask,true);
		addMember(l,"floorLayerMask",get_floorLayerMask,set_floorLayerMask,true);
		addMember(l,"ignoreOverUILayer",get_ignoreOverUILayer,set_ignoreOverUILayer,true);
		// onCameraMove and onCameraScale pass null as the getter, so scripts can assign, add or
		// remove handlers but cannot read them back.
		addMember(l,"onCameraMove",null,set_onCameraMove,true);
		addMember(l,"onCameraScale",null,set_onCameraScale,true);
		addMember(l,"currentScale",get_currentScale,set_currentScale,true);
		addMember(l,"dragDelta",get_dragDelta,set_dragDelta,true);
		addMember(l,"cameraDistanceAtInit",get_cameraDistanceAtInit,set_cameraDistanceAtInit,true);
		// No constructor function is registered, since null takes its place, and MonoBehaviour is
		// given as the base type the DragCamera table links to.
		createTypeMetatable(l,null, typeof(DragCamera),typeof(UnityEngine.MonoBehaviour));
	}
}
