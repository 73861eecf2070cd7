// Stand-in for the Unity engine (UnityEngine): the Android JNI bridge with no device behind it. A Java class that stubs/JavaSide stands in for answers through it; any other call is accepted and gives its type's default.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	/// <summary>A Java object: its calls go to the stand-in of its Java class (JavaSide.&lt;class name&gt;)
	/// by method name and argument count; with no stand-in, calls do nothing and results are default(T).</summary>
	public class AndroidJavaObject : System.IDisposable
	{
		readonly Type m_Class;
		readonly object m_Object;

		public AndroidJavaObject(string className, params object[] args) : this(className, false, args)
		{
		}

		internal AndroidJavaObject(string className, bool classOnly, object[] args)
		{
			m_Class = Type.GetType("JavaSide." + className);
			if (m_Class != null && !classOnly && m_Class.GetConstructor(Type.EmptyTypes) != null)
			{
				m_Object = Activator.CreateInstance(m_Class);
			}
		}

		AndroidJavaObject(object javaObject)
		{
			m_Object = javaObject;
			m_Class = javaObject.GetType();
		}

		object Invoke(object target, string name, object[] args, BindingFlags kind)
		{
			if (m_Class == null || (target == null && kind == BindingFlags.Instance))
			{
				return null;
			}
			object[] javaArgs = (args ?? new object[0]).Select(a => a is AndroidJavaObject ? ((AndroidJavaObject)a).m_Object : a).ToArray();
			MethodInfo m = m_Class.GetMethods(BindingFlags.Public | kind).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == javaArgs.Length);
			return m == null ? null : m.Invoke(target, javaArgs);
		}

		static T Result<T>(object r)
		{
			if (r == null)
			{
				return default(T);
			}
			if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)))
			{
				return (T)(object)new AndroidJavaObject(r);
			}
			return (T)r;
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(m_Object, methodName, args, BindingFlags.Instance);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return Result<T>(Invoke(m_Object, methodName, args, BindingFlags.Instance));
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Invoke(null, methodName, args, BindingFlags.Static);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Result<T>(Invoke(null, methodName, args, BindingFlags.Static));
		}

		public T GetStatic<T>(string fieldName)
		{
			PropertyInfo p = m_Class == null ? null : m_Class.GetProperty(fieldName, BindingFlags.Public | BindingFlags.Static);
			return p == null ? default(T) : Result<T>(p.GetValue(null));
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true, null)
		{
		}
	}

	/// <summary>A C# object standing for a Java interface; the Java side calls its methods by name.</summary>
	public class AndroidJavaProxy
	{
		public AndroidJavaProxy(string javaInterface)
		{
		}

		/// <summary>What Java calling the interface method does: runs the C# method of that name.</summary>
		public virtual AndroidJavaObject Invoke(string methodName, object[] args)
		{
			GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, args);
			return null;
		}
	}
}
