/*
 * Moves and shows or hides a set of roles as one unit. Each role's own offset is stored at the
 * same index in `offset`. Setting `position` places every role at its offset plus the group
 * position, and `active` passes its flag to every member.
 */
using SLua;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一个组,可设置位置、激活
/// </summary>
[CustomLuaClass]
public class CRoleGroup {

	public List<WAnimationRoleInterface> roles = new List<WAnimationRoleInterface>();

	private bool _active = true;

	/// <summary>
	/// Kept parallel to `roles`: entry i is the offset of role i, and AddRole and Clear keep both
	/// lists in step.
	/// </summary>
	public List<Vector3> offset= new List <Vector3> ();

	private Vector3 _position = Vector3.zero;

	public Vector3 position {
		get {
			return _position;
		}
		set {
			_position = value;
			for (int i = 0; i < roles.Count; i++) {
				Vector3 pos = offset[i] + value;
				roles [i].localPosition = pos;
			}
		}
	}

	public bool active {
		get {
			return _active;
		}
		set {
			_active = value;
			for (int i = 0; i < roles.Count; i++) {
				roles[i].active = value;
			}
		}
	}

	public void AddRole(WAnimationRoleInterface role, Vector3 offset) {
		this.roles.Add (role);
		this.offset.Add (offset);
		// A role added later is placed against the current group position right away, so it lines
		// up with the roles already in the group.
		Vector3 pos = offset + position;
		role.localPosition = pos;
	}

	public void Clear() {
		for (int i = 0; i < roles.Count; ++i) {
			// Each role clears itself first, and only then are both lists emptied.
			roles [i].Clear ();
		}
		this.roles.Clear ();
		this.offset.Clear ();
	}


}
