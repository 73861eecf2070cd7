/*
 * Text subclass that sets the inherited isTailCut flag after the base Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class TailCutText : TText
{
	protected override void Awake ()
	{
		base.Awake ();
		isTailCut = true;
	}
}
