/*
 * Tints a target Graphic by TButton state: the down color while pressed, normal on release, exit
 * or enable, and disable when the button turns non-interactable. SetColor checks interactable
 * itself, so no pointer event can replace the disable color. A null target leaves every call doing
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(TButton))]
public class ButtonColorSwitch : MonoBehaviour ,IPointerDownHandler,IPointerUpHandler,IPointerExitHandler{
	public Graphic target;
	public Color normal;
	public Color down = Color.white;
	public Color disable = Color.white;
	TButton btn;
	void Awake(){
		btn = GetComponent<TButton>();
		SetColor(normal);
		btn.interactableChanged += (v)=>{
			if(v){
				SetColor(normal);
			}else{
				SetColor(disable);
			}
		};
	}
	void SetColor(Color c){
		if(target != null){
			if(btn.interactable){
				target.color = c;
			}else{
				target.color = disable;
			}
		}
	}
	public void OnPointerDown (PointerEventData eventData)
	{
		SetColor(down);
	}
	public void OnPointerUp (PointerEventData eventData)
	{
		SetColor(normal);
	}
	public void OnPointerExit (PointerEventData eventData)
	{
		SetColor(normal);
	}
	void OnEnable(){
		SetColor(normal);
	}
}
