// Stand-in for the Unity engine (UnityEngine): finds the engine messages (Awake, Update ...) a component's type declares, by name, private ones too.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal enum EngineMessage
	{
		Awake,
		OnEnable,
		Start,
		Update,
		LateUpdate,
		OnDisable,
		OnDestroy,
		OnBeforeTransformParentChanged,
		OnTransformParentChanged,
		OnRectTransformDimensionsChange,
		OnApplicationPause,
		OnTransformChildrenChanged,
		Count
	}

	internal static class MessageCache
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static readonly Dictionary<Type, MethodInfo[]> s_Tables = new Dictionary<Type, MethodInfo[]>();
		static readonly Dictionary<(Type, string), MethodInfo> s_ByName = new Dictionary<(Type, string), MethodInfo>();
		static readonly object s_Lock = new object();

		static bool IsEngineBase(Type t)
		{
			return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object);
		}

		// The most derived declaration of a method with this name and parameter list, up to the engine's bases.
		static MethodInfo Find(Type type, string name, Type[] parameters)
		{
			for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Declared))
				{
					if (m.Name != name || m.IsGenericMethodDefinition)
					{
						continue;
					}
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length != parameters.Length)
					{
						continue;
					}
					bool same = true;
					for (int i = 0; i < ps.Length; i++)
					{
						same &= ps[i].ParameterType == parameters[i];
					}
					if (same)
					{
						return m;
					}
				}
			}
			return null;
		}

		static MethodInfo[] Table(Type type)
		{
			lock (s_Lock)
			{
				MethodInfo[] table;
				if (!s_Tables.TryGetValue(type, out table))
				{
					table = new MethodInfo[(int)EngineMessage.Count];
					for (int i = 0; i < table.Length; i++)
					{
						EngineMessage m = (EngineMessage)i;
						Type[] ps = m == EngineMessage.OnApplicationPause ? new Type[] { typeof(bool) } : Type.EmptyTypes;
						table[i] = Find(type, m.ToString(), ps);
					}
					s_Tables[type] = table;
				}
				return table;
			}
		}

		public static MethodInfo Get(Type type, EngineMessage message)
		{
			return Table(type)[(int)message];
		}

		// Whether the frame loop needs to visit components of this type (Start, Update, LateUpdate).
		public static bool HasFrameMessages(Type type)
		{
			MethodInfo[] t = Table(type);
			return t[(int)EngineMessage.Start] != null || t[(int)EngineMessage.Update] != null || t[(int)EngineMessage.LateUpdate] != null;
		}

		// A parameterless method by name, for MonoBehaviour.Invoke.
		public static MethodInfo ByName(Type type, string name)
		{
			lock (s_Lock)
			{
				MethodInfo m;
				if (!s_ByName.TryGetValue((type, name), out m))
				{
					m = Find(type, name, Type.EmptyTypes);
					s_ByName[(type, name)] = m;
				}
				return m;
			}
		}

		// Calls a method on a component; an exception is logged and the caller goes on.
		public static void Call(MethodInfo method, Component target, object[] args)
		{
			try
			{
				method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		public static void Send(Component target, EngineMessage message)
		{
			MethodInfo m = Get(target.GetType(), message);
			if (m != null)
			{
				Call(m, target, null);
			}
		}
	}
}
