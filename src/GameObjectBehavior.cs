/*
 * Calls the assigned Lua functions when this object is enabled or disabled; either one may be left
 * null to skip it.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class GameObjectBehavior : MonoBehaviour
{
	public LuaFunction on_enable;
	public LuaFunction on_disable;

	void OnEnable()
	{
		if(null != on_enable)
		{
			on_enable.call();
		}
	}

	void OnDisable()
	{
		if(null != on_disable)
		{
			on_disable.call();
		}
	}
}
