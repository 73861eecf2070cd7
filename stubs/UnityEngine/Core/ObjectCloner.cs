// Stand-in for the Unity engine (UnityEngine): Object.Instantiate, copying a GameObject hierarchy with its components and remapping references into the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class ObjectCloner
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
		static readonly object s_Lock = new object();

		public static Object Clone(Object original, Transform parent, bool placed, Vector3 position, Quaternion rotation)
		{
			if (ReferenceEquals(original, null) || original.m_Destroyed)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject sourceGo = original as GameObject;
			Component sourceComp = original as Component;
			if (sourceComp != null)
			{
				sourceGo = sourceComp.gameObject;
			}
			if (sourceGo == null)
			{
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}

			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CopyTree(sourceGo, map);
			clone.name = sourceGo.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				Component from = pair.Key as Component;
				if (from != null && !(from is Transform))
				{
					CopyFields(from, (Component)pair.Value, map);
				}
			}

			Transform t = clone.transform;
			if (parent != null)
			{
				t.Reparent(parent, -1);
			}
			if (placed)
			{
				t.position = position;
				t.rotation = rotation;
			}
			if (clone.activeInHierarchy)
			{
				EngineLoop.Activate(clone);
			}
			Transform.ChildrenChanged(parent);
			return sourceComp != null ? map[sourceComp] : clone;
		}

		// Builds the copy of the hierarchy with fresh components and no lifecycle message yet.
		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name);
			go.m_ActiveSelf = src.m_ActiveSelf;
			go.layer = src.layer;
			go.tag = src.tag;
			go.hideFlags = src.hideFlags;
			map[src] = go;

			Transform st = src.transform;
			RectTransform srt = st as RectTransform;
			if (srt != null)
			{
				RectTransform rt = go.EnsureRectTransform();
				rt.CopyLayoutFrom(srt);
			}
			Transform t = go.transform;
			// For the root these local values become the world pose when no parent or position is
			// given, while Unity's Instantiate(original) starts the clone at the original's world
			// position and rotation, so the two differ when the original has a parent.
			t.m_LocalPosition = st.m_LocalPosition;
			t.m_LocalRotation = st.m_LocalRotation;
			t.m_LocalScale = st.m_LocalScale;
			t.hideFlags = st.hideFlags;
			map[st] = t;

			for (int i = 0; i < src.m_Components.Count; i++)
			{
				Component c = src.m_Components[i];
				if (c is Transform)
				{
					continue;
				}
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				go.AttachComponent(copy);
				map[c] = copy;
			}

			for (int i = 0; i < st.m_Children.Count; i++)
			{
				GameObject child = CopyTree(st.m_Children[i].m_GameObject, map);
				child.transform.Reparent(t, -1);
			}
			return go;
		}

		// ---- fields ----

		// Engine-kept state of the base classes is never copied, except the enabled flag.
		static bool IsEngineBase(Type t)
		{
			return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object);
		}

		// Stand-in types keep their engine state in fields: all of them are copied but callbacks (runtime
		// listeners are not copied in Unity) and [NonSerialized] bookkeeping. The game's own types follow Unity's serialization: public
		// or [SerializeField] fields, not [NonSerialized] or readonly, of a serializable type.
		static bool IsStandIn(Type t)
		{
			string ns = t.Namespace;
			return ns != null && (ns == "UnityEngine" || ns.StartsWith("UnityEngine.", StringComparison.Ordinal));
		}

		static FieldInfo[] FieldsOf(Type type)
		{
			lock (s_Lock)
			{
				FieldInfo[] result;
				if (s_Fields.TryGetValue(type, out result))
				{
					return result;
				}
				List<FieldInfo> list = new List<FieldInfo>();
				for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
				{
					bool standIn = IsStandIn(t);
					foreach (FieldInfo f in t.GetFields(Declared))
					{
						if (f.IsLiteral || (standIn ? IsCallback(f.FieldType) || f.IsDefined(typeof(NonSerializedAttribute), false) : !IsSerialized(f)))
						{
							continue;
						}
						list.Add(f);
					}
				}
				result = list.ToArray();
				s_Fields[type] = result;
				return result;
			}
		}

		static bool IsCallback(Type t)
		{
			if (typeof(Delegate).IsAssignableFrom(t))
			{
				return true;
			}
			if (t.IsArray)
			{
				return IsCallback(t.GetElementType());
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				return IsCallback(t.GetGenericArguments()[0]);
			}
			return false;
		}

		static bool IsSerialized(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false))
			{
				return false;
			}
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
			{
				return false;
			}
			return IsSerializableType(f.FieldType);
		}

		static bool IsSerializableType(Type t)
		{
			// Every struct counts as serializable here, while Unity serializes only built-in
			// structs and [Serializable] ones. A field of any other struct type is therefore
			// copied into the clone here but left at its default in Unity.
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType)
			{
				return true;
			}
			if (typeof(Object).IsAssignableFrom(t))
			{
				return true;
			}
			if (t.IsArray)
			{
				return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
			}
			// Nested containers such as List<int[]> pass this recursive check, while Unity does
			// not serialize nested container types and leaves such a field at its default in the
			// clone.
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				return IsSerializableType(t.GetGenericArguments()[0]);
			}
			return IsCopiedClass(t);
		}

		// A plain [Serializable] class of the game or of a stand-in is copied member by member.
		static bool IsCopiedClass(Type t)
		{
			return t.IsClass && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly;
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			Behaviour fb = from as Behaviour;
			if (fb != null)
			{
				((Behaviour)to).m_Enabled = fb.m_Enabled;
			}
			Dictionary<object, object> copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			foreach (FieldInfo f in FieldsOf(from.GetType()))
			{
				f.SetValue(to, Map(f.GetValue(from), map, copies));
			}
		}

		// References into the copied hierarchy go to the copies; arrays, lists and [Serializable] classes
		// are copied; anything else is shared.
		static object Map(object value, Dictionary<Object, Object> map, Dictionary<object, object> copies)
		{
			// A null field of a [Serializable] class type stays null in the copy. Unity's
			// serializer cannot store null for such classes, so there the clone gets a new default
			// instance.
			if (value == null)
			{
				return null;
			}
			Object uo = value as Object;
			if (uo != null)
			{
				Object mapped;
				return map.TryGetValue(uo, out mapped) ? mapped : value;
			}
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || value is string)
			{
				return value;
			}
			object done;
			if (!t.IsValueType && copies.TryGetValue(value, out done))
			{
				return done;
			}
			Array array = value as Array;
			if (array != null)
			{
				if (array.Rank != 1)
				{
					return value;
				}
				Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
				copies[value] = copy;
				bool plain = t.GetElementType().IsPrimitive || t.GetElementType().IsEnum;
				if (plain)
				{
					Array.Copy(array, copy, array.Length);
				}
				else
				{
					for (int i = 0; i < array.Length; i++)
					{
						copy.SetValue(Map(array.GetValue(i), map, copies), i);
					}
				}
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)value;
				IList copy = (IList)Activator.CreateInstance(t, src.Count);
				copies[value] = copy;
				for (int i = 0; i < src.Count; i++)
				{
					copy.Add(Map(src[i], map, copies));
				}
				return copy;
			}
			if (IsCopiedClass(t))
			{
				// Fields left out keep what the constructor gives them.
				object copy = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
					? Activator.CreateInstance(t, true)
					: RuntimeHelpers.GetUninitializedObject(t);
				copies[value] = copy;
				foreach (FieldInfo f in FieldsOf(t))
				{
					f.SetValue(copy, Map(f.GetValue(value), map, copies));
				}
				return copy;
			}
			return value;
		}
	}
}
