// Stand-in for the Unity engine (UnityEngine): the frame loop that plays the engine's part. The host or a test calls Tick once a frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		struct PendingInvoke
		{
			public MonoBehaviour owner;
			public string method;
			public double at;
		}

		static List<GameObject> s_GameObjects = new List<GameObject>();
		// Components whose type has Start, Update or LateUpdate, in the order they were added.
		static List<Component> s_FrameComponents = new List<Component>();
		static List<Object> s_Destroys = new List<Object>();
		static List<PendingInvoke> s_Invokes = new List<PendingInvoke>();

		internal static double s_Time;
		static double s_Realtime;
		internal static bool s_InFrame;
		internal static bool s_InEndOfFrame;

		// Set by Application.Quit().
		public static bool quitRequested;

		// One frame: pending Start calls, Update, due Invokes, coroutine steps, LateUpdate,
		// end-of-frame coroutines, then the destroys asked for with Destroy.
		public static void Tick(float deltaTime = 1f / 30f)
		{
			if (deltaTime < 0f)
			{
				deltaTime = 0f;
			}
			Time.frameCount = Time.frameCount + 1;
			// The frame time is taken as given apart from the clamp to zero: there is no upper
			// cap, while Unity limits Time.deltaTime to Time.maximumDeltaTime (a third of a second
			// by default) after a long frame.
			Time.deltaTime = deltaTime * Time.timeScale;
			s_Time += Time.deltaTime;
			Time.time = (float)s_Time;
			s_Realtime += deltaTime;
			Time.realtimeSinceStartup = (float)s_Realtime;
			s_InFrame = true;
			try
			{
				RunStarts();
				RunUpdates(EngineMessage.Update);
				RunInvokes();
				CoroutineRunner.StepFrame();
				RunUpdates(EngineMessage.LateUpdate);
				s_InEndOfFrame = true;
				CoroutineRunner.StepEndOfFrame();
				RunDestroys();
			}
			finally
			{
				s_InFrame = false;
				s_InEndOfFrame = false;
				Compact();
			}
		}

		// Destroys every live object (with OnDisable / OnDestroy) and clears all engine state.
		public static void Reset()
		{
			foreach (GameObject go in s_GameObjects.ToArray())
			{
				if (!go.m_Destroyed && go.transform.m_Parent == null)
				{
					DestroyGameObject(go);
				}
			}
			// Objects made by OnDestroy handlers while resetting go too, without messages.
			foreach (GameObject go in s_GameObjects)
			{
				foreach (Component c in go.m_Components)
				{
					c.m_Destroyed = true;
				}
				go.m_Destroyed = true;
			}
			s_GameObjects.Clear();
			s_FrameComponents.Clear();
			s_Destroys.Clear();
			s_Invokes.Clear();
			CoroutineRunner.Clear();
			s_Time = 0.0;
			s_Realtime = 0.0;
			s_InFrame = false;
			s_InEndOfFrame = false;
			Time.frameCount = 0;
			Time.deltaTime = 0f;
			Time.time = 0f;
			Time.realtimeSinceStartup = 0f;
			Time.timeScale = 1f;
			quitRequested = false;
		}

		// Sends OnApplicationPause(paused) to the active components, as when the app goes to the background.
		public static void SendApplicationPause(bool paused)
		{
			object[] args = new object[] { paused };
			foreach (GameObject go in s_GameObjects.ToArray())
			{
				if (go.m_Destroyed || !go.activeInHierarchy)
				{
					continue;
				}
				foreach (Component c in go.m_Components.ToArray())
				{
					MethodInfo m = MessageCache.Get(c.GetType(), EngineMessage.OnApplicationPause);
					if (m != null && !c.m_Destroyed && c.IsEnabledFlag)
					{
						MessageCache.Call(m, c, args);
					}
				}
			}
		}

		// ---- registration ----

		internal static void RegisterGameObject(GameObject go)
		{
			s_GameObjects.Add(go);
		}

		internal static void RegisterComponent(Component c)
		{
			if (MessageCache.HasFrameMessages(c.GetType()))
			{
				s_FrameComponents.Add(c);
			}
		}

		internal static IEnumerable<GameObject> LiveGameObjects()
		{
			return s_GameObjects.ToArray();
		}

		static void Compact()
		{
			s_GameObjects.RemoveAll(g => g.m_Destroyed);
			s_FrameComponents.RemoveAll(c => c.m_Destroyed);
			s_Invokes.RemoveAll(i => i.owner.m_Destroyed);
			CoroutineRunner.Compact();
		}

		// ---- frame phases ----

		static bool Runs(Component c)
		{
			return !c.m_Destroyed && c.IsEnabledFlag && c.m_GameObject != null && c.m_GameObject.activeInHierarchy;
		}

		static void RunStarts()
		{
			// Components added by a Start call get their own Start in the same pass.
			for (int i = 0; i < s_FrameComponents.Count; i++)
			{
				Component c = s_FrameComponents[i];
				if (c.m_Awoken && !c.m_Started && Runs(c))
				{
					c.m_Started = true;
					MessageCache.Send(c, EngineMessage.Start);
				}
			}
		}

		static void RunUpdates(EngineMessage message)
		{
			int n = s_FrameComponents.Count;
			for (int i = 0; i < n; i++)
			{
				Component c = s_FrameComponents[i];
				if (c.m_Started && Runs(c))
				{
					MethodInfo m = MessageCache.Get(c.GetType(), message);
					if (m != null)
					{
						MessageCache.Call(m, c, null);
					}
				}
			}
		}

		internal static void ScheduleInvoke(MonoBehaviour owner, string method, float time)
		{
			s_Invokes.Add(new PendingInvoke { owner = owner, method = method, at = s_Time + time });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			s_Invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && i.method == method);
		}

		static void RunInvokes()
		{
			List<PendingInvoke> due = null;
			for (int i = 0; i < s_Invokes.Count; i++)
			{
				if (s_Invokes[i].at <= s_Time)
				{
					(due ?? (due = new List<PendingInvoke>())).Add(s_Invokes[i]);
					s_Invokes.RemoveAt(i);
					i--;
				}
			}
			if (due == null)
			{
				return;
			}
			foreach (PendingInvoke p in due)
			{
				if (p.owner.m_Destroyed)
				{
					continue;
				}
				MethodInfo m = MessageCache.ByName(p.owner.GetType(), p.method);
				if (m == null)
				{
					Debug.LogError("Trying to Invoke method: " + p.owner.GetType().Name + "." + p.method + " couldn't be called.");
					continue;
				}
				MessageCache.Call(m, p.owner, null);
			}
		}

		// ---- destroy ----

		internal static void ScheduleDestroy(Object obj)
		{
			s_Destroys.Add(obj);
		}

		static void RunDestroys()
		{
			// Destroys asked for by OnDestroy handlers run in the same pass.
			for (int guard = 0; guard < 100 && s_Destroys.Count > 0; guard++)
			{
				List<Object> due = s_Destroys;
				s_Destroys = new List<Object>();
				foreach (Object o in due)
				{
					DestroyNow(o);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed)
			{
				return;
			}
			GameObject go = obj as GameObject;
			if (go != null)
			{
				DestroyGameObject(go);
				return;
			}
			if (obj is Transform)
			{
				Debug.LogError("Can't destroy Transform component of '" + obj.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
				return;
			}
			Component c = obj as Component;
			if (c != null)
			{
				DestroyComponent(c);
				return;
			}
			obj.m_Destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c.m_EnableSent)
			{
				c.m_EnableSent = false;
				MessageCache.Send(c, EngineMessage.OnDisable);
			}
			if (c.m_Awoken && !c.m_Destroyed)
			{
				MessageCache.Send(c, EngineMessage.OnDestroy);
			}
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				CoroutineRunner.StopAll(mb);
			}
			if (c.m_GameObject != null)
			{
				c.m_GameObject.m_Components.Remove(c);
			}
			c.m_Destroyed = true;
		}

		static void CollectTree(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			List<Transform> children = go.m_Transform.m_Children;
			for (int i = 0; i < children.Count; i++)
			{
				CollectTree(children[i].m_GameObject, list);
			}
		}

		// OnDisable on what was active, OnDestroy on every awoken component, then the whole subtree is gone.
		static void DestroyGameObject(GameObject go)
		{
			if (go.m_Destroyed || go.m_Destroying)
			{
				return;
			}
			List<GameObject> tree = new List<GameObject>();
			CollectTree(go, tree);
			foreach (GameObject g in tree)
			{
				g.m_Destroying = true;
			}
			if (go.activeInHierarchy)
			{
				Deactivate(go);
			}
			foreach (GameObject g in tree)
			{
				foreach (Component c in g.m_Components.ToArray())
				{
					if (c.m_Awoken && !c.m_Destroyed)
					{
						MessageCache.Send(c, EngineMessage.OnDestroy);
					}
				}
			}
			Transform parent = go.m_Transform.m_Parent;
			go.m_Transform.Reparent(null, -1);
			Transform.ChildrenChanged(parent);
			foreach (GameObject g in tree)
			{
				foreach (Component c in g.m_Components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null)
					{
						CoroutineRunner.StopAll(mb);
					}
					c.m_Destroyed = true;
					c.m_EnableSent = false;
				}
				g.m_Destroyed = true;
			}
		}

		// ---- activation ----

		static void AwakeAndEnable(Component c)
		{
			GameObject go = c.m_GameObject;
			if (!c.m_Awoken)
			{
				c.m_Awoken = true;
				MessageCache.Send(c, EngineMessage.Awake);
			}
			if (!c.m_Destroyed && !c.m_EnableSent && c.IsEnabledFlag && go.activeInHierarchy)
			{
				c.m_EnableSent = true;
				MessageCache.Send(c, EngineMessage.OnEnable);
			}
		}

		internal static void ComponentAdded(Component c)
		{
			if (c.m_GameObject.activeInHierarchy)
			{
				AwakeAndEnable(c);
			}
		}

		// The object has become active in the hierarchy: Awake (first time) and OnEnable down the tree.
		internal static void Activate(GameObject go)
		{
			if (go.m_Destroyed || !go.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in go.m_Components.ToArray())
			{
				if (c.m_Destroyed || !ReferenceEquals(c.m_GameObject, go))
				{
					continue;
				}
				if (!go.activeInHierarchy)
				{
					return;
				}
				AwakeAndEnable(c);
			}
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
			{
				Activate(child.m_GameObject);
			}
		}

		// The object has become inactive in the hierarchy: OnDisable down the tree, coroutines stop.
		internal static void Deactivate(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				if (c.m_EnableSent)
				{
					c.m_EnableSent = false;
					MessageCache.Send(c, EngineMessage.OnDisable);
				}
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null)
				{
					CoroutineRunner.StopAll(mb);
				}
			}
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
			{
				if (child.m_GameObject.m_ActiveSelf)
				{
					Deactivate(child.m_GameObject);
				}
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			GameObject go = b.m_GameObject;
			if (go == null || b.m_Destroyed || !go.activeInHierarchy)
			{
				return;
			}
			if (b.m_Enabled)
			{
				AwakeAndEnable(b);
			}
			else if (b.m_EnableSent)
			{
				b.m_EnableSent = false;
				MessageCache.Send(b, EngineMessage.OnDisable);
			}
		}

		internal static void ParentChanged(Transform t, bool wasActive)
		{
			GameObject go = t.m_GameObject;
			bool now = go.activeInHierarchy;
			if (wasActive && !now)
			{
				Deactivate(go);
			}
			else if (!wasActive && now)
			{
				Activate(go);
			}
			SendToTree(go, EngineMessage.OnTransformParentChanged);
		}

		// Sends a message to the components of an active object.
		internal static void SendToObject(GameObject go, EngineMessage message)
		{
			if (go == null || go.m_Destroyed || !go.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in go.m_Components.ToArray())
			{
				if (!c.m_Destroyed)
				{
					MessageCache.Send(c, message);
				}
			}
		}

		internal static void SendToTree(GameObject go, EngineMessage message)
		{
			SendToObject(go, message);
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
			{
				SendToTree(child.m_GameObject, message);
			}
		}
	}
}
