/// <summary>
/// Exposes PageToggle components to Lua through SLua: reg opens the PageToggle type table, adds the
/// Refresh method and ten named fields, then builds the metatable with UnityEngine.MonoBehaviour as
/// the parent type. Every wrapper receives the Lua state pointer and recovers the component from
/// stack slot 1 with checkSelf. Setters also read the new value from slot 2. Each wrapper pushes
/// true first: getters then push the field and return 2, while setters and Refresh return 1. Any
/// exception is caught and passed to error, whose return value becomes the call's result count, so
/// a failure is reported to Lua instead of escaping the native callback.
/// </summary>
public class Lua_PageToggle : SLua.LuaObject {

	public Lua_PageToggle () {}

	/// <summary>
	/// The attribute registers the static method as a LuaCSFunction callback so the Lua runtime can
	/// call it from native code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Refresh(System.IntPtr l) {
		try {
			// If the value in slot 1 cannot be cast to PageToggle, the InvalidCastException is
			// handled by the catch below.
			PageToggle self=(PageToggle)checkSelf(l);
			self.Refresh();
			// Refresh returns nothing, so the success flag is the only value Lua receives.
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_lockCallBack(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			// The success flag goes on the stack before the field, so Lua receives true followed
			// by lockCallBack. The returned 2 tells Lua how many stack values are results.
			pushValue(l,true);
			pushValue(l,self.lockCallBack);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_lockCallBack(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			System.Boolean v;
			// Slot 2 holds the value being assigned, and slot 1 holds the component.
			checkType(l,2,out v);
			self.lockCallBack=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_onTabBtn(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			System.Action<System.Int32> v;
			// checkDelegate converts the Lua function in slot 2 into an Action<int> and returns an
			// operation code. Code 0 replaces the handler, 1 adds it with +=, and 2 removes it
			// with -=. Any other code leaves onTabBtn unchanged but still reports success.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onTabBtn=v;
			else if(op==1) self.onTabBtn+=v;
			else if(op==2) self.onTabBtn-=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_loopPage(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.loopPage);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_loopPage(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.loopPage=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_leftBtn(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.leftBtn);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_leftBtn(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			TButton v;
			checkType(l,2,out v);
			self.leftBtn=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_rightBtn(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.rightBtn);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_rightBtn(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			TButton v;
			checkType(l,2,out v);
			self.rightBtn=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_layout(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.layout);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_layout(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			UnityEngine.Transform v;
			// Slot 2 must convert to a UnityEngine.Transform, which is stored directly in layout.
			checkType(l,2,out v);
			self.layout=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_autoHideArrow(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.autoHideArrow);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_autoHideArrow(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.autoHideArrow=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_shownMaxCount(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shownMaxCount);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_shownMaxCount(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// The int is stored as given, and nothing here checks it against pageCount or curIdx.
			self.shownMaxCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_pageCount(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pageCount);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_pageCount(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Changing pageCount does not adjust curIdx or call Refresh in this wrapper.
			self.pageCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_curIdx(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.curIdx);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_curIdx(System.IntPtr l) {
		try {
			PageToggle self=(PageToggle)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Only the field is written here. This wrapper does not call Refresh afterward.
			self.curIdx=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	static public void reg(System.IntPtr l) {
		// getTypeTable opens the PageToggle table and createTypeMetatable closes the type, so any
		// new member has to be added between these two calls.
		getTypeTable(l,"PageToggle");
		// A method registered without a name is exposed under the delegate's own name, here
		// Refresh.
		addMember(l,Refresh);
		addMember(l,"lockCallBack",get_lockCallBack,set_lockCallBack,true);
		// onTabBtn gets a null getter, so Lua can assign, add or remove the handler but cannot
		// read it back.
		addMember(l,"onTabBtn",null,set_onTabBtn,true);
		addMember(l,"loopPage",get_loopPage,set_loopPage,true);
		addMember(l,"leftBtn",get_leftBtn,set_leftBtn,true);
		addMember(l,"rightBtn",get_rightBtn,set_rightBtn,true);
		addMember(l,"layout",get_layout,set_layout,true);
		addMember(l,"autoHideArrow",get_autoHideArrow,set_autoHideArrow,true);
		addMember(l,"shownMaxCount",get_shownMaxCount,set_shownMaxCount,true);
		addMember(l,"pageCount",get_pageCount,set_pageCount,true);
		addMember(l,"curIdx",get_curIdx,set_curIdx,true);
		// Passing MonoBehaviour as the parent lets Lua look up inherited members through the base
		// type's binding.
		createTypeMetatable(l,null, typeof(PageToggle),typeof(UnityEngine.MonoBehaviour));
	}
}
