/*
 * Drives the main menu, audio manager, achievements, Play Games views, tutorial and level select
 * through the Game and Engine helpers, then checks the scenes opened, the PlayerPrefs keys written
 * and the UI objects toggled. Each test starts from Game.Install or Game.Level and changes some
 * state. Where persistence matters, the test reads the value back only after Game.Launch, so a
 * value held only in memory fails the assert. Engine.Frame or Game.Open sits between an action and
 * its checks, so work done in Update or on scene load has run.
 */
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests
{
	// Until the tutorial was seen a new game goes to Training first.
	[Theory]
	[InlineData(0, "Training")]
	[InlineData(1, "Level 1")]
	public void StartGameWritesTheRunsKeysAndOpensItsFirstLevel(int tutorialSeen, string level)
	{
		Game.Install();
		PlayerPrefs.SetInt("TutorialFirstTime", tutorialSeen);
		// FollowUpScore is seeded at 900 so the later assert of 0 shows StartGame resets it rather
		// than finding it unset.
		PlayerPrefs.SetInt("FollowUpScore", 900);
		Game.Launch();

		Game.Find<CsMainMenu>().StartGame();
		Engine.Frame();

		Assert.Equal(level, Game.Scene);
		// A new run starts with 2 lives and GameMode 0, whereas LevelSelect writes 3 and 1 in the
		// last test.
		Assert.Equal(2, PlayerPrefs.GetInt("Lives"));
		Assert.Equal(0, PlayerPrefs.GetInt("FollowUpScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("GameMode"));
	}

	[Fact]
	public void MainMenuPanelsToggle()
	{
		Game.Install();
		CsMainMenu menu = Game.Find<CsMainMenu>();
		// The first Escape opens the exit panel and the second closes it, and each needs a frame
		// for the key to be read.
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.True(menu.exitMenu.activeSelf);
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.False(menu.exitMenu.activeSelf);

		// Showing the controls tutorial pauses play by setting timeScale to 0, and CloseTutorial
		// restores 1 and hides the canvas.
		menu.ControlTutorialButton();
		Assert.Equal(0f, Time.timeScale);
		menu.CloseTutorial();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(menu.tutorialControlCanvas.activeSelf);

		// EnableEveryPlay stores 1 and shows everyplayButtonDisabled, but a second call after the
		// button was hidden by hand leaves it hidden.
		menu.EnableEveryPlay();
		Assert.Equal(1, PlayerPrefs.GetInt("EveryplayEnabled"));
		Assert.True(menu.everyplayButtonDisabled.activeSelf);
		menu.everyplayButtonDisabled.SetActive(false);
		menu.EnableEveryPlay();
		Assert.False(menu.everyplayButtonDisabled.activeSelf);
		menu.DisableEveryPlay();
		Assert.Equal(0, PlayerPrefs.GetInt("EveryplayEnabled"));
		Assert.True(menu.everyplayButtonEnable.activeSelf);

		menu.LinkFacebook();
		Assert.Contains("facebook.com", Application.openedURL);
	}

	[Fact]
	public void CoinRewardAddsAndSaves()
	{
		Game.Install();
		// coinReward adds 750 to Stats[1], and reading it after Game.Launch shows the amount was
		// saved.
		Game.Find<CsMainMenu>().coinReward();
		Game.Launch();
		Assert.Equal(750, Game.Stats[1]);
	}

	[Fact]
	public void MuteIsSavedAndRestoredByTheOneSharedAudioManager()
	{
		Game.Install();
		CsAudioManager audio = CsAudioManager.instance;
		// Muting silences fxSource and stores MuteAudio as 1.
		audio.ButtonMuteAudio();
		Assert.True(audio.fxSource.mute);
		Assert.Equal(1, PlayerPrefs.GetInt("MuteAudio"));

		// Reloading the menu scene keeps the same manager and leaves only one in the scene.
		SceneManager.LoadScene("Main Menu");
		Game.Open("Main Menu");
		Assert.Same(audio, CsAudioManager.instance);
		Assert.Single(Object.FindObjectsOfType<CsAudioManager>());

		// After a launch there is a new manager, and it reads the saved MuteAudio to mute music
		// and show the muted button.
		Game.Launch();
		Assert.NotSame(audio, CsAudioManager.instance);
		Assert.True(CsAudioManager.instance.musicSource.mute);
		Assert.True(CsAudioManager.instance.muteButtonDisabled.activeSelf);

		// RandomiseSfx puts the clip on fxSource with a pitch between 0.95 and 1.05.
		CsAudioManager.instance.RandomiseSfx(new AudioClip("bang"));
		Assert.Equal("bang", CsAudioManager.instance.fxSource.clip.name);
		Assert.InRange(CsAudioManager.instance.fxSource.pitch, 0.95f, 1.05f);
	}

	// The channels go where the shared manager goes: into a level and back to the menu.
	[Fact]
	public void TheAudioChannelsLiveOnWithTheSharedManager()
	{
		CsGameManager game = Game.Level();
		CsAudioManager audio = CsAudioManager.instance;
		// All nine channels are checked for null both in the level and after the menu loads.
		AudioSource[] channels = { audio.fxSource, audio.musicSource, audio.gameMusicSource, audio.playerSource, audio.coinSource, audio.bonusSource, audio.UISource, audio.ringSource, audio.OtherSource };
		Assert.All(channels, channel => Assert.True(channel != null));
		// In a level the music channel plays the game manager's musicSound, and after GameFinished
		// the UI channel holds its uiClickSound.
		Assert.Same(game.musicSound, audio.musicSource.clip);
		Assert.True(audio.musicSource.isPlaying);

		game.GameFinished();
		Game.Open("Main Menu");
		Assert.Same(audio, CsAudioManager.instance);
		Assert.All(channels, channel => Assert.True(channel != null));
		Assert.Same(game.uiClickSound, audio.UISource.clip);
	}

	[Fact]
	public void AnAchievementIsEarnedOnceAtItsGoalAndKeptAcrossRuns()
	{
		Game.Install();
		// 49 earns leave the counter one short of the 50 goal, and reading it after Game.Launch
		// shows it was stored.
		for (int i = 0; i < 49; i++)
		{
			Game.Find<AchievementManager>().EarnAchievement("50 Rings");
		}
		Game.Launch();
		Assert.Equal(49, PlayerPrefs.GetInt("Achievement 50 Rings"));

		// The 50th earn reaches the goal and logs the message, and the 51st leaves the counter at
		// 50.
		string output = Game.Output(() => {
			Game.Find<AchievementManager>().EarnAchievement("50 Rings");
			Game.Find<AchievementManager>().EarnAchievement("50 Rings");
		});
		Assert.Equal(50, PlayerPrefs.GetInt("Achievement 50 Rings"));
		Assert.Contains("Achievement earned: 50 Rings", output);

		// AchievementButton toggles the achievement panel on and then off again.
		Game.Find<CsMainMenu>().AchievementButton();
		Assert.True(Game.Find<AchievementManager>().achievementMenu.activeSelf);
		Game.Find<CsMainMenu>().AchievementButton();
		Assert.False(Game.Find<AchievementManager>().achievementMenu.activeSelf);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void PlayGamesViewsShowOnlyWhenSignedIn(bool signIn)
	{
		// Install takes the sign-in state: signed in, SaveCloud posts Stats[2] of 4200 as the
		// leaderboard score and both views are logged; signed out, the score stays 0 and neither
		// view appears.
		Game.Install(signIn);
		Game.Stats[2] = 4200;
		CsSaveManager.Instance.SaveCloud();
		Game.Launch();
		CsGooglePlay google = Game.Find<CsGooglePlay>();

		string output = Game.Output(() => {
			google.GoogleAchievement();
			google.GoogleLeaderboard();
		});

		Assert.Equal(signIn, output.Contains("Play Games achievements"));
		Assert.Equal(signIn, output.Contains("Play Games leaderboards"));
		Assert.Equal(signIn ? 4200 : 0, PlayGamesPlatform.Instance.scores.GetValueOrDefault("LEADERBOARD_ID_PLACEHOLDER"));
	}

	[Fact]
	public void TheTutorialShowsOnlyTheFirstTimeAndEscapeResumesTime()
	{
		Game.Install();
		// With no TutorialFirstTime set, StartGame leads to Training, where the tutorial opens
		// with play paused at timeScale 0.
		Game.Find<CsMainMenu>().StartGame();
		Game.Open("Training");
		CsTutorial tutorial = Game.Find<CsTutorial>();
		Assert.True(tutorial.tutorialControlCanvas.activeSelf);
		Assert.Equal(0f, Time.timeScale);

		// Escape closes the tutorial and restores timeScale 1.
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.False(tutorial.tutorialActive);
		Assert.Equal(1f, Time.timeScale);

		// Replaying Training after the tutorial was seen does not show it again.
		Game.Find<CsGameManager>().ReplayLevelButton();
		Game.Open("Training");
		Assert.False(Game.Find<CsTutorial>().tutorialActive);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void LevelSelectAndFinishedScreensLeadBackToTheMainMenu()
	{
		Game.Install();
		PlayerPrefs.SetInt("TutorialFirstTime", 1);
		Game.Launch();
		// LevelSelect writes GameMode 1 and 3 lives, unlike StartGame's 0 and 2, and Escape
		// returns to the main menu.
		Game.Find<CsMainMenu>().LevelSelect();
		Game.Open("Level Select");
		Assert.Equal(1, PlayerPrefs.GetInt("GameMode"));
		Assert.Equal(3, PlayerPrefs.GetInt("Lives"));
		Engine.PressKey(KeyCode.Escape);
		Game.Open("Main Menu");

		// Stats[2] of 777 becomes the high score that the finished screen shows as text after the
		// last level.
		Game.Stats[2] = 777;
		SceneManager.LoadScene("Level 1");
		Game.Open("Level 1");
		Game.Find<CsGameManager>().LastLevelCompleted();
		Game.Open("Game Finished");
		CsCompetedGameMenu finished = Game.Find<CsCompetedGameMenu>();
		Assert.Equal("777", finished.highscoreText.text);
		// The fade image on the finished screen starts at alpha 0.1.
		Assert.Equal(0.1f, finished.fadeImage.color.a);
		// The link button opens its URL, and MainMenu goes back to the main menu scene.
		finished.GarlarexGameLink();
		Assert.Equal("https://www.garlarexgames.example", Application.openedURL);
		finished.MainMenu();
		Game.Open("Main Menu");
	}
}
