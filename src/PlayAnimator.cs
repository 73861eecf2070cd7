/*
 * Starts a named Animator state when a pointer goes down, goes up or clicks on this object, as
 * chosen by trigger. Each handler checks the optional Selectable first and skips playback while it
 * is not interactable. Missing Animator and Selectable references are looked up once in Start, and
 * playback goes through LuaHelper.PlayAnimator.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Hugula.Utils;
using SLua;

[CustomLuaClass]
public sealed class PlayAnimator : MonoBehaviour,IPointerDownHandler,IPointerClickHandler, IPointerUpHandler{
    public enum Trigger {
                OnClick = 0,
                OnUp =1,
                OnDown =2,
            }

    public Trigger trigger;

    [Tooltip("播放方式")]
    public AnimationDirection direction = AnimationDirection.Forward;
    
	public Animator animator;
	public string stateName;

    [SerializeField]
    [ExecuteInEditMode]
    private Selectable selectable;

	/// <summary>
	/// The parent and child lookups both include this GameObject itself, so components on it are
	/// preferred.
	/// </summary>
	void Start () {
        if(animator == null)
        {
            animator = base.GetComponentInParent<Animator>();
        }
        if(selectable == null)
        {
            selectable = base.GetComponentInChildren<Selectable>();
        }
	}

    bool CheckInteractable()
    {
        // Without a Selectable, every pointer event of the chosen trigger plays the state.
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
    /// The argument is used instead of the direction field, which lets callers reverse playback.
    /// The call is a no-op when no Animator is set.
    /// </summary>
    public void Play(AnimationDirection direction){
        if(animator!=null){
			LuaHelper.PlayAnimator(animator,stateName,direction);
        }

    }
}
