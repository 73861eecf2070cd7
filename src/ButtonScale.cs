/*
 * Tweens target to the to scale on press and back to from on release or exit, only while the
 * TButton is interactable. Enabling, disabling or the button turning non-interactable snaps the
 * scale straight to from.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(TButton))]
public class ButtonScale : MonoBehaviour,IPointerDownHandler,IPointerUpHandler,IPointerExitHandler{
	public GameObject target;
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one*1.1f;
	public float time = 0.4f;
	TButton btn;
	void Awake(){
		btn = GetComponent<TButton>();
		// target falls back to this object.
		if(target == null){
			target = gameObject;
		}
		if(null != btn){
			btn.interactableChanged += (v)=>{
				if(!v){
					OnEnable();
				}
			};
		}
	}
	public void OnPointerDown (PointerEventData eventData)
	{
		if(!btn.interactable)return;
		LeanTween.scale(target,to,time);
	}
	public void OnPointerUp (PointerEventData eventData)
	{
		if(!btn.interactable)return;
		LeanTween.scale(target,from,time);
	}
	public void OnPointerExit (PointerEventData eventData)
	{
		if(!btn.interactable)return;
		LeanTween.scale(target,from,time);
	}
	void OnEnable(){
		target.transform.localScale = from;
	}
	void OnDisable(){
		target.transform.localScale = from;
	}
}
