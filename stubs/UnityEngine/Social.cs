// Stand-in for Unity's social API (not Unity itself): the calls go to the active platform, which
// Play Games sets. With none set, sign-in fails and nothing is reported.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}
}

namespace UnityEngine
{
	public static class Social
	{
		/// <summary>
		/// With no platform set, sign-in and every report answer false and the two UI calls show
		/// nothing, where Unity falls back to its own local platform.
		/// </summary>
		class NoPlatform : ISocialPlatform, ILocalUser
		{
			public ILocalUser localUser => this;
			public bool authenticated => false;

			public void Authenticate(Action<bool> callback)
			{
				callback(false);
			}

			public void ReportProgress(string achievementID, double progress, Action<bool> callback)
			{
				callback(false);
			}

			public void ReportScore(long score, string board, Action<bool> callback)
			{
				callback(false);
			}

			public void ShowAchievementsUI()
			{
			}

			public void ShowLeaderboardUI()
			{
			}
		}

		static ISocialPlatform active;

		public static ISocialPlatform Active
		{
			get { return active ??= new NoPlatform(); }
			set { active = value; }
		}

		public static ILocalUser localUser => Active.localUser;

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		public static void ShowAchievementsUI()
		{
			Active.ShowAchievementsUI();
		}

		public static void ShowLeaderboardUI()
		{
			Active.ShowLeaderboardUI();
		}
	}
}
