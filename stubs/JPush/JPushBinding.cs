// Stand-in for the JPush push-notification SDK for Unity (JPush.JPushBinding): there is no JPush server here; calls are accepted and no notification ever arrives.
namespace JPush
{
	public class JPushBinding
	{
		public static void Init(string gameObject)
		{
		}
	}
}
