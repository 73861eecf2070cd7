// Stand-in for Firebase Cloud Messaging for Unity (Firebase.Messaging): there is no Firebase here; topic calls are accepted and no message ever arrives.
using System.Threading.Tasks;

namespace Firebase.Messaging
{
	public static class FirebaseMessaging
	{
		public static Task Subscribe(string topic)
		{
			return Task.CompletedTask;
		}

		public static Task Unsubscribe(string topic)
		{
			return Task.CompletedTask;
		}
	}
}
