using UnityEngine;

/// <summary>
/// How one troop kind (or a hero) forms up and fights. Each soldier takes a size by size cell of
/// its group, bestGroupLayout.x soldiers to a row. fps holds a rate for each WRoleActionDefine.
/// </summary>
[System.Serializable]
public class BattleSoldierSetting
{
    public int distance;
    public Vector2 bestGroupLayout;
    public int maxGroup;
    public int horMaxSize;
    public int[] fps;
    public Vector2 attackInterval;
    public int attackDistance;
    public Vector2 speed;
    public float size;
}
