// Stand-in for the Unity engine (not Unity itself): time, input, screen, application, saved
// preferences, the console, scene loading and ray casts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// The fixed frame step; times timeScale it gives deltaTime.
		/// </summary>
		public static float captureDeltaTime { get; set; } = 1f / 64f;
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static int frameCount { get; private set; }

		internal static void Advance()
		{
			frameCount++;
			deltaTime = captureDeltaTime * timeScale;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
		}

		internal static void Reset()
		{
			timeScale = 1f;
			deltaTime = time = timeSinceLevelLoad = 0f;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
	}

	// Keys pressed by the host count for one frame; touches stay until the host lifts them.
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static Touch[] touches = new Touch[0];

		public static int touchCount => touches.Length;

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public static class Application
	{
		/// <summary>
		/// The last address OpenURL was given.
		/// </summary>
		public static string openedURL { get; private set; }

		public static void OpenURL(string url)
		{
			openedURL = url;
			Debug.Log("OpenURL " + url);
		}

		// Every object hears OnApplicationQuit, PlayerPrefs are written, and the host's run ends.
		public static void Quit()
		{
			foreach (MonoBehaviour behaviour in Engine.Behaviours())
			{
				if (behaviour.gameObject.activeInHierarchy)
				{
					behaviour.Call("OnApplicationQuit");
				}
			}
			PlayerPrefs.Save();
			Engine.quit = true;
		}

		public static void LoadLevel(string name)
		{
			Engine.Load(name);
		}
	}

	/// <summary>
	/// Kept in a file read at start: UNITY_PLAYERPREFS names it, else it lies under the user's
	/// local application data, as on a desktop.
	/// </summary>
	public static class PlayerPrefs
	{
		internal class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;

		static string FilePath => Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity3d", "PlayerPrefs.json");

		static Store Values => store ?? Load();

		internal static Store Load()
		{
			return store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Values.floats.TryGetValue(key, out float value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Values.strings.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			DeleteKey(key);
			Values.ints[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			DeleteKey(key);
			Values.floats[key] = value;
		}

		public static void SetString(string key, string value)
		{
			DeleteKey(key);
			Values.strings[key] = value;
		}

		public static void DeleteKey(string key)
		{
			Values.ints.Remove(key);
			Values.floats.Remove(key);
			Values.strings.Remove(key);
		}

		public static void DeleteAll()
		{
			store = new Store();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}

	public static class Debug
	{
		static string last;
		static int repeats;

		// A message said again and again is printed once and then counted, as a collapsed console.
		public static void Log(object message)
		{
			string line = "" + message;
			if (line == last)
			{
				repeats++;
				return;
			}
			if (repeats > 0)
			{
				Console.WriteLine("(" + last + " " + repeats + " more times)");
			}
			last = line;
			repeats = 0;
			Console.WriteLine(line);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		public static void DrawLine(Vector3 start, Vector3 end)
		{
			Console.WriteLine("Line " + start + " to " + end);
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest active collider whose box (around its object's position) the ray meets
		/// within the distance; a box the ray starts in is not met.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			Vector3 d = direction.normalized;
			float nearest = float.PositiveInfinity;
			foreach (Collider collider in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.enabled))
			{
				Vector3 low = collider.transform.position - collider.size / 2f;
				Vector3 high = collider.transform.position + collider.size / 2f;
				float enter = 0f;
				float exit = maxDistance;
				for (int axis = 0; axis < 3; axis++)
				{
					if (d[axis] == 0f)
					{
						// A ray that does not move along this axis meets the box only from within its slab.
						exit = origin[axis] < low[axis] || origin[axis] > high[axis] ? -1f : exit;
						continue;
					}
					float a = (low[axis] - origin[axis]) / d[axis];
					float b = (high[axis] - origin[axis]) / d[axis];
					enter = Math.Max(enter, Math.Min(a, b));
					exit = Math.Min(exit, Math.Max(a, b));
				}
				if (enter <= exit && enter > 0f && enter < nearest)
				{
					nearest = enter;
				}
			}
			hitInfo = new RaycastHit { point = origin + d * nearest };
			return !float.IsPositiveInfinity(nearest);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		// Takes effect at the end of the frame; an unknown name is logged and changes nothing.
		public static void LoadScene(string sceneName)
		{
			Engine.Load(sceneName);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.activeScene };
		}
	}
}
