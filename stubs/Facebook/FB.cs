// Stand-in for the Facebook SDK (a sign-in service; not the real one). Every call answers at once.
// Login succeeds unless refuseLogin or cancelLogin is set; the user's first name is firstName.
// With holdGraph set, graph queries answer only when AnswerGraph is called.
// A dialog hides the game while it is open, as the SDK's own screens do.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod
	{
		GET
	}

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}

	public interface ILoginResult : IResult
	{
	}

	public interface IGraphResult : IResult
	{
		Texture2D Texture { get; }
	}

	public interface IAppLinkResult : IResult
	{
		string Url { get; }
	}

	public interface IShareResult : IResult
	{
		string PostId { get; }
	}

	public interface IAppInviteResult : IResult
	{
	}

	public interface IAppRequestResult : IResult
	{
	}

	class Result : ILoginResult, IGraphResult, IAppLinkResult, IShareResult, IAppInviteResult, IAppRequestResult
	{
		public string Error { get; set; }
		public bool Cancelled { get; set; }
		public string RawResult { get; set; } = "";
		public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
		public Texture2D Texture { get; set; }
		public string Url { get; set; }
		public string PostId { get; set; }
	}

	public static class FB
	{
		static HideUnityDelegate hideUnity;

		/// <summary>
		/// Set by a test or the host: how the next logins answer, and whose name they give.
		/// </summary>
		public static bool refuseLogin;
		public static bool cancelLogin;
		public static string firstName = "Sam";

		/// <summary>
		/// Set by a test: graph queries wait, as over a slow network, until AnswerGraph answers the
		/// oldest of them.
		/// </summary>
		public static bool holdGraph;
		static readonly Queue<Action> heldGraph = new Queue<Action>();

		public static void AnswerGraph()
		{
			heldGraph.Dequeue()();
		}

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get; private set; }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
		{
			IsInitialized = true;
			hideUnity = onHideUnity;
			onInitComplete();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			IsLoggedIn = !refuseLogin && !cancelLogin;
			Dialog(callback, new Result { Error = refuseLogin ? "Login refused" : null, Cancelled = cancelLogin, RawResult = IsLoggedIn ? "{\"access_token\":\"1\"}" : "" });
		}

		// Answers the user's first name and the picture; anything else is an error.
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
		{
			Result result = new Result();
			if (!IsLoggedIn)
			{
				result.Error = "Not logged in";
			}
			else if (query.StartsWith("/me?fields=first_name"))
			{
				result.ResultDictionary["first_name"] = firstName;
				result.RawResult = "{\"first_name\":\"" + firstName + "\"}";
			}
			else if (query.StartsWith("/me/picture"))
			{
				result.Texture = new Texture2D(128, 128);
			}
			else
			{
				result.Error = "Unknown query " + query;
			}
			if (holdGraph)
			{
				heldGraph.Enqueue(() => callback(result));
				return;
			}
			callback(result);
		}

		// No app link is set up, so it answers with no URL.
		public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
		{
			callback(new Result());
		}

		public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription, Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback)
		{
			Debug.Log("Facebook feed share " + link);
			Dialog(callback, new Result { PostId = "1", RawResult = "{\"post_id\":\"1\"}" });
		}

		public static void AppRequest(string message, IEnumerable<object> filters = null, FacebookDelegate<IAppRequestResult> callback = null)
		{
			Debug.Log("Facebook app request " + message);
			Dialog(callback, new Result { RawResult = "{\"request\":\"1\"}" });
		}

		public static class Mobile
		{
			public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IAppInviteResult> callback)
			{
				Debug.Log("Facebook app invite " + appLinkUrl);
				Dialog(callback, new Result { RawResult = "{\"did_complete\":true}" });
			}
		}

		static void Dialog<T>(FacebookDelegate<T> callback, T result) where T : IResult
		{
			hideUnity?.Invoke(false);
			callback?.Invoke(result);
			hideUnity?.Invoke(true);
		}
	}
}
