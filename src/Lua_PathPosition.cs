/// <summary>
/// Binds PathPosition's postions array for Lua. The getter pushes true followed by the Vector3[],
/// and the setter converts the array from stack slot 2 before assigning it. reg registers both
/// accessors under one name on a type whose parent is MonoBehaviour.
/// </summary>
public class Lua_PathPosition : SLua.LuaObject {

	public Lua_PathPosition () {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_postions(System.IntPtr l) {
		try {
			PathPosition self=(PathPosition)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.postions);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_postions(System.IntPtr l) {
		try {
			PathPosition self=(PathPosition)checkSelf(l);
			UnityEngine.Vector3[] v;
			// checkArray converts the Lua value in slot 2 into a Vector3[]. The assignment then
			// replaces the field's array reference as a whole.
			checkArray(l,2,out v);
			self.postions=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}

	static public void reg(System.IntPtr l) {
		getTypeTable(l,"PathPosition");
		addMember(l,"postions",get_postions,set_postions,true);
		createTypeMetatable(l,null, typeof(PathPosition),typeof(UnityEngine.MonoBehaviour));
	}
}
