// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// Components pass their name and component lookups on to the GameObject they are attached to,
	/// and read their transform from it. Behaviour adds an enabled flag whose changes go to
	/// EngineLoop. MonoBehaviour hands coroutines to CoroutineRunner and delayed Invokes to
	/// EngineLoop.
	/// </summary>
	public class Component : Object
	{
		internal GameObject m_GameObject;
		// Lifecycle bookkeeping: Awake ran, Start ran, OnEnable ran without a later OnDisable.
		internal bool m_Awoken;
		internal bool m_Started;
		internal bool m_EnableSent;

		public Component()
		{
		}

		public GameObject gameObject
		{
			get { return m_GameObject; }
		}

		public Transform transform
		{
			get { return m_GameObject == null ? null : m_GameObject.transform; }
		}

		public override string name
		{
			get { return m_GameObject == null ? base.name : m_GameObject.name; }
			set
			{
				if (m_GameObject == null)
				{
					base.name = value;
				}
				else
				{
					m_GameObject.name = value;
				}
			}
		}

		// Whether messages such as Update may reach this component (Behaviours can be disabled).
		internal virtual bool IsEnabledFlag
		{
			get { return true; }
		}

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return m_GameObject.GetComponentInChildren<T>();
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return m_GameObject.GetComponentInChildren<T>(includeInactive);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return m_GameObject.GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return m_GameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public T GetComponentInParent<T>()
		{
			return m_GameObject.GetComponentInParent<T>();
		}
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
				{
					return;
				}
				m_Enabled = value;
				EngineLoop.EnabledChanged(this);
			}
		}

		internal override bool IsEnabledFlag
		{
			get { return m_Enabled; }
		}

		public bool isActiveAndEnabled
		{
			get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
			{
				throw new NullReferenceException("routine is null");
			}
			if (m_GameObject == null || !m_GameObject.activeInHierarchy || m_Destroyed)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			return CoroutineRunner.Start(this, routine);
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && ReferenceEquals(routine.m_Owner, this))
			{
				CoroutineRunner.Stop(routine);
			}
		}

		public void StopCoroutine(IEnumerator routine)
		{
			CoroutineRunner.Stop(this, routine);
		}

		public void StopAllCoroutines()
		{
			CoroutineRunner.StopAll(this);
		}

		// Calls the named method (found like a message) after time seconds.
		public void Invoke(string methodName, float time)
		{
			EngineLoop.ScheduleInvoke(this, methodName, time);
		}

		// Drops the pending Invokes of the named method.
		public void CancelInvoke(string methodName)
		{
			EngineLoop.CancelInvoke(this, methodName);
		}
	}
}
