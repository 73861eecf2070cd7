/*
 * Sends the last drag delta to a Lua function when a drag ends, and disposes that function
 * reference on destroy.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SLua;

[CustomLuaClass]
public class TScrollEvent : MonoBehaviour, IEndDragHandler
{
	public LuaFunction onEndDrag;
	public void OnEndDrag(PointerEventData data)
	{
		if (onEndDrag != null) {
			onEndDrag.call(data.delta);
		}
	}

	public void OnDestroy()
	{
		if (onEndDrag != null) {
			onEndDrag.Dispose();
		}
		onEndDrag = null;
	}
	
	void OnDestory()
	{
		onEndDrag = null;
	}
}
