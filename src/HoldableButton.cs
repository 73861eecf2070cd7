/*
 * A Button that invokes onHoldFinish after being held for time seconds, again every time seconds
 * while still held, and invokes onClick on pointer up. status 0 means pressed. Entering or exiting
 * resets it to -1, so a press that leaves the button fires neither event.
 */
using UnityEngine;
using UnityEngine.UI;

[SLua.CustomLuaClass]
public class HoldableButton : Button
{
    float startTime;
    public float time = 2;
    public ButtonClickedEvent onHoldFinish = new ButtonClickedEvent();
    int status = -1;
    /// <summary>
    /// This empty override stops Button's usual click, so onClick comes only from OnPointerUp.
    /// </summary>
    public override void OnPointerClick (UnityEngine.EventSystems.PointerEventData eventData)
    {

    }

    public override void OnPointerEnter (UnityEngine.EventSystems.PointerEventData eventData)
    {
        status = -1;
        base.OnPointerEnter(eventData);
    }

    public override void OnPointerUp (UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (status == 0) {
			status = -1;
			// The release also needs the button active, interactable and the pointer not moving. A
			// hold does not change status, so a release after onHoldFinish still invokes onClick.
			if (IsActive() && IsInteractable() && !eventData.IsPointerMoving ()) {
				onClick.Invoke ();
			}
		}
		base.OnPointerUp (eventData);
    }

    public override void OnPointerExit (UnityEngine.EventSystems.PointerEventData eventData)
    {
        status = -1;
        base.OnPointerExit(eventData);
    }

    public override void OnPointerDown (UnityEngine.EventSystems.PointerEventData eventData)
    {
        startTime = Time.time;
        status = 0;
        base.OnPointerDown(eventData);
    }

    void Update ()
    {
        if (status == 0 && (Time.time - startTime >= time)) {
            // Resetting the start makes the hold event repeat each period.
            startTime = Time.time;
            if (IsActive () && IsInteractable ()) {
                onHoldFinish.Invoke ();
            }
        }
    }
}
