/*
 * Applies TTextStyleManager styles by id to target for normal, down and disable states, and
 * disable wins whenever the button is not interactable. The button's warning flag restyles a
 * separate warningTarget and restores its saved original id when cleared. Without a warningTarget
 * it styles target with the warning id instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(TButton))]
public class ButtonTextColorSwitch : MonoBehaviour ,IPointerDownHandler,IPointerUpHandler,IPointerExitHandler{
	public TText target;
	public TText warningTarget;
	public int normal;
	public int down;
	public int disable;
	public int warning;
	TButton btn;
	int warningTarget_oldid;
	void Awake(){
		btn = GetComponent<TButton>();
		if(warningTarget!=null){
			// The id saved here is what clearing the warning restores.
			warningTarget_oldid = warningTarget.fontStyleID;
		}
		SetColor(normal);
		btn.interactableChanged += (v)=>{
			if(v){
				SetColor(normal);
			}else{
				SetColor(disable);
			}
		};
		btn.warningChanged +=(v)=>{
			if(v){
				if(warningTarget){
					TTextStyleManager.SetStyle(warning,warningTarget);
					SetColor(normal);
				}else{
					// This warning style lasts only until the next pointer event or state change
					// restyles target.
					SetColor(warning);
				}
			}else{
				if(warningTarget){
					TTextStyleManager.SetStyle(warningTarget_oldid,warningTarget);
					SetColor(normal);
				}else{
					SetColor(normal);
				}
				
			}
		};
	}
	void SetColor(int c){
		if(target != null){
			int _c;
			if(btn.interactable){
				_c = c;
			}else{
				_c = disable;
			}
			TTextStyleManager.SetStyle(_c,target);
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
