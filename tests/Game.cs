using System;
using System.IO;
using Facebook.Unity;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as its start does: the example's scenes over the engine stand-in, from "Splash".
/// </summary>
static class Game
{
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "stunt-plane-tests-" + Environment.ProcessId + ".json");

	static Game()
	{
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
		Scenes.Register();
	}

	public static int[] Stats => CsSaveManager.Instance.LoopdaLoopStats;
	public static string Scene => SceneManager.GetActiveScene().name;

	// A new device: nothing saved here or in the cloud, every service answering yes.
	public static void Install(bool signIn = true)
	{
		PlayerPrefs.DeleteAll();
		PlayGamesPlatform.Reset();
		PlayGamesPlatform.signInRefused = !signIn;
		Advertisement.result = ShowResult.Finished;
		FB.refuseLogin = FB.cancelLogin = FB.holdGraph = false;
		Everyplay.StopRecording();
		Launch();
	}

	// A new run of the program on the same device, up to the main menu's first frame. PlayerPrefs
	// set so far are written first, as Unity does when a run ends.
	public static void Launch()
	{
		PlayerPrefs.Save();
		PlayGamesPlatform.Instance.SignOut();
		Engine.Boot("Splash");
		Open("Main Menu");
	}

	// Runs the frame that loads what was asked for, waits for the scene, then runs its first frame.
	public static void Open(string scene)
	{
		Engine.Frame();
		for (int frame = 0; Scene != scene; frame++)
		{
			Assert.True(frame < 1000, "no " + scene + ", still in " + Scene);
			Engine.Frame();
		}
		Engine.Frame();
	}

	// A new install's first level, past the tutorial, started from the main menu as a new game (mode
	// 0) or from the level select (mode 1), at its first frame.
	public static CsGameManager Level(int gameMode = 0)
	{
		Install();
		PlayerPrefs.SetInt("TutorialFirstTime", 1);
		Launch();
		if (gameMode == 0)
		{
			Find<CsMainMenu>().StartGame();
		}
		else
		{
			Find<CsMainMenu>().LevelSelect();
			Open("Level Select");
			SceneManager.LoadScene("Level 1");
		}
		Open("Level 1");
		return Find<CsGameManager>();
	}

	public static void Run(float seconds)
	{
		Engine.Run(seconds);
	}

	public static T Find<T>()
	{
		return Object.FindObjectOfType<T>();
	}

	// What the game and the stand-ins print while the action runs.
	public static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	// The physics' report that the two met.
	public static void Enter(Component a, Component b)
	{
		a.gameObject.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
	}
}
