// Stand-in for the Facebook SDK for Unity (Facebook.Unity): sign-in with no Facebook behind it; a sign-in gives a local stand-in account.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public delegate void InitDelegate();

	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		string RawResult { get; }
		bool Cancelled { get; }
	}

	public interface ILoginResult : IResult
	{
		AccessToken AccessToken { get; }
	}

	public class AccessToken
	{
		public AccessToken(string tokenString, string userId, DateTime expirationTime)
		{
			TokenString = tokenString;
			UserId = userId;
			ExpirationTime = expirationTime;
		}

		/// <summary>The signed-in account's token, or null when signed out.</summary>
		public static AccessToken CurrentAccessToken { get; set; }

		public string TokenString { get; private set; }
		public string UserId { get; private set; }

		/// <summary>When the token expires (UTC).</summary>
		public DateTime ExpirationTime { get; private set; }
	}

	class LoginResult : ILoginResult
	{
		public string Error { get; set; }
		public string RawResult { get; set; }
		public bool Cancelled { get; set; }
		public AccessToken AccessToken { get; set; }
	}

	public static class FB
	{
		public static void Init(InitDelegate onInitComplete)
		{
			if (onInitComplete != null)
			{
				onInitComplete();
			}
		}

		/// <summary>Signs in the stand-in account (a token valid for 60 days) and answers at once.</summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			DateTime expires = DateTime.UtcNow.AddDays(60);
			AccessToken token = new AccessToken("standin-token", "standin-user", new DateTime(expires.Ticks - expires.Ticks % TimeSpan.TicksPerSecond, DateTimeKind.Utc));
			AccessToken.CurrentAccessToken = token;
			callback(new LoginResult
			{
				AccessToken = token,
				RawResult = "{\"access_token\":\"" + token.TokenString + "\",\"user_id\":\"" + token.UserId + "\"}"
			});
		}

		public static void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
		}
	}
}
