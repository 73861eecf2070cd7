using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Hugula.UGUIExtend;


/// <summary>
/// points event trigger ，because Button` events use to changed so override 
/// </summary>
public class PointerClickTrigger : Selectable, IPointerClickHandler
{
	private bool enable = false;
	public float waitSecond = 1;

	/// <summary>
	/// Clicks are ignored for waitSecond seconds after each enable; disabling clears the enabled
	/// state.
	/// </summary>
	void OnEnable()
	{
		this.Invoke("Active", waitSecond);
	}

	void Active()
	{
		enable = true;
	}

	void OnDisable()
	{
		enable = false;
	}

    public void OnPointerClick(PointerEventData eventData)
    {
    	if(enable)UGUIEvent.onClickHandle(gameObject, eventData);
    }


}
