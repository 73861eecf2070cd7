// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. Base of every engine object.
using System;

namespace UnityEngine
{
	public enum HideFlags
	{
		None = 0,
		NotEditable = 8
	}

	public class Object
	{
		static int s_NextInstanceID = 0;

		int m_InstanceID;
		string m_Name;
		internal bool m_Destroyed;

		public Object()
		{
			m_InstanceID = NextInstanceID();
		}

		static int NextInstanceID()
		{
			// Unity hands out negative ids to objects created at run time.
			return System.Threading.Interlocked.Decrement(ref s_NextInstanceID);
		}

		public virtual string name
		{
			get { return m_Name ?? ""; }
			set { m_Name = value; }
		}

		public HideFlags hideFlags { get; set; }

		public int GetInstanceID()
		{
			return m_InstanceID;
		}

		public override int GetHashCode()
		{
			return m_InstanceID;
		}

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (ReferenceEquals(o, null) && other != null)
			{
				return false;
			}
			return CompareBaseObjects(this, o);
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		internal bool IsAlive
		{
			get { return !m_Destroyed; }
		}

		static bool CompareBaseObjects(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.m_Destroyed;
			bool bNull = ReferenceEquals(b, null) || b.m_Destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator ==(Object x, Object y)
		{
			return CompareBaseObjects(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !CompareBaseObjects(x, y);
		}

		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null) && !exists.m_Destroyed;
		}

		// Destroy is deferred to the end of the frame.
		public static void Destroy(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.m_Destroyed)
			{
				return;
			}
			EngineLoop.ScheduleDestroy(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.m_Destroyed)
			{
				return;
			}
			EngineLoop.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// There is a single scene: every object is kept anyway.
		}

		public static Object Instantiate(Object original)
		{
			return ObjectCloner.Clone(original, null, false, default(Vector3), default(Quaternion));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
		{
			return ObjectCloner.Clone(original, parent, true, position, rotation);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)ObjectCloner.Clone(original, null, false, default(Vector3), default(Quaternion));
		}

		// Used by Instantiate for objects that are not part of a hierarchy (materials, assets...).
		internal Object ShallowCopy()
		{
			Object copy = (Object)MemberwiseClone();
			copy.m_InstanceID = NextInstanceID();
			copy.m_Destroyed = false;
			return copy;
		}
	}
}
