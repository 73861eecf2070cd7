/*
 * Swaps a button's sprite by pressed and interactable state by writing sprite names to an
 * ImageExtension, not by assigning sprites. Missing down or disable sprites fall back to normal.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(TButton))]
public class ButtonImageSwitch : MonoBehaviour ,IPointerDownHandler,IPointerUpHandler,IPointerExitHandler{
	public Image image;
	public Sprite normal;
	public Sprite down;
	public Sprite disable;
	TButton btn;
	ImageExtension ie;
	void Awake(){
		btn = GetComponent<TButton>();
		if(down == null){
			down = normal;
		}
		if(disable == null){
			disable = normal;
		}
		SetSprite(normal);
		btn.interactableChanged += (v)=>{
			if(v){
				SetSprite(normal);
			}else{
				SetSprite(disable);
			}
		};
	}
	void SetSprite(Sprite s){
		// The ImageExtension is added on the first SetSprite, which Awake makes. It is linked to
		// image through a cast, so image must be a TImage.
		if(ie == null){
			ie = gameObject.AddComponent<ImageExtension>();
			ie.relativeImage = (TImage)image;
		}
		if(image != null){
			if(btn.interactable){
				if(s!=null){
					ie.spriteName = s.name;
				}
			}else{
				if(disable != null){
					ie.spriteName = disable.name;
				}
			}
		}
	}
	public void OnPointerDown (PointerEventData eventData)
	{
		SetSprite(down);
	}
	public void OnPointerUp (PointerEventData eventData)
	{
		SetSprite(normal);
	}
	public void OnPointerExit (PointerEventData eventData)
	{
		SetSprite(normal);
	}
	void OnEnable(){
		SetSprite(normal);
	}
}
