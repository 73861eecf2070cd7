// Stand-in for the Unity engine (UnityEngine): JsonUtility, a small reflection reader/writer over System.Text.Json.
//
// As in Unity: the fields written are the instance fields that are public or marked
// [SerializeField], and not [NonSerialized]; properties are not. Supported field types: numbers,
// bool, string, enums (written as numbers), arrays and List<T> of these, and nested classes or
// structs that are [Serializable] (or engine structs such as Vector3). A null string is written as
// "", a null array or list as [], a null nested object as one with default fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
	public static class JsonUtility
	{
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static string ToJson(object obj)
		{
			if (obj == null)
			{
				return string.Empty;
			}
			MemoryStream ms = new MemoryStream();
			JsonWriterOptions options = new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
			using (Utf8JsonWriter w = new Utf8JsonWriter(ms, options))
			{
				WriteObject(w, obj, obj.GetType(), 0);
			}
			return System.Text.Encoding.UTF8.GetString(ms.ToArray());
		}

		/// <summary>A new T with the fields found in the JSON set; other fields keep their defaults.</summary>
		public static T FromJson<T>(string json)
		{
			if (string.IsNullOrEmpty(json))
			{
				return default(T);
			}
			using (JsonDocument doc = JsonDocument.Parse(json))
			{
				if (doc.RootElement.ValueKind != JsonValueKind.Object)
				{
					throw new ArgumentException("JSON must represent an object type.");
				}
				return (T)ReadObject(doc.RootElement, typeof(T));
			}
		}

		static IEnumerable<FieldInfo> SerializedFields(Type t)
		{
			List<Type> chain = new List<Type>();
			for (Type c = t; c != null && c != typeof(object) && c != typeof(ValueType); c = c.BaseType)
			{
				chain.Insert(0, c);
			}
			foreach (Type c in chain)
			{
				foreach (FieldInfo f in c.GetFields(Fields | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false))
					{
						continue;
					}
					if (f.IsPublic || f.IsDefined(typeof(SerializeField), true))
					{
						if (IsSupported(f.FieldType))
						{
							yield return f;
						}
					}
				}
			}
		}

		static bool IsScalar(Type t)
		{
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal);
		}

		static bool IsNested(Type t)
		{
			// A field that holds an engine Object is left out of the JSON by this stub, while
			// Unity's JsonUtility writes such a reference as an object carrying its instance id.
			if (t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t) || typeof(Object).IsAssignableFrom(t))
			{
				return false;
			}
			return t.IsDefined(typeof(SerializableAttribute), false) || (t.IsValueType && t.Namespace == "UnityEngine");
		}

		static Type ElementType(Type t)
		{
			if (t.IsArray && t.GetArrayRank() == 1)
			{
				return t.GetElementType();
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				return t.GetGenericArguments()[0];
			}
			return null;
		}

		static bool IsSupported(Type t)
		{
			Type e = ElementType(t);
			if (e != null)
			{
				return ElementType(e) == null && (IsScalar(e) || IsNested(e));
			}
			return IsScalar(t) || IsNested(t);
		}

		// Like Unity, nesting stops at depth 10 (deeper objects are written empty), so a type that
		// holds its own type cannot recurse forever.
		static void WriteObject(Utf8JsonWriter w, object obj, Type t, int depth)
		{
			w.WriteStartObject();
			if (depth <= 10)
			{
				foreach (FieldInfo f in SerializedFields(t))
				{
					w.WritePropertyName(f.Name);
					WriteValue(w, obj != null ? f.GetValue(obj) : null, f.FieldType, depth);
				}
			}
			w.WriteEndObject();
		}

		static void WriteValue(Utf8JsonWriter w, object v, Type t, int depth)
		{
			Type e = ElementType(t);
			if (e != null)
			{
				w.WriteStartArray();
				if (v != null)
				{
					foreach (object item in (IEnumerable)v)
					{
						WriteValue(w, item, e, depth);
					}
				}
				w.WriteEndArray();
			}
			else if (t == typeof(string))
			{
				w.WriteStringValue((string)v ?? string.Empty);
			}
			else if (t == typeof(bool))
			{
				w.WriteBooleanValue((bool)v);
			}
			else if (t == typeof(char))
			{
				w.WriteNumberValue((int)(char)v);
			}
			else if (t.IsEnum)
			{
				w.WriteNumberValue(Convert.ToInt64(v, CultureInfo.InvariantCulture));
			}
			else if (t == typeof(float))
			{
				w.WriteRawValue(((float)v).ToString("R", CultureInfo.InvariantCulture));
			}
			else if (t == typeof(double))
			{
				w.WriteRawValue(((double)v).ToString("R", CultureInfo.InvariantCulture));
			}
			else if (t == typeof(ulong))
			{
				w.WriteNumberValue((ulong)v);
			}
			else if (t == typeof(decimal))
			{
				w.WriteNumberValue((decimal)v);
			}
			else if (t.IsPrimitive)
			{
				w.WriteNumberValue(Convert.ToInt64(v, CultureInfo.InvariantCulture));
			}
			else
			{
				WriteObject(w, v, t, depth + 1);
			}
		}

		static object ReadObject(JsonElement e, Type t)
		{
			object obj = Activator.CreateInstance(t, true);
			if (e.ValueKind != JsonValueKind.Object)
			{
				return obj;
			}
			foreach (FieldInfo f in SerializedFields(t))
			{
				JsonElement v;
				if (e.TryGetProperty(f.Name, out v))
				{
					object value;
					if (TryRead(v, f.FieldType, out value))
					{
						f.SetValue(obj, value);
					}
				}
			}
			return obj;
		}

		static bool TryRead(JsonElement v, Type t, out object value)
		{
			value = null;
			Type e = ElementType(t);
			if (e != null)
			{
				if (v.ValueKind != JsonValueKind.Array)
				{
					return false;
				}
				IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(e));
				foreach (JsonElement item in v.EnumerateArray())
				{
					object x;
					list.Add(TryRead(item, e, out x) ? x : (e.IsValueType ? Activator.CreateInstance(e) : null));
				}
				if (t.IsArray)
				{
					Array a = Array.CreateInstance(e, list.Count);
					list.CopyTo(a, 0);
					value = a;
				}
				else
				{
					value = list;
				}
				return true;
			}
			if (t == typeof(string))
			{
				if (v.ValueKind != JsonValueKind.String)
				{
					return false;
				}
				value = v.GetString();
				return true;
			}
			if (t == typeof(bool))
			{
				if (v.ValueKind != JsonValueKind.True && v.ValueKind != JsonValueKind.False)
				{
					return false;
				}
				value = v.GetBoolean();
				return true;
			}
			if (t.IsEnum)
			{
				if (v.ValueKind == JsonValueKind.Number)
				{
					value = Enum.ToObject(t, v.GetInt64());
					return true;
				}
				if (v.ValueKind == JsonValueKind.String)
				{
					try
					{
						value = Enum.Parse(t, v.GetString());
						return true;
					}
					catch (ArgumentException)
					{
						return false;
					}
				}
				return false;
			}
			if (t.IsPrimitive || t == typeof(decimal))
			{
				if (v.ValueKind != JsonValueKind.Number)
				{
					return false;
				}
				if (t == typeof(float))
				{
					value = (float)v.GetDouble();
					return true;
				}
				if (t == typeof(double))
				{
					value = v.GetDouble();
					return true;
				}
				if (t == typeof(decimal))
				{
					value = v.GetDecimal();
					return true;
				}
				try
				{
					long l;
					ulong u;
					if (v.TryGetInt64(out l))
					{
						value = t == typeof(char) ? (object)checked((char)l) : Convert.ChangeType(l, t, CultureInfo.InvariantCulture);
					}
					else if (v.TryGetUInt64(out u))
					{
						value = Convert.ChangeType(u, t, CultureInfo.InvariantCulture);
					}
					else
					{
						value = Convert.ChangeType((long)v.GetDouble(), t, CultureInfo.InvariantCulture);
					}
				}
				catch (OverflowException)
				{
					return false;
				}
				catch (InvalidCastException)
				{
					return false;
				}
				return true;
			}
			value = ReadObject(v, t);
			return true;
		}
	}
}
