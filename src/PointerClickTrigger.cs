/*
 * Selectable that passes pointer clicks to UGUIEvent.onClickHandle but ignores them for waitSecond
 * seconds after each enable.
 */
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

	protected override void OnEnable()
	{
		base.OnEnable();
		// Each enable restarts the delay, and OnDisable cancels a pending activation, so a quick
		// disable and enable cannot unlock clicks early.
		this.Invoke("Active", waitSecond);
	}

	void Active()
	{
		enable = true;
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		this.CancelInvoke("Active");
		enable = false;
	}

    public void OnPointerClick(PointerEventData eventData)
    {
    	if(enable)UGUIEvent.onClickHandle(gameObject, eventData);
    }


}
