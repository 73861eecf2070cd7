using UnityEngine;

/**
 * 路径
 * */
[SLua.CustomLuaClass]
public class PathPosition : MonoBehaviour {

    /** 路径坐标 */
    public Vector3[] postions;
}
