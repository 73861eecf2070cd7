/*
 * Calls static methods on Java classes through Unity's AndroidJavaClass, opening a class handle
 * for each call and releasing it when the call returns.
 */
using UnityEngine;

public class AndroidDevTools  {

	public AndroidDevTools()
	{

	}
	public static T CallJavaStatic<T>(string clz_JavaClazz,string method, params object[] args)
	{
        // The using block releases the Java class reference once the call has returned.
        using (var javaClass = new AndroidJavaClass(clz_JavaClazz))
		{
            if (javaClass != null)
			{
				return javaClass.CallStatic<T>(method, args);
            }
        }
        return default(T);
    }
	
	public static void CallJavaStatic(string clz_JavaClazz,string method, params object[] args)
	{
        using (var javaClass = new AndroidJavaClass(clz_JavaClazz))
		{
            if (javaClass != null)
			{
                javaClass.CallStatic(method, args);
            }
        }
	}

	 
}
