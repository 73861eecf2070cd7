// Stand-in for the Unity engine (UnityEngine): the Android JNI bridge with no device behind it; every call is accepted and gives its type's default.

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	/// <summary>A Java object that is not there: calls do nothing, results are default(T).</summary>
	public class AndroidJavaObject : System.IDisposable
	{
		public AndroidJavaObject(string className, params object[] args)
		{
		}

		public void Call(string methodName, params object[] args)
		{
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return default(T);
		}

		public void CallStatic(string methodName, params object[] args)
		{
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return default(T);
		}

		public T GetStatic<T>(string fieldName)
		{
			return default(T);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}

	/// <summary>A C# object standing for a Java interface; nothing on a Java side ever calls it here.</summary>
	public class AndroidJavaProxy
	{
		public AndroidJavaProxy(string javaInterface)
		{
		}
	}
}
