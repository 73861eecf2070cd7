/*
 * Marks an object as draggable by DragCamera, with placement offset.
 */
using UnityEngine;

using Hugula.UGUIExtend;

[SLua.CustomLuaClassAttribute]
public class DragObject : MonoBehaviour
{

    public bool canDrag = true;

    public Vector3 offset = Vector3.zero;
}
