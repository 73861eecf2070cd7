// Stand-in for the Bugly crash-report SDK for Unity (BuglyAgent): there is no Bugly server here; calls are accepted and nothing is reported.
public static class BuglyAgent
{
	public static void InitWithAppId(string appId)
	{
	}

	public static void EnableExceptionHandler()
	{
	}
}
