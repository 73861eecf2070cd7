using UnityEngine;
using SLua;

/// <summary>
/// Holds children in the order of their UIJoint. index tells this joint apart from the other
/// joints of the same view, for the scripts that look joints up.
/// </summary>
[CustomLuaClass]
public class UIParentJoint : MonoBehaviour
{
	public int index;

	/// <summary>
	/// Puts child under this joint with the given order: after every child whose order is not
	/// larger, before the first that is. A child without a UIJoint gets one. Children without a
	/// UIJoint stay ahead of it.
	/// </summary>
	public void AddChild(Transform child, int order)
	{
		UIJoint joint = child.GetComponent<UIJoint>();
		if (joint == null)
		{
			joint = child.gameObject.AddComponent<UIJoint>();
		}
		joint.order = order;
		child.SetParent(transform, false);
		child.SetAsLastSibling();
		int sibling = transform.childCount - 1;
		while (sibling > 0)
		{
			UIJoint before = transform.GetChild(sibling - 1).GetComponent<UIJoint>();
			if (before == null || before.order <= order)
			{
				break;
			}
			sibling--;
		}
		child.SetSiblingIndex(sibling);
	}
}
