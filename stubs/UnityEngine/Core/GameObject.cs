// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. A named node holding a Transform and components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal Transform m_Transform;
		internal List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_Destroying;
		string m_Tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			m_Transform = Transform.CreateFor(this);
			m_Components.Add(m_Transform);
			EngineLoop.RegisterGameObject(this);
		}

		public Transform transform
		{
			get { return m_Transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		/// <summary>
		/// Any integer is stored here, while Unity logs an error and keeps the old layer when the
		/// value is outside 0 to 31.
		/// </summary>
		public int layer { get; set; }

		public string tag
		{
			get { return m_Tag; }
			// Any string is accepted, while Unity throws when the tag is not in the project's tag
			// list.
			set { m_Tag = value ?? "Untagged"; }
		}

		public bool activeSelf
		{
			get { return m_ActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_Transform; t != null; t = t.m_Parent)
				{
					GameObject go = t.m_GameObject;
					if (go == null || !go.m_ActiveSelf)
					{
						return false;
					}
				}
				return !m_Destroyed;
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value || m_Destroyed)
			{
				return;
			}
			bool was = activeInHierarchy;
			m_ActiveSelf = value;
			bool now = activeInHierarchy;
			if (was != now)
			{
				if (now)
				{
					EngineLoop.Activate(this);
				}
				else
				{
					EngineLoop.Deactivate(this);
				}
			}
		}

		// ---- components ----

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type componentType)
		{
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType))
			{
				Debug.LogError("AddComponent asking for invalid type");
				return null;
			}
			if (componentType == typeof(Transform))
			{
				return m_Transform;
			}
			if (componentType == typeof(RectTransform))
			{
				return EnsureRectTransform();
			}
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				AddRequired(req.m_Type0);
				AddRequired(req.m_Type1);
				AddRequired(req.m_Type2);
			}
			if (Attribute.IsDefined(componentType, typeof(DisallowMultipleComponent), true) && GetComponent(componentType) != null)
			{
				Debug.LogError("Can't add component '" + componentType.Name + "' to " + name + " because such a component is already added to the game object!");
				return null;
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			AttachComponent(c);
			EngineLoop.ComponentAdded(c);
			return c;
		}

		void AddRequired(Type t)
		{
			if (t != null && GetComponent(t) == null)
			{
				AddComponent(t);
			}
		}

		// Puts a RectTransform in place of the plain Transform, keeping parent, children and pose.
		internal RectTransform EnsureRectTransform()
		{
			RectTransform rt = m_Transform as RectTransform;
			if (rt != null)
			{
				return rt;
			}
			Transform old = m_Transform;
			rt = new RectTransform();
			rt.TakeOver(old);
			m_Components[m_Components.IndexOf(old)] = rt;
			m_Transform = rt;
			old.m_GameObject = null;
			old.m_Destroyed = true;
			return rt;
		}

		// Adds a component with no lifecycle message (the caller sends them).
		internal void AttachComponent(Component c)
		{
			c.m_GameObject = this;
			m_Components.Add(c);
			EngineLoop.RegisterComponent(c);
		}

		public T GetComponent<T>()
		{
			for (int i = 0; i < m_Components.Count; i++)
			{
				if (m_Components[i] is T)
				{
					return (T)(object)m_Components[i];
				}
			}
			return default(T);
		}

		internal Component GetComponent(Type type)
		{
			for (int i = 0; i < m_Components.Count; i++)
			{
				if (type.IsInstanceOfType(m_Components[i]))
				{
					return m_Components[i];
				}
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			CollectOwn(list);
			return list.ToArray();
		}

		void CollectOwn<T>(List<T> list)
		{
			for (int i = 0; i < m_Components.Count; i++)
			{
				if (m_Components[i] is T)
				{
					list.Add((T)(object)m_Components[i]);
				}
			}
		}

		public T GetComponentInChildren<T>()
		{
			return FindInChildren<T>(this, false);
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return FindInChildren<T>(this, includeInactive);
		}

		static T FindInChildren<T>(GameObject go, bool includeInactive)
		{
			if (!includeInactive && !go.activeInHierarchy)
			{
				return default(T);
			}
			T own = go.GetComponent<T>();
			if (own != null)
			{
				return own;
			}
			List<Transform> children = go.m_Transform.m_Children;
			for (int i = 0; i < children.Count; i++)
			{
				T found = FindInChildren<T>(children[i].m_GameObject, includeInactive);
				if (found != null)
				{
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			CollectInChildren(this, includeInactive, list);
			return list.ToArray();
		}

		static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !go.activeInHierarchy)
			{
				return;
			}
			go.CollectOwn(list);
			List<Transform> children = go.m_Transform.m_Children;
			for (int i = 0; i < children.Count; i++)
			{
				CollectInChildren(children[i].m_GameObject, includeInactive, list);
			}
		}

		// Self first, then the parents; inactive objects are skipped.
		internal T GetComponentInParent<T>()
		{
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
			{
				GameObject go = t.m_GameObject;
				if (!go.activeInHierarchy)
				{
					continue;
				}
				T found = go.GetComponent<T>();
				if (found != null)
				{
					return found;
				}
			}
			return default(T);
		}

		// Finds an active object by name, or by a path such as "a/b" ("/a/b" starts at a root).
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			bool fromRoot = name[0] == '/';
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in EngineLoop.LiveGameObjects())
			{
				if (go.m_Destroyed || go.name != parts[parts.Length - 1] || !go.activeInHierarchy)
				{
					continue;
				}
				Transform t = go.m_Transform;
				bool ok = true;
				for (int i = parts.Length - 2; i >= 0 && ok; i--)
				{
					t = t.m_Parent;
					ok = t != null && t.m_GameObject.name == parts[i];
				}
				if (ok && (!fromRoot || t.m_Parent == null))
				{
					return go;
				}
			}
			return null;
		}
	}
}
