/*
 * A click on a list item is passed to the owning list's onClickFunc with the item and its id.
 * ClickHandler does the same without a pointer event. The selectable subclass sends clicks to
 * ChildSelect instead.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using SLua;

[CustomLuaClass]
public class TListItemClickable : TListItem, IPointerClickHandler
{
	public virtual void OnPointerClick(PointerEventData eventData)
	{
		if (parent != null && parent.onClickFunc != null) {
			parent.onClickFunc(this, id);
		}
	}

	public void ClickHandler()
	{
		if (parent != null && parent.onClickFunc != null) {
			parent.onClickFunc(this, id);
		}
	}
}

[CustomLuaClass]
public class TListItemSelectable : TListItemClickable
{
	[HideInInspector]
	public bool isSelected;
	/// <summary>
	/// Replaces the base behaviour, so onClickFunc is not called on pointer clicks.
	/// </summary>
	public override void OnPointerClick (PointerEventData eventData)
	{
		parent.ChildSelect(id);
	}

}
