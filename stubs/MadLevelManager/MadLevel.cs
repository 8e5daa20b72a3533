// Stand-in for Mad Level Manager (a small working replacement; not the real one). The level
// configuration is LevelConfiguration.txt next to the game: one scene a line, in play order, as
// "type<TAB>name". Levels load through the engine's scenes; the profile is kept in PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MadLevelManager
{
	public static class MadLevel
	{
		public enum Type
		{
			Other,
			Level
		}

		static List<(Type type, string name)> configuration;

		static List<(Type type, string name)> Configuration => configuration ??= File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "LevelConfiguration.txt"))
			.Where(line => line.Contains('\t'))
			.Select(line => (Enum.Parse<Type>(line.Split('\t')[0]), line.Split('\t')[1]))
			.ToList();

		public static string currentLevelName => SceneManager.GetActiveScene().name;

		public static void LoadLevelByName(string levelName)
		{
			SceneManager.LoadScene(levelName);
		}

		public static void ReloadCurrent()
		{
			LoadLevelByName(currentLevelName);
		}

		public static bool HasNext(Type levelType)
		{
			return Next(levelType) != null;
		}

		public static void LoadNext(Type levelType)
		{
			LoadLevelByName(Next(levelType));
		}

		// The first level of that type after the current one.
		static string Next(Type levelType)
		{
			int current = Configuration.FindIndex(level => level.name == currentLevelName);
			return Configuration.Skip(current + 1).FirstOrDefault(level => level.type == levelType).name;
		}
	}

	public static class MadLevelProfile
	{
		public static void SetCompleted(string levelName, bool completed)
		{
			SetLevelBoolean(levelName, "completed", completed);
		}

		// Kept under "levelName property".
		public static void SetLevelBoolean(string levelName, string property, bool val)
		{
			PlayerPrefs.SetInt(levelName + " " + property, val ? 1 : 0);
			PlayerPrefs.Save();
		}
	}
}
