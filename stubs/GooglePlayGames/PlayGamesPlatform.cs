// Stand-in for Google Play Games (sign-in and saved games; not the real service). Sign-in answers
// at once: it succeeds unless signInRefused is set; saved games fail to open while savedGameFails is
// set. Achievements, scores and saved games are kept in memory for as long as the process runs, as
// the service would keep them.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		class LocalUser : ILocalUser
		{
			public bool authenticated { get; set; }

			public void Authenticate(Action<bool> callback)
			{
				authenticated = !signInRefused;
				callback(authenticated);
			}
		}

		static PlayGamesPlatform instance;

		/// <summary>
		/// Set by a test or the host: the player refuses to sign in.
		/// </summary>
		public static bool signInRefused;

		/// <summary>
		/// Set by a test or the host: saved games fail to open, as without a network.
		/// </summary>
		public static bool savedGameFails;

		public static bool DebugLogEnabled { get; set; }
		public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();

		readonly LocalUser user = new LocalUser();

		/// <summary>
		/// Achievement steps and progress by id, and the best score by leaderboard.
		/// </summary>
		public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		public readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public ILocalUser localUser => user;
		public SavedGameClient SavedGame { get; } = new SavedGameClient();

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			instance ??= new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public void SignOut()
		{
			user.authenticated = false;
		}

		/// <summary>
		/// For tests: a new device, signed out and with nothing stored.
		/// </summary>
		public static void Reset()
		{
			instance = null;
			signInRefused = savedGameFails = false;
		}

		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
		{
			if (user.authenticated)
			{
				achievements[achievementID] = achievements.GetValueOrDefault(achievementID) + steps;
			}
			callback(user.authenticated);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (user.authenticated)
			{
				achievements[achievementID] = progress;
			}
			callback(user.authenticated);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (user.authenticated)
			{
				scores[board] = Math.Max(score, scores.GetValueOrDefault(board));
			}
			callback(user.authenticated);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Play Games achievements: " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value)));
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("Play Games leaderboards: " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));
		}

		public class SavedGameClient
		{
			readonly Dictionary<string, Metadata> games = new Dictionary<string, Metadata>();

			// Opens the named game, made empty the first time.
			public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
			{
				if (!Instance.user.authenticated)
				{
					callback(SavedGameRequestStatus.AuthenticationError, null);
					return;
				}
				if (savedGameFails)
				{
					callback(SavedGameRequestStatus.InternalError, null);
					return;
				}
				if (!games.TryGetValue(filename, out Metadata game))
				{
					games[filename] = game = new Metadata { Filename = filename, data = new byte[0] };
				}
				callback(SavedGameRequestStatus.Success, game);
			}

			public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
			{
				Metadata game = (Metadata)metadata;
				game.data = updatedBinaryData;
				game.Description = updateForMetadata.description;
				game.TotalTimePlayed = updateForMetadata.playedTime;
				callback(SavedGameRequestStatus.Success, game);
			}

			public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
			{
				completedCallback(SavedGameRequestStatus.Success, ((Metadata)metadata).data);
			}
		}

		class Metadata : ISavedGameMetadata
		{
			public byte[] data;

			public string Filename { get; set; }
			public string Description { get; set; }
			public TimeSpan TotalTimePlayed { get; set; }
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
		ReadCacheOrNetwork
	}

	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public Builder EnableSavedGames()
			{
				return this;
			}

			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum ConflictResolutionStrategy
	{
		UseLongestPlaytime
	}

	public enum SavedGameRequestStatus
	{
		Success = 1,
		InternalError = -2,
		AuthenticationError = -3
	}

	public interface ISavedGameMetadata
	{
		string Filename { get; }
		string Description { get; }
		TimeSpan TotalTimePlayed { get; }
	}

	public struct SavedGameMetadataUpdate
	{
		internal string description;
		internal TimeSpan playedTime;

		public class Builder
		{
			SavedGameMetadataUpdate update;

			public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime)
			{
				update.playedTime = newPlayedTime;
				return this;
			}

			public Builder WithUpdatedDescription(string description)
			{
				update.description = description;
				return this;
			}

			public SavedGameMetadataUpdate Build()
			{
				return update;
			}
		}
	}
}
