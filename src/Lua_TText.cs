/*
 * Exposes the TText component to Lua through SLua, and TText is registered with
 * UnityEngine.UI.Text as its base type. Each static function reads the instance and arguments from
 * the Lua stack, then calls or assigns the matching TText member. On success it pushes true first,
 * so getters return two values (flag, then value) and setters and methods return one. Any
 * exception is caught and passed to error, whose return value becomes the result count. reg must
 * run on a Lua state to fill the "TText" type table and create its metatable.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// All members are static and hold no per-object state; each call works on whatever TText sits at
/// stack slot 1 of the state l it is given. The one exception is getValueFunc, which is static on
/// TText itself.
/// </summary>
public class Lua_TText :LuaObject{
	static LuaCSFunction setLocalLanguageCallback;
	/// <summary>
	/// The attribute marks the method as a native callback target so it can be handed to the Lua
	/// runtime when the build is compiled ahead of time.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int SetLocalLanguage(IntPtr l) {
		try {
			// If checkSelf or the call below throws, control goes to the catch, so the exception
			// never unwinds into the native Lua caller.
			TText self=(TText)checkSelf(l);
			self.SetLocalLanguage();
			// SetLocalLanguage returns nothing, so only the success flag is pushed and the count
			// is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// error turns the exception into the Lua-side result and supplies the count this
			// function returns.
			return error(l,e);
		}
	}

	static LuaCSFunction applyLineCallback;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int ApplyLine(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// Stack slots count from 1, and slot 1 is the instance, so arguments start at 2. If
			// any checkType throws, the catch runs and ApplyLine is never called with partial
			// input.
			UnityEngine.UI.VertexHelper a1;checkType(l,2,out a1);
			float a2;checkType(l,3,out a2);
			UnityEngine.Color a3;checkType(l,4,out a3);
			float a4;checkType(l,5,out a4);
			self.ApplyLine(a1,a2,a3,a4);
			// ApplyLine's own result is not forwarded; Lua only sees the success flag.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction getValueFuncGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_getValueFunc(IntPtr l) {
		try {
			pushValue(l,true);
			// The stored LuaFunction is pushed after the flag, making two results.
			pushValue(l,TText.getValueFunc);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction getValueFuncSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_getValueFunc(IntPtr l) {
		try {
			// The new function is read from slot 2, the same slot the instance setters use.
			LuaFunction v;checkType(l,2,out v);
			// The field is static, so this assignment changes the function seen by every TText at
			// once.
			TText.getValueFunc=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction colorTypeGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_colorType(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// The cast to int is what pushEnum takes. set_colorType reads the same integer
			// encoding back with checkEnum.
			pushEnum(l,(int)self.colorType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction colorTypeSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_colorType(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// checkEnum converts the number in slot 2 back into TTextColorType. Lua must pass the
			// integer form that get_colorType produces.
			TTextColorType v;checkEnum(l,2,out v);
			self.colorType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isUnderLineGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isUnderLine(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// The bool is pushed as a Lua boolean after the success flag.
			pushValue(l,self.isUnderLine);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isUnderLineSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isUnderLine(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// Slot 2 must hold a value checkType accepts as bool. Otherwise the catch returns the
			// error and the field keeps its old value.
			bool v;checkType(l,2,out v);
			self.isUnderLine=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isStrickLineGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isStrickLine(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Same two-result shape as the other getters: flag first, then the stored bool.
			pushValue(l,self.isStrickLine);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isStrickLineSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isStrickLine(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.isStrickLine=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isTailCutGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isTailCut(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Returns the flag and the current isTailCut value.
			pushValue(l,self.isTailCut);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isTailCutSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isTailCut(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			bool v;checkType(l,2,out v);
			// Only the field is written here. This wrapper makes no further call after the
			// assignment.
			self.isTailCut=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isWrapTailCutGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isWrapTailCut(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Read-only access to isWrapTailCut; it follows the two-result pattern of the other
			// bool getters.
			pushValue(l,self.isWrapTailCut);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isWrapTailCutSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isWrapTailCut(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.isWrapTailCut=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction strickLineColorGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_strickLineColor(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Reading a struct field yields a copy. Editing the pushed color in Lua changes
			// nothing on the component until it is assigned back through set_strickLineColor.
			pushValue(l,self.strickLineColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction strickLineColorSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_strickLineColor(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// The whole Color is taken from slot 2 and replaces the stored one in a single
			// assignment.
			UnityEngine.Color v;checkType(l,2,out v);
			self.strickLineColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isShadowGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isShadow(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Pushes the flag, then whether isShadow is set.
			pushValue(l,self.isShadow);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isShadowSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isShadow(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.isShadow=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction shadowDistanceGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_shadowDistance(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// shadowDistance is a Vector2 struct, so Lua receives a copy.
			pushValue(l,self.shadowDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction shadowDistanceSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_shadowDistance(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// To change one axis from Lua, read the vector, modify it, and assign the full Vector2
			// back here. There is no per-component setter.
			UnityEngine.Vector2 v;checkType(l,2,out v);
			self.shadowDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction shadowColorGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_shadowColor(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Like the other colors, this pushes a copy of the struct.
			pushValue(l,self.shadowColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction shadowColorSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_shadowColor(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// A value in slot 2 that checkType cannot read as a Color throws, and shadowColor is
			// left unchanged.
			UnityEngine.Color v;checkType(l,2,out v);
			self.shadowColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isOutLineGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isOutLine(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Pushes the flag, then the current isOutLine value.
			pushValue(l,self.isOutLine);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isOutLineSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isOutLine(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.isOutLine=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction outLineDistanceGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_outLineDistance(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Returns a copy of outLineDistance, with the same read-modify-write rule as
			// shadowDistance.
			pushValue(l,self.outLineDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction outLineDistanceSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_outLineDistance(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// The full Vector2 from slot 2 replaces outLineDistance.
			UnityEngine.Vector2 v;checkType(l,2,out v);
			self.outLineDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction outLineColorGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_outLineColor(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Pushes a copy of the outline color after the success flag.
			pushValue(l,self.outLineColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction outLineColorSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_outLineColor(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			UnityEngine.Color v;checkType(l,2,out v);
			self.outLineColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction gradientTopColorGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_gradientTopColor(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// The top and bottom gradient colors are separate members, and each has its own getter
			// and setter.
			pushValue(l,self.gradientTopColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction gradientTopColorSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_gradientTopColor(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			UnityEngine.Color v;checkType(l,2,out v);
			// Writing the top color leaves gradientBottomColor untouched; a full gradient change
			// from Lua takes two assignments.
			self.gradientTopColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction gradientBottomColorGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_gradientBottomColor(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.gradientBottomColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction gradientBottomColorSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_gradientBottomColor(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			UnityEngine.Color v;checkType(l,2,out v);
			// Sets only the bottom color of the pair.
			self.gradientBottomColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isUseMultiLanguageGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isUseMultiLanguage(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Returns the flag and the isUseMultiLanguage bool.
			pushValue(l,self.isUseMultiLanguage);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction isUseMultiLanguageSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isUseMultiLanguage(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			bool v;checkType(l,2,out v);
			// Only the bool is stored here. This wrapper does not call SetLocalLanguage or any
			// other member.
			self.isUseMultiLanguage=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction languageKeyGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_languageKey(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// The key string is pushed as stored on the instance.
			pushValue(l,self.languageKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction languageKeySetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_languageKey(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// The string from slot 2 is stored as given; no lookup or validation happens in this
			// wrapper.
			string v;checkType(l,2,out v);
			self.languageKey=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction colorStyleIDGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_colorStyleID(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// The style id is pushed as a Lua number.
			pushValue(l,self.colorStyleID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction colorStyleIDSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_colorStyleID(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// Slot 2 is read as an int and assigned as is. This wrapper does no range check.
			int v;checkType(l,2,out v);
			self.colorStyleID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction fontStyleIDGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_fontStyleID(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Returns the flag and fontStyleID as a number.
			pushValue(l,self.fontStyleID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction fontStyleIDSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_fontStyleID(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// The id is stored unchecked, like colorStyleID.
			int v;checkType(l,2,out v);
			self.fontStyleID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}


	static LuaCSFunction materialGetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_material(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			pushValue(l,true);
			// Material is a reference type, so Lua gets a handle to the same Material object the
			// component returns.
			pushValue(l,self.material);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	static LuaCSFunction materialSetter;
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_material(IntPtr l) {
		try {
			TText self=(TText)checkSelf(l);
			// The Material read from slot 2 is assigned through TText's material member.
			UnityEngine.Material v;checkType(l,2,out v);
			self.material=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Run once per Lua state before any Lua code uses TText. Members are reachable only after
	/// createTypeMetatable at the end has built the metatable.
	/// </summary>
	static public void reg(IntPtr l) {
		// Every addMember call below adds to this "TText" type table.
		getTypeTable(l,"TText");
		// The two methods are added by delegate alone, with no explicit name string, unlike the
		// properties below.
		addMember(l, SetLocalLanguage);
		addMember(l, ApplyLine);
		// The last argument is false only here, because getValueFunc is static on TText. Every
		// other property passes true because it belongs to each instance.
		addMember(l,"getValueFunc",get_getValueFunc,set_getValueFunc,false);
		addMember(l,"colorType",get_colorType,set_colorType,true);
		addMember(l,"isUnderLine",get_isUnderLine,set_isUnderLine,true);
		addMember(l,"isStrickLine",get_isStrickLine,set_isStrickLine,true);
		addMember(l,"isTailCut",get_isTailCut,set_isTailCut,true);
		addMember(l,"isWrapTailCut",get_isWrapTailCut,set_isWrapTailCut,true);
		addMember(l,"strickLineColor",get_strickLineColor,set_strickLineColor,true);
		addMember(l,"isShadow",get_isShadow,set_isShadow,true);
		addMember(l,"shadowDistance",get_shadowDistance,set_shadowDistance,true);
		addMember(l,"shadowColor",get_shadowColor,set_shadowColor,true);
		addMember(l,"isOutLine",get_isOutLine,set_isOutLine,true);
		addMember(l,"outLineDistance",get_outLineDistance,set_outLineDistance,true);
		addMember(l,"outLineColor",get_outLineColor,set_outLineColor,true);
		addMember(l,"gradientTopColor",get_gradientTopColor,set_gradientTopColor,true);
		addMember(l,"gradientBottomColor",get_gradientBottomColor,set_gradientBottomColor,true);
		addMember(l,"isUseMultiLanguage",get_isUseMultiLanguage,set_isUseMultiLanguage,true);
		addMember(l,"languageKey",get_languageKey,set_languageKey,true);
		addMember(l,"colorStyleID",get_colorStyleID,set_colorStyleID,true);
		addMember(l,"fontStyleID",get_fontStyleID,set_fontStyleID,true);
		// Each property pairs a getter and setter, so every one listed is both readable and
		// writable from Lua.
		addMember(l,"material",get_material,set_material,true);
		// Names TText as the bound type and UnityEngine.UI.Text as its parent, so this table lists
		// only TText's own members on top of those Text already exposes.
		createTypeMetatable(l,null, typeof(TText),typeof(UnityEngine.UI.Text));
	}
}
