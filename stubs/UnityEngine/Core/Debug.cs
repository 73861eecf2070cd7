// Stand-in for the Unity engine (UnityEngine): only what the game's scripts use. Logs go to the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		static readonly object s_Lock = new object();

		static void Write(string kind, object message)
		{
			lock (s_Lock)
			{
				if (kind == null)
				{
					Console.Out.WriteLine(message == null ? "Null" : message.ToString());
				}
				else
				{
					// Warnings, errors and exceptions go to standard error with a kind prefix,
					// unlike Unity's one log with a log type.
					Console.Error.WriteLine(kind + ": " + (message == null ? "Null" : message.ToString()));
				}
			}
		}

		public static void Log(object message)
		{
			Write(null, message);
		}

		public static void LogFormat(string format, params object[] args)
		{
			Write(null, string.Format(format, args));
		}

		public static void LogWarning(object message)
		{
			Write("Warning", message);
		}

		public static void LogWarningFormat(string format, params object[] args)
		{
			Write("Warning", string.Format(format, args));
		}

		public static void LogError(object message)
		{
			Write("Error", message);
		}

		public static void LogErrorFormat(string format, params object[] args)
		{
			Write("Error", string.Format(format, args));
		}

		public static void LogException(Exception exception)
		{
			Write("Exception", exception);
		}
	}
}
