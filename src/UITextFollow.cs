/*
 * Places this object just right of a Text by offsetting it by the text's preferred width plus
 * Offset, each frame and in edit mode.
 */
using UnityEngine;
using UnityEngine.UI;
[ExecuteInEditMode]
public class UITextFollow : MonoBehaviour 
{
    public Text Text;
	public Vector3 Offset ;
    private int mPW =0 ;
    private Vector3 mTmpOffset = Vector3.zero;


    void Update() 
	{
        if(Text==null) return;
        // The stored offset is refreshed only when the integer part of the preferred width
        // changes.
        if(mPW != (int)Text.preferredWidth)
        {
            mPW = (int)Text.preferredWidth;
            mTmpOffset.x = Text.preferredWidth;
        }

        transform.localPosition = Text.transform.localPosition + mTmpOffset + Offset;
	}

}
