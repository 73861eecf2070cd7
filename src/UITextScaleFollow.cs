/*
 * Stretches this object horizontally to a Text's preferred width relative to InitWidth. Example:
 * InitWidth 63 and preferred width 126 give x scale 2.
 */
using UnityEngine;
using UnityEngine.UI;
[ExecuteInEditMode]
public class UITextScaleFollow : MonoBehaviour {
	public RectTransform RectTrans;
    public Text Text;
	public float InitWidth = 63;
	public Vector3 Offset ;
    private int mPW = 0;
    private Vector3 mTempScale = Vector3.one;
    private Vector3 mTmpOffset = Vector3.zero;


    void Update() 
	{
		if(RectTrans ==null) return;
        if(Text == null) return;
        // Prevents division by zero in the scale below.
        if(InitWidth == 0) return;
        if(mPW != (int)Text.preferredWidth)
        {
            mPW = (int)Text.preferredWidth;
        }

        mTempScale.x = 1.0f / InitWidth * mPW;
        transform.localScale = mTempScale;
        transform.localPosition = Text.transform.localPosition +  Offset;
	}

}
