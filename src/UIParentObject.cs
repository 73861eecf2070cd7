/*
 * Makes listed objects follow this transform without being its children. During play, Update
 * pushes position, scale and angles to each FollowItem whenever the transform has changed. Each
 * item applies only the parts whose follow flag is set, adding its stored offset. Enabling or
 * disabling this component switches items that have followActive on or off. The Keep methods
 * register an object through AddItem and record its current offset from this transform.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;
[ExecuteInEditMode]
[CustomLuaClass]//lua中调用的类
public class UIParentObject : MonoBehaviour {
	[System.Serializable]
	public class FollowItem 
	{
		public GameObject obj;
		public Vector3 posOffset;
		public Vector3 scaleOffset;
		public Vector3 angleOffset;

		public bool followPosition;
		public bool followScale;
		public bool followAngle;
		public bool followActive;
		public void SetActive(bool active)
		{
			if(null != obj && followActive)
			{
				obj.SetActive(active);
			}
		}

		public void SetPosition(Vector3 pos) 
		{
			if(null != obj && followPosition) 
			{
				// The world position plus the world posOffset is converted into the follower's parent
				// space. The follower needs a parent.
				obj.transform.localPosition = obj.transform.parent.InverseTransformPoint(pos + posOffset);
			}
		}

		public void SetScale(Vector3 scale) 
		{
			if(null != obj && followScale)
			{
				// Scale follows additively. Example: parent scale 1 and follower 2 give an offset
				// of 1, so a parent scale of 3 makes the follower 4.
				obj.transform.localScale = scale + scaleOffset;
			}
		}

		public void SetAngle(Vector3 angle) 
		{
			if(null != obj && followAngle)
			{
				obj.transform.localEulerAngles = angle + angleOffset;
			}
		}
	}

	public FollowItem[] follows;
	private bool needUpdate;

	void Update () 
	{
		// In edit mode nothing is pushed. hasChanged is cleared only after a push, so with no
		// follows it stays set.
		needUpdate = transform.hasChanged && Application.isPlaying;
		if(needUpdate && follows!=null && follows.Length>0) 
		{
			for(int i=0,max=follows.Length;i<max;i++)
			{
				follows[i].SetPosition(transform.position);
				follows[i].SetScale(transform.localScale);
				follows[i].SetAngle(transform.localEulerAngles);
			}
			transform.hasChanged = false;
		}
	}

	void OnEnable()
	{
		SetFollowsActive(true);
	}

	void OnDisable()
	{
		SetFollowsActive(false);
	}

	private void SetFollowsActive(bool active)
	{
		if(follows == null || follows.Length<=0) return;
		
		for(int i=0,max=follows.Length;i<max;i++)
		{
			follows[i].SetActive(active);
		}
	}

	private FollowItem AddItem(GameObject obj) 
	{
		FollowItem item = new FollowItem();
		item.obj = obj;
		if(follows == null) 
		{
			follows = new FollowItem[1];
			follows[0] = item;
		} else 
		{
			List<FollowItem> list = new List<FollowItem>( follows );
			for(int i=0,max=list.Count;i<max;i++)
			{
				// An object already listed, matched by instance ID, reuses its item, so successive
				// Keep calls combine their flags on one entry.
				if(list[i].obj.GetInstanceID() == obj.GetInstanceID()) 
				{
					item = list[i];
				}
			}
			if(!list.Contains(item))
			{
				list.Add(item);
			}
			follows = list.ToArray();
		}
		return item;
	}

	public void RemoveItem(GameObject obj) 
	{
		// Only the first entry for the object is removed.
		List<FollowItem> list = new List<FollowItem>( follows );
		for(int i=0,max=list.Count;i<max;i++)
		{
			if(list[i].obj.GetInstanceID() == obj.GetInstanceID()) 
			{
				list.RemoveAt(i);
				break;
			}
		}
		follows = list.ToArray();
	}

	public void KeepPosFollow(GameObject obj) 
	{
		FollowItem item = AddItem(obj);
		item.followActive = true;
		item.followPosition = true;
		// The offset is in world space, matching how SetPosition adds it before converting to the
		// follower's parent space.
		item.posOffset = obj.transform.position - transform.position;
	}

	public void KeepScaleFollow(GameObject obj) 
	{
		FollowItem item = AddItem(obj);
		item.followActive = true;
		item.followScale = true;
		item.scaleOffset = obj.transform.localScale - transform.localScale;
	}

	public void KeepAngleFollow(GameObject obj) 
	{
		FollowItem item = AddItem(obj);
		item.followActive = true;
		item.followAngle = true;
		item.angleOffset = obj.transform.localEulerAngles - transform.localEulerAngles;
	}




}
