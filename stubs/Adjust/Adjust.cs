// Stand-in for the Adjust SDK for Unity (com.adjust.sdk): no Adjust server here; the events it would send are kept in Adjust.trackedEvents.
using System.Collections.Generic;
using UnityEngine;

namespace com.adjust.sdk
{
	public enum AdjustEnvironment
	{
		Sandbox,
		Production
	}

	public class AdjustConfig
	{
		public AdjustConfig(string appToken, AdjustEnvironment environment)
		{
		}
	}

	public class AdjustEvent
	{
		public AdjustEvent(string eventToken)
		{
			this.eventToken = eventToken;
		}

		public string eventToken { get; private set; }
		public double revenue { get; private set; }
		public string currency { get; private set; }
		public Dictionary<string, string> callbackParameters { get; } = new Dictionary<string, string>();

		public void setRevenue(double amount, string currency)
		{
			revenue = amount;
			this.currency = currency;
		}

		public void addCallbackParameter(string key, string value)
		{
			callbackParameters[key] = value;
		}
	}

	public class Adjust
	{
		/// <summary>Test/host: the events sent since the process began, in order.</summary>
		public static List<AdjustEvent> trackedEvents { get; } = new List<AdjustEvent>();

		public static void start(AdjustConfig adjustConfig)
		{
		}

		/// <summary>As the SDK does, an event without a token is refused (logged, not sent).</summary>
		public static void trackEvent(AdjustEvent adjustEvent)
		{
			if (string.IsNullOrEmpty(adjustEvent.eventToken))
			{
				Debug.LogError("Adjust: missing event token");
				return;
			}
			trackedEvents.Add(adjustEvent);
		}
	}
}
