/*
 * Exposes a ThumbnailTileRenderer component to Lua through SLua. Each static method is a native
 * callback that reads the component from the Lua stack, then either calls one of its methods or
 * reads or writes one of its properties. It pushes the results back and returns how many values it
 * pushed. Every callback pushes true first: getters then push the property value and return 2,
 * while methods and setters return 1. Exceptions are caught inside each callback and passed to
 * SLua.LuaObject.error, whose result is returned instead. reg installs all the callbacks under the
 * type table named ThumbnailTileRenderer, with MonoBehaviour as its base type.
 */
using System;
using UnityEngine;

/// <summary>
/// Holds only static members, so nothing here keeps per-object state; the component instance is
/// fetched from the Lua stack on every call.
/// </summary>
public class Lua_ThumbnailTileRenderer : SLua.LuaObject
{
	static private LuaInterface.LuaCSFunction updateMatCache;
	static private LuaInterface.LuaCSFunction reBuildCache;
	static private LuaInterface.LuaCSFunction getTileNameCache;
	static private LuaInterface.LuaCSFunction setTileNameCache;
	static private LuaInterface.LuaCSFunction getIsMaskCache;
	static private LuaInterface.LuaCSFunction setIsMaskCache;
	static private LuaInterface.LuaCSFunction getCityIDCache;
	static private LuaInterface.LuaCSFunction setCityIDCache;
	static private LuaInterface.LuaCSFunction getParentCityIDCache;
	static private LuaInterface.LuaCSFunction setParentCityIDCache;
	static private LuaInterface.LuaCSFunction getTileMatCache;
	static private LuaInterface.LuaCSFunction setTileMatCache;
	static private LuaInterface.LuaCSFunction getSpriteChannelCache;
	static private LuaInterface.LuaCSFunction setSpriteChannelCache;
	static private LuaInterface.LuaCSFunction getWidthCache;
	static private LuaInterface.LuaCSFunction setWidthCache;
	static private LuaInterface.LuaCSFunction getHeightCache;
	static private LuaInterface.LuaCSFunction setHeightCache;
	static private LuaInterface.LuaCSFunction getOffsetCache;
	static private LuaInterface.LuaCSFunction setOffsetCache;
	static private LuaInterface.LuaCSFunction getOffsetPosCache;
	static private LuaInterface.LuaCSFunction setOffsetPosCache;
	static private LuaInterface.LuaCSFunction getMeshFilterCache;
	static private LuaInterface.LuaCSFunction setMeshFilterCache;
	static private LuaInterface.LuaCSFunction getMeshRendererCache;
	static private LuaInterface.LuaCSFunction setMeshRendererCache;
	static private LuaInterface.LuaCSFunction getUVRectCache;
	static private LuaInterface.LuaCSFunction setUVRectCache;

