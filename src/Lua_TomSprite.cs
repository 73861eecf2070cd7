/*
 * Exposes TomSprite to Lua through SLua wrappers. Each wrapper takes the instance from slot 1,
 * reads arguments from slot 2, calls or assigns the matching member, and pushes true plus any
 * result; exceptions are turned into Lua errors by error(l,e). The instance accessors cover mesh
 * arrays (orgMeshVertices, vertices, uv, colors), transform data (position, localPosition, scale,
 * matrix, cameraQuaternion) and references to other objects such as the atlas, the shadow, the
 * parent renderer and the sort transform. Two static arrays, NORMAL_UV and NORMAL_COLOR, belong to
 * the type as a whole. reg registers all of these and builds a metatable that has no parent, and
 * Lua_TomAnimationSprite names this type as its own parent.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_TomSprite : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			TomSprite o;
			if(argc==1){
				o=new TomSprite();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(argc==2){
				UnityEngine.Color a1;
				checkType(l,2,out a1);
				o=new TomSprite(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(argc==5){
				UnityEngine.Vector2 a1;
				checkType(l,2,out a1);
				UnityEngine.Vector2 a2;
				checkType(l,3,out a2);
				UnityEngine.Vector2[] a3;
				// Slots 4 and 5 must be tables whose elements convert to Vector2 and Color; if an
				// element does not convert, checkArray throws and the catch below reports the
				// error.
				checkArray(l,4,out a3);
				UnityEngine.Color[] a4;
				checkArray(l,5,out a4);
				o=new TomSprite(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			// Reached for argc 3, 4 or more than 5, because only 1, 2 and 5 have a matching
			// branch.
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetPosition(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			float a1;
			// SetPosition takes three separate floats from slots 2, 3 and 4, while the position
			// property setter below takes a single Vector3 from slot 2.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			self.SetPosition(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAlpha(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			float a1;
			// SetAlpha, SetColorBlue and SetColorGreen each read one float from slot 2 and pass it
			// unchanged; any clamping or range handling is up to TomSprite.
			checkType(l,2,out a1);
			self.SetAlpha(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetColorBlue(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.SetColorBlue(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetColorGreen(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.SetColorGreen(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Refresh(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			self.Refresh();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetSpriteName(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			int a1;
			// The argument is read as an int, the same type that set_spriteName reads for the
			// spriteName field.
			checkType(l,2,out a1);
			self.SetSpriteName(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetColor(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Color a1;
			// SetColor takes a whole Color, while the single-channel setters above change one
			// component at a time.
			checkType(l,2,out a1);
			self.SetColor(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UpdateMatrix(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			self.UpdateMatrix();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Update(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			self.Update();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RenderCameraChanged(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			self.RenderCameraChanged();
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
			TomSprite self=(TomSprite)checkSelf(l);
			self.OnUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int StartCoroutine(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			System.Collections.IEnumerator a1;
			// Slot 2 must convert to an IEnumerator. The Coroutine returned by StartCoroutine is
			// pushed after the flag, so Lua receives a handle that it can later pass to
			// StopCoroutine.
			checkType(l,2,out a1);
			var ret=self.StartCoroutine(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int StopCoroutine(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Coroutine a1;
			// Expects a Coroutine handle at slot 2, such as the one pushed back by the
			// StartCoroutine wrapper above.
			checkType(l,2,out a1);
			self.StopCoroutine(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_sortTransform(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sortTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_sortTransform(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.sortTransform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_parentRenderer(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.parentRenderer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_parentRenderer(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			TomRenderer v;
			// Slot 2 must convert to a TomRenderer; the reference is stored directly on the
			// sprite.
			checkType(l,2,out v);
			self.parentRenderer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_sortZ(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sortZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_sortZ(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.sortZ=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isPositionDirty(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isPositionDirty);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isPositionDirty(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// This wrapper only stores the bool; nothing here recomputes positions when the flag
			// changes.
			self.isPositionDirty=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_orgMeshVertices(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.orgMeshVertices);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_orgMeshVertices(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Vector3[] v;
			// Like the other array setters, this reads one Lua table at slot 2 with checkArray and
			// assigns the converted array to the field as a whole, without editing elements in
			// place.
			checkArray(l,2,out v);
			self.orgMeshVertices=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_vertices(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vertices);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_vertices(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Vector3[] v;
			checkArray(l,2,out v);
			// vertices and orgMeshVertices are separate fields, each set through its own wrapper;
			// assigning one here does not touch the other.
			self.vertices=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_uv(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uv);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_uv(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Vector2[] v;
			checkArray(l,2,out v);
			// uv takes Vector2 elements and colors takes Color elements, matching the element
			// types that the five-argument constructor reads at slots 4 and 5.
			self.uv=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_colors(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.colors);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_colors(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Color[] v;
			checkArray(l,2,out v);
			self.colors=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_atlas(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.atlas);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_atlas(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			TomAtlas v;
			// Slot 2 must convert to a TomAtlas. Nothing in this wrapper checks spriteName against
			// the new atlas.
			checkType(l,2,out v);
			self.atlas=v;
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
			TomSprite self=(TomSprite)checkSelf(l);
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
			TomSprite self=(TomSprite)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.spriteName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_shadow(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shadow);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_shadow(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			TomShadowSprite v;
			// Slot 2 must convert to a TomShadowSprite; the reference is assigned without any
			// other change to the sprite.
			checkType(l,2,out v);
			self.shadow=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_cameraQuaternion(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cameraQuaternion);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_cameraQuaternion(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Quaternion v;
			checkType(l,2,out v);
			// The quaternion is assigned as given; it is not normalised here.
			self.cameraQuaternion=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_scale(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scale);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_scale(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.scale=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_matrix(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.matrix);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_matrix(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Matrix4x4 v;
			checkType(l,2,out v);
			// The matrix is assigned directly; this wrapper does not call UpdateMatrix, which is
			// exposed as its own method.
			self.matrix=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_enable(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.enable);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_enable(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// The bool is stored directly on the sprite.
			self.enable=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_NORMAL_UV(IntPtr l) {
		try {
			// No checkSelf, because the field is static: the getter ignores whatever sits in slot
			// 1, and the setter below still reads the new value from slot 2.
			pushValue(l,true);
			pushValue(l,TomSprite.NORMAL_UV);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_NORMAL_UV(IntPtr l) {
		try {
			UnityEngine.Vector2[] v;
			checkArray(l,2,out v);
			// Assigning here replaces the array for all TomSprite instances at once, because the
			// field is static.
			TomSprite.NORMAL_UV=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_NORMAL_COLOR(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,TomSprite.NORMAL_COLOR);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_NORMAL_COLOR(IntPtr l) {
		try {
			UnityEngine.Color[] v;
			checkArray(l,2,out v);
			TomSprite.NORMAL_COLOR=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_localPosition(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.localPosition);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_localPosition(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			// localPosition and position are both Vector3 values with their own wrappers; each
			// setter assigns only its own property.
			self.localPosition=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_position(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.position);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_position(IntPtr l) {
		try {
			TomSprite self=(TomSprite)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.position=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Opens the TomSprite type table, adds every method and accessor pair, and then creates the
	/// metatable; the metatable is created last, after all the members are in the table.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"TomSprite");
		addMember(l,SetPosition);
		addMember(l,SetAlpha);
		addMember(l,SetColorBlue);
		addMember(l,SetColorGreen);
		addMember(l,Refresh);
		addMember(l,SetSpriteName);
		addMember(l,SetColor);
		addMember(l,UpdateMatrix);
		addMember(l,Update);
		addMember(l,RenderCameraChanged);
		addMember(l,OnUpdate);
		addMember(l,StartCoroutine);
		addMember(l,StopCoroutine);
		addMember(l,"sortTransform",get_sortTransform,set_sortTransform,true);
		addMember(l,"parentRenderer",get_parentRenderer,set_parentRenderer,true);
		addMember(l,"sortZ",get_sortZ,set_sortZ,true);
		addMember(l,"isPositionDirty",get_isPositionDirty,set_isPositionDirty,true);
		addMember(l,"orgMeshVertices",get_orgMeshVertices,set_orgMeshVertices,true);
		addMember(l,"vertices",get_vertices,set_vertices,true);
		addMember(l,"uv",get_uv,set_uv,true);
		addMember(l,"colors",get_colors,set_colors,true);
		addMember(l,"atlas",get_atlas,set_atlas,true);
		addMember(l,"spriteName",get_spriteName,set_spriteName,true);
		addMember(l,"shadow",get_shadow,set_shadow,true);
		addMember(l,"cameraQuaternion",get_cameraQuaternion,set_cameraQuaternion,true);
		addMember(l,"scale",get_scale,set_scale,true);
		addMember(l,"matrix",get_matrix,set_matrix,true);
		addMember(l,"enable",get_enable,set_enable,true);
		// false marks NORMAL_UV and NORMAL_COLOR as static members, which matches accessors that
		// never call checkSelf; every other pair passes true.
		addMember(l,"NORMAL_UV",get_NORMAL_UV,set_NORMAL_UV,false);
		addMember(l,"NORMAL_COLOR",get_NORMAL_COLOR,set_NORMAL_COLOR,false);
		addMember(l,"localPosition",get_localPosition,set_localPosition,true);
		addMember(l,"position",get_position,set_position,true);
		// Only the type itself is passed, with no parent type. constructor supplies the three
		// overloads selected by argc.
		createTypeMetatable(l,constructor, typeof(TomSprite));
	}
}
