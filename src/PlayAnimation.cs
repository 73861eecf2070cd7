/*
 * Plays the named state on a legacy Animation when a pointer goes down, goes up or clicks on this
 * object, as chosen by trigger. Each handler checks the optional Selectable first and does nothing
 * while it is not interactable. Missing references are filled in Start, and ExecuteInEditMode
 * makes that lookup run in the editor as well.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Hugula.Utils;
using SLua;

[CustomLuaClass]
[ExecuteInEditMode]
public sealed class PlayAnimation : MonoBehaviour,IPointerDownHandler,IPointerClickHandler, IPointerUpHandler{

    public enum Trigger {
                OnClick = 0,
                OnUp =1,
                OnDown =2,
            }

    public Trigger trigger;

    [Tooltip("播放方式")]
    public AnimationDirection direction = AnimationDirection.Forward;
	public Animation animation1;
	public string stateName;
    [SerializeField]
    private Selectable selectable;

	/// <summary>
	/// GetComponentInParent and GetComponentInChildren both include this object, so a component on
	/// the same GameObject is found first.
	/// </summary>
	void Start () {
        if(animation1 == null)
        {
            animation1 = base.GetComponentInParent<Animation>();
        }

        if(selectable == null)
        {
            selectable = base.GetComponentInChildren<Selectable>();
        }
	}

    bool CheckInteractable()
    {
        // With no Selectable found, the trigger always fires.
        if (selectable != null)
            return selectable.interactable;

        return true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (trigger == Trigger.OnUp && CheckInteractable())
            Play(direction);

    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (trigger == Trigger.OnClick && CheckInteractable())
            Play(direction);
        
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (trigger == Trigger.OnDown && CheckInteractable())
            Play(direction);

    }

    /// <summary>
    /// The direction argument is used instead of the field, so callers can play in another
    /// direction. Nothing happens when no Animation was found.
    /// </summary>
    public void Play(AnimationDirection direction){
        if(animation1!=null){
			LuaHelper.PlayAnimation(animation1,stateName,direction);
        }
    }
}
