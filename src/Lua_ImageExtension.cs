/*
 * Binds the ImageExtension component to Lua: five sizing and pivot methods plus the relativeImage
 * and spriteName fields. Every wrapper takes the component from stack slot 1 through checkSelf, so
 * method arguments begin at slot 2. Getters push true and the field value. Setters and void
 * methods push only true. reg registers every member and names MonoBehaviour as the parent type.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_ImageExtension : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetNativeSizeWithOutPivot(IntPtr l) {
		try {
			// checkSelf fetches the receiver from slot 1. If it is another type the cast throws,
			// and the catch turns that into a Lua error.
			ImageExtension self=(ImageExtension)checkSelf(l);
			self.SetNativeSizeWithOutPivot();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetNativeSize(IntPtr l) {
		try {
			ImageExtension self=(ImageExtension)checkSelf(l);
			self.SetNativeSize();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetPivot(IntPtr l) {
		try {
			ImageExtension self=(ImageExtension)checkSelf(l);
			self.SetPivot();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetRatioSize(IntPtr l) {
		try {
			ImageExtension self=(ImageExtension)checkSelf(l);
			float a1;
			// The two floats come from slots 2 and 3, in the order SetRatioSize takes them. For
			// example, img:SetRatioSize(0.5, 2) gives a1 = 0.5 and a2 = 2.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetRatioSize(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetRatioSizeNPivot(IntPtr l) {
		try {
			ImageExtension self=(ImageExtension)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetRatioSizeNPivot(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_relativeImage(IntPtr l) {
		try {
			ImageExtension self=(ImageExtension)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.relativeImage);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_relativeImage(IntPtr l) {
		try {
			ImageExtension self=(ImageExtension)checkSelf(l);
			TImage v;
			// The new value sits in slot 2, after the component in slot 1. The field is assigned
			// only once checkType has succeeded.
			checkType(l,2,out v);
			self.relativeImage=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_spriteName(IntPtr l) {
		try {
			ImageExtension self=(ImageExtension)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.spriteName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_spriteName(IntPtr l) {
		try {
			ImageExtension self=(ImageExtension)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.spriteName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ImageExtension");
		addMember(l,SetNativeSizeWithOutPivot);
		addMember(l,SetNativeSize);
		addMember(l,SetPivot);
		addMember(l,SetRatioSize);
		addMember(l,SetRatioSizeNPivot);
		// The trailing true marks these properties as per-instance, as opposed to the false used
		// for static members.
		addMember(l,"relativeImage",get_relativeImage,set_relativeImage,true);
		addMember(l,"spriteName",get_spriteName,set_spriteName,true);
		// null is passed where other bindings give a constructor function, so no constructor is
		// registered for ImageExtension.
		createTypeMetatable(l,null, typeof(ImageExtension),typeof(UnityEngine.MonoBehaviour));
	}
}
