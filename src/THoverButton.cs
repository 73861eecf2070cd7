/*
 * A button that can be dragged within its canvas and reports touch pressure while held. Dragging
 * moves the button and blocks the click that ends the drag. Pressing sets status to 1, so Update
 * sends normalised pressure through pressureChange each frame. Pointer up and pointer exit clear
 * status and fire restoreEvent, which enabling also fires.
 */
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
[CustomLuaClass]
public class THoverButton : TButton, IBeginDragHandler, IDragHandler, IEndDragHandler, IEventSystemHandler
{
  private RectTransform rt;
  private Canvas canvas;
  private bool isDragging;
  private RectTransform canvas_rt;
  private int status;
  public System.Action<float> pressureChange;
  public System.Action restoreEvent;
  protected override void Awake()
  {
    base.Awake();
    this.rt = (RectTransform)this.transform;
    // Requires a Canvas on this object or an ancestor; its camera is reused for every
    // screen-to-local conversion.
    this.canvas = base.GetComponentInParent<Canvas>();
    this.canvas_rt = (this.canvas.transform as RectTransform);
  }
  protected override void OnEnable()
  {
    if (this.restoreEvent != null)
    {
      this.restoreEvent();
    }
    base.OnEnable();
  }
  public void OnBeginDrag(PointerEventData eventData)
  {
    this.isDragging = true;
  }
  public void OnDrag(PointerEventData eventData)
  {
    Vector2 vector;
    if (RectTransformUtility.ScreenPointToLocalPointInRectangle(base.transform.parent as RectTransform, eventData.position, this.canvas.worldCamera, out vector))
    {
      // The limits are half the canvas size minus half the button size, measured from the parent's
      // origin. Example: a canvas 1080 wide and a button 100 wide keep x within -490..490.
      float maxX = this.canvas_rt.sizeDelta.x / 2f - this.rt.sizeDelta.x / 2f;
      float maxY = this.canvas_rt.sizeDelta.y / 2f - this.rt.sizeDelta.y / 2f;
      vector.x = Mathf.Clamp(vector.x, -maxX, maxX);
      vector.y = Mathf.Clamp(vector.y, -maxY, maxY);
      this.rt.anchoredPosition = vector;
    }
  }
  public void OnEndDrag(PointerEventData eventData)
  {
    this.isDragging = false;
  }
  public override void OnPointerDown(PointerEventData eventData)
  {
    this.status = 1;
    base.OnPointerDown(eventData);
  }
  public override void OnPointerExit(PointerEventData eventData)
  {
    this.status = 0;
    if (this.restoreEvent != null)
    {
      this.restoreEvent();
    }
    base.OnPointerExit(eventData);
  }
  public override void OnPointerUp(PointerEventData eventData)
  {
    this.status = 0;
    if (this.restoreEvent != null)
    {
      this.restoreEvent();
    }
    base.OnPointerUp(eventData);
  }
  private void Update()
  {
    if (this.status != 1 || !Input.touchPressureSupported)
    {
      return;
    }
    for (int i = 0; i < Input.touches.Length; i++)
    {
      Touch touch = Input.touches[i];
      Vector2 localPoint = default(Vector2);
      if (RectTransformUtility.ScreenPointToLocalPointInRectangle(this.rt, touch.position, this.canvas.worldCamera, out localPoint) && this.rt.rect.Contains(localPoint))
      {
        // Pressure is scaled so 80% of the maximum reads as 1 and is capped there. Example:
        // maximum 4 and pressure 2 give 2 / 3.2 = 0.625, while pressure 3.5 gives 1. Each touch
        // inside the button calls pressureChange, so two touches give two calls a frame.
        float fullPressure = touch.maximumPossiblePressure * 0.8f;
        float pressure = touch.pressure;
        pressure = Mathf.Min(fullPressure, pressure) / fullPressure;
        if (this.pressureChange != null)
        {
          this.pressureChange(pressure);
        }
      }
    }
  }
  public override void OnPointerClick(PointerEventData eventData)
  {
    // Unity's input module sends the click before OnEndDrag, so isDragging is still true when a
    // drag ends here.
    if (!this.isDragging)
    {
      base.OnPointerClick(eventData);
    }
  }
}
