using SLua;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A formation of sprite roles that moves and faces as one, such as the troop on a marching line.
/// Each role keeps an offset in the group's frame: x to the right of the facing, z along it.
/// </summary>
[CustomLuaClass]
public class WRoleGroup
{
    /// <summary>
    /// roles and offset are parallel lists; add only through AddRole.
    /// </summary>
    public List<WAnimationRolePic> roles = new List<WAnimationRolePic>();

    public List<Vector3> offset = new List<Vector3>();

    public WRoleActionDefine actionStatus;

    private bool _active = true;

    private Vector2 _dir2 = new Vector2(0, 1);

    private Vector3 _position = Vector3.zero;

    public bool active
    {
        get
        {
            return _active;
        }
        set
        {
            _active = value;
            for (int i = 0; i < roles.Count; i++)
            {
                roles[i].active = value;
            }
        }
    }

    /// <summary>
    /// The facing on the ground plane (x, z). Every role turns to it.
    /// </summary>
    public Vector2 dir2
    {
        get
        {
            return _dir2;
        }
        set
        {
            _dir2 = value;
            for (int i = 0; i < roles.Count; i++)
            {
                roles[i].dir = value;
            }
            position = _position;
        }
    }

    public Vector3 position
    {
        get
        {
            return _position;
        }
        set
        {
            _position = value;
            for (int i = 0; i < roles.Count; i++)
            {
                roles[i].localPosition = GetRolePosition(offset[i]);
            }
        }
    }

    /// <summary>
    /// How far the formation reaches along its facing, from the foremost role to the last.
    /// </summary>
    public float length
    {
        get
        {
            if (offset.Count == 0)
            {
                return 0;
            }
            float min = offset[0].z;
            float max = offset[0].z;
            for (int i = 1; i < offset.Count; i++)
            {
                min = Mathf.Min(min, offset[i].z);
                max = Mathf.Max(max, offset[i].z);
            }
            return max - min;
        }
    }

    public void AddRole(WAnimationRolePic role, Vector3 offset)
    {
        this.roles.Add(role);
        this.offset.Add(offset);
        role.dir = _dir2;
        role.active = _active;
        role.localPosition = GetRolePosition(offset);
    }

    /// <summary>
    /// Each role is cleared before the lists drop it.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < roles.Count; i++)
        {
            roles[i].Clear();
        }
        roles.Clear();
        offset.Clear();
    }

    Vector3 GetRolePosition(Vector3 roleOffset)
    {
        Vector3 forward = TMathf.V2t3(_dir2).normalized;
        Vector3 right = Vector3.Cross(Vector3.up, forward);
        return _position + right * roleOffset.x + forward * roleOffset.z;
    }
}
