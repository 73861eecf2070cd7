/*
 * Forwards drag start and drag end events to the UGUIEvent drag and drop handlers, passing the
 * dragged object and the pointer delta.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Hugula.UGUIExtend;

/// <summary>
/// C# drag event control.
/// </summary>
public class CDragEvent:MonoBehaviour {

	public void OnBeginDrag(BaseEventData bed)
	{
		PointerEventData eventData = bed as PointerEventData;
		UGUIEvent.onDragHandle(eventData.pointerDrag,eventData.delta);
	}

	public void OnEndDrag(BaseEventData bed)
	{
		PointerEventData eventData = bed as PointerEventData;
		UGUIEvent.onDropHandle(eventData.pointerDrag, eventData.delta);
	}
}
