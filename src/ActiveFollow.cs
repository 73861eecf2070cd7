/*
 * Mirrors this component's enabled state onto every object in follows, activating them on enable
 * and deactivating them on disable, in edit mode too.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 跟随active事件
/// </summary>
[ExecuteInEditMode]
public class ActiveFollow : MonoBehaviour 
{
	public GameObject[] follows;

	private void SetFollowsActive(bool active)
	{
		if(follows == null) return;
		for(int i=0,max=follows.Length;i<max;i++)
		{
			follows[i].SetActive(active);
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
}