	/// <summary>
	/// Marks UpdateMat as a LuaCSFunction callback that native Lua code can invoke through a
	/// pointer. Every exported callback below carries the same attribute, and each takes only the
	/// raw Lua state, with arguments and results moving through its stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int UpdateMat(IntPtr l)
	{
		// The whole body sits in the try so that a failed stack read, a bad cast or an exception
		// thrown by the component is handled here rather than leaving the native callback.
		try
		{
			// checkSelf reads the receiver of the call from the Lua stack. The explicit cast
			// throws InvalidCastException if that object is not a ThumbnailTileRenderer, and the
			// catch below handles it.
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			self.UpdateMat();
			// UpdateMat returns nothing, so only the true flag is pushed, and the count returned
			// matches that single value.
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			// The value from error becomes this callback's result count, so the caller sees
			// whatever error pushes instead of the true flag.
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Same shape as UpdateMat: a void component call wrapped so that Lua receives true on success.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int ReBuild(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			// The component's own ReBuild does the work; this wrapper adds nothing beyond stack
			// handling and exception routing.
			self.ReBuild();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Getter pattern shared by every get_ callback: push true, push the property's current value,
	/// and return 2. A Lua caller therefore always gets the flag ahead of the value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_TileName(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// pushValue picks its overload from the property's static type, here string, so the
			// Lua side receives a value of matching kind.
			SLua.LuaObject.pushValue(l, self.TileName);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Setter pattern shared by every set_ callback: read argument 2 as the new value, assign it
	/// through the component's property, and return 1 for the true flag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_TileName(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			string v;
			// Index 2 is the value being assigned; the receiver at the bottom of the stack was
			// already taken by checkSelf. Any exception from this read is handled by the catch
			// below, and the property is then left unchanged.
			SLua.LuaObject.checkType(l, 2, out v);
			// Assignment goes through the property, so any logic in the component's setter runs
			// here too.
			self.TileName = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsMask(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// Pushed as a bool through the matching pushValue overload.
			SLua.LuaObject.pushValue(l, self.IsMask);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsMask(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			bool v;
			// Argument 2 is read into a bool before anything on the component is touched.
			SLua.LuaObject.checkType(l, 2, out v);
			self.IsMask = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CityID(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// CityID is pushed as an int through the matching overload.
			SLua.LuaObject.pushValue(l, self.CityID);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_CityID(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			int v;
			// The new id is read as an int from argument 2.
			SLua.LuaObject.checkType(l, 2, out v);
			self.CityID = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ParentCityID(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// ParentCityID travels the same int path as CityID but is a separate property on the
			// component.
			SLua.LuaObject.pushValue(l, self.ParentCityID);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ParentCityID(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.ParentCityID = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_TileMat(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// A Material is a Unity object, so it is pushed as an object value rather than a plain
			// number or string.
			SLua.LuaObject.pushValue(l, self.TileMat);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_TileMat(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			UnityEngine.Material v;
			// Argument 2 is read as a Material, then assigned as a whole to TileMat.
			SLua.LuaObject.checkType(l, 2, out v);
			self.TileMat = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SpriteChannel(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.SpriteChannel);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SpriteChannel(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			int v;
			// SpriteChannel is read as an int from argument 2, like the two id setters.
			SLua.LuaObject.checkType(l, 2, out v);
			self.SpriteChannel = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Width(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.Width);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Width(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			float v;
			// Width is read as a float; Height below uses the same path with its own property.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Width = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Height(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.Height);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Height(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			// Height is assigned independently of Width, so a Lua script changing both makes two
			// separate calls.
			self.Height = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Offset(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// Offset is a Vector2 struct, so the value pushed reflects the property at the moment
			// of the call.
			SLua.LuaObject.pushValue(l, self.Offset);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Offset(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			UnityEngine.Vector2 v = default(UnityEngine.Vector2);
			// The Vector2 is read through the out parameter; v starts as default before the read.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Offset = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_OffsetPos(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.OffsetPos);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OffsetPos(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			UnityEngine.Vector3 v = default(UnityEngine.Vector3);
			// OffsetPos is a Vector3, unlike the two-component Offset, and is read with the
			// matching overload.
			SLua.LuaObject.checkType(l, 2, out v);
			self.OffsetPos = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MeshFilter(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// MeshFilter is a Unity component reference and is pushed as an object.
			SLua.LuaObject.pushValue(l, self.MeshFilter);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_MeshFilter(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			UnityEngine.MeshFilter v;
			// Argument 2 must be read as a MeshFilter; the component reference is then stored
			// through the property.
			SLua.LuaObject.checkType(l, 2, out v);
			self.MeshFilter = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MeshRenderer(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.MeshRenderer);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_MeshRenderer(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			UnityEngine.MeshRenderer v;
			// The MeshRenderer reference is read from argument 2 and stored the same way as the
			// MeshFilter one.
			SLua.LuaObject.checkType(l, 2, out v);
			self.MeshRenderer = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_UVRect(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// UVRect is a Vector4 and is pushed through the Vector4 overload.
			SLua.LuaObject.pushValue(l, self.UVRect);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_UVRect(IntPtr l)
	{
		try
		{
			ThumbnailTileRenderer self = (ThumbnailTileRenderer)SLua.LuaObject.checkSelf(l);
			UnityEngine.Vector4 v = default(UnityEngine.Vector4);
			// The Vector4 is read through the out parameter, starting from default like the other
			// struct setters.
			SLua.LuaObject.checkType(l, 2, out v);
			self.UVRect = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Registers every callback above on one Lua state. The order matters: the type table is
	/// fetched first, members are added to it, and the metatable is created last.
	/// </summary>
	public static void reg(IntPtr l)
    {
        // Fetches the table named ThumbnailTileRenderer. addMember takes no table argument, so
        // each call below acts on this table.
        SLua.LuaObject.getTypeTable(l, "ThumbnailTileRenderer");

        // Methods are added with their delegate alone and no name string, unlike the properties
        // that follow.
        SLua.LuaObject.addMember(l, UpdateMat);
        SLua.LuaObject.addMember(l, ReBuild);
        // Each property pairs a Lua-visible name with its getter and setter, so a read of TileName
        // in Lua runs get_TileName and an assignment runs set_TileName.
        SLua.LuaObject.addMember(l, "TileName", get_TileName, set_TileName, true);
        SLua.LuaObject.addMember(l, "IsMask", get_IsMask, set_IsMask, true);
        SLua.LuaObject.addMember(l, "CityID", get_CityID, set_CityID, true);
        SLua.LuaObject.addMember(l, "ParentCityID", get_ParentCityID, set_ParentCityID, true);
        SLua.LuaObject.addMember(l, "TileMat", get_TileMat, set_TileMat, true);
        SLua.LuaObject.addMember(l, "SpriteChannel", get_SpriteChannel, set_SpriteChannel, true);
        SLua.LuaObject.addMember(l, "Width", get_Width, set_Width, true);
        SLua.LuaObject.addMember(l, "Height", get_Height, set_Height, true);
        SLua.LuaObject.addMember(l, "Offset", get_Offset, set_Offset, true);
        SLua.LuaObject.addMember(l, "OffsetPos", get_OffsetPos, set_OffsetPos, true);
        SLua.LuaObject.addMember(l, "MeshFilter", get_MeshFilter, set_MeshFilter, true);
        SLua.LuaObject.addMember(l, "MeshRenderer", get_MeshRenderer, set_MeshRenderer, true);
        SLua.LuaObject.addMember(l, "UVRect", get_UVRect, set_UVRect, true);
        // Called only after every member is added; it ties the table to the ThumbnailTileRenderer
        // type and names MonoBehaviour as the base type.
        SLua.LuaObject.createTypeMetatable(l, null, typeof(ThumbnailTileRenderer), typeof(UnityEngine.MonoBehaviour));
    }
}
