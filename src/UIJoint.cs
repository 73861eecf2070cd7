using UnityEngine;
using SLua;

/// <summary>
/// The place of a child among the children of its UIParentJoint: lower orders come first.
/// </summary>
[CustomLuaClass]
public class UIJoint : MonoBehaviour
{
	public int order;
}
