/*
 * Each time colorChanged differs from the last applied value, writes every listed text's colors
 * back through their setters. texts defaults to the child Text components found at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonStyle : MonoBehaviour {

	[Range(0,255)]
	public float colorChanged;
	public Text[] texts;
	float lastColorChange = -1;
	void Start(){
		if(texts ==null || texts.Length == 0){
			texts = GetComponentsInChildren<Text>();
		}
	}
	void Update () {
		if(colorChanged!=lastColorChange)
		{
			if(texts!=null && texts.Length > 0){
				lastColorChange = colorChanged;
				foreach(Text t in texts){
					if(t is TText){
						TText tt = t as TText;
						tt.gradientBottomColor = tt.gradientBottomColor;
						tt.gradientTopColor = tt.gradientTopColor;
						tt.shadowColor = tt.shadowColor;
					}
					if(t){
						t.color = t.color;
					}
				}
			}
		}
	}
}
