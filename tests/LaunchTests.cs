using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class LaunchTests
{
	// A save string with the given time stamp and coins.
	static string Save(ulong ticks, int coins)
	{
		// The save string is a time stamp, "%0|", then 46 values joined by "%", with coins second.
		// Save(1, 7) gives "1%0|0%7%0%…", and the tests read the coins back from Stats[1].
		return ticks + "%0|" + string.Join("%", Enumerable.Range(0, 46).Select(i => i == 1 ? coins : 0));
	}

	// The save is loaded through the cloud when signed in, locally when sign-in is refused.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void LaunchLoadsTheSaveAndOpensTheMainMenu(bool signIn)
	{
		Game.Install(signIn);
		Game.Stats[1] = 321;
		CsSaveManager.Instance.SaveCloud();
		PlayerPrefs.Save();

		Game.Launch();

		Assert.Equal("Main Menu", Game.Scene);
		Assert.Equal(signIn, CsSaveManager.Instance.IsConnectedToGoogleServices);
		Assert.True(CsSaveManager.Instance.SaveLoaded);
		Assert.Equal(321, Game.Stats[1]);
		Assert.Equal("321", Game.Find<CsMainMenu>().coinsText.text);
		CsGooglePlay google = Game.Find<CsGooglePlay>();
		google.ConnectToGoogleServices();
		Assert.Equal(signIn, google.cloud.activeSelf);
		Assert.Equal(!signIn, google.local.activeSelf);
	}

	[Fact]
	public void PreLaunchOpensTheMainMenuAfterThreeSecondsWhenNoSignInAnswers()
	{
		Game.Install();
		Engine.Boot("Splash");
		// Boot without Open runs only the splash. At 2.9 s it is still showing, and the next 0.2 s
		// crosses the three-second mark.
		Game.Run(2.9f);
		Assert.Equal("Splash", Game.Scene);
		Game.Run(0.2f);
		Assert.Equal("Main Menu", Game.Scene);
	}

	[Fact]
	public void ASaveIsReadBackLocallyAndFromTheSavedGame()
	{
		Game.Install();
		Game.Stats[1] = 50;
		Game.Stats[29] = 1;
		CsSaveManager.Instance.SaveCloud();
		Game.Stats[1] = 0;
		CsSaveManager.Instance.LoadLocal();
		Assert.Equal(50, Game.Stats[1]);

		Game.Stats[1] = Game.Stats[29] = 0;
		PlayerPrefs.DeleteKey("SaveString");
		CsSaveManager.Instance.LoadCloud();
		Assert.Equal(50, Game.Stats[1]);
		Assert.Equal(1, Game.Stats[29]);
	}

	// A saved game that fails to open leaves the local copy to load.
	[Fact]
	public void AFailedCloudOpenLoadsTheLocalSave()
	{
		Game.Install();
		Game.Stats[1] = 60;
		CsSaveManager.Instance.SaveCloud();
		// Set after Install and before Launch, so only the next run's cloud open fails.
		PlayGamesPlatform.savedGameFails = true;

		Game.Launch();

		Assert.Equal(60, Game.Stats[1]);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void OnLoadTheNewerCopyWins(bool localNewer)
	{
		Game.Install();
		Game.Stats[1] = 5;
		CsSaveManager.Instance.SaveCloud();
		// The local copy gets a stamp of either 1 or a very large number, so it is older or newer
		// than the copy SaveCloud just wrote.
		PlayerPrefs.SetString("SaveString", Save(localNewer ? 999999999999999999UL : 1UL, 7));

		CsSaveManager.Instance.LoadCloud();

		Assert.Equal(localNewer ? 7 : 5, Game.Stats[1]);
	}

	[Fact]
	public void OneCopyLoadsAsItIsAndNoneLoadsTheEmptySave()
	{
		Game.Install();
		PlayerPrefs.SetString("SaveString", Save(1, 7));
		CsSaveManager.Instance.LoadCloud();
		Assert.Equal(7, Game.Stats[1]);

		// With neither copy present, the load gives all zeros. The last part keeps only the cloud
		// copy, which loads as it is.
		PlayerPrefs.DeleteKey("SaveString");
		CsSaveManager.Instance.LoadCloud();
		Assert.Equal(0, Game.Stats[1]);

		Game.Stats[1] = 11;
		CsSaveManager.Instance.SaveCloud();
		PlayerPrefs.DeleteKey("SaveString");
		Game.Stats[1] = 0;
		CsSaveManager.Instance.LoadCloud();
		Assert.Equal(11, Game.Stats[1]);
	}

	[Fact]
	public void ResetSaveZeroesTheStats()
	{
		Game.Install();
		Game.Stats[1] = 40;
		Game.Stats[7] = 1;

		CsSaveManager.Instance.ResetSave();
		// The new run checks that the zeros were written, not only held in memory.
		Game.Launch();

		Assert.All(Game.Stats, stat => Assert.Equal(0, stat));
	}

	// Without sign-in each save, not only the first, writes the local copy.
	[Fact]
	public void QuittingWritesTheSave()
	{
		Game.Install(signIn: false);
		Game.Stats[1] = 1;
		CsSaveManager.Instance.SaveCloud();
		Game.Stats[1] = 2;

		Game.Find<CsMainMenu>().buttonQuit();
		Game.Launch();

		Assert.Equal(2, Game.Stats[1]);
	}

	[Fact]
	public void TotalPlayTimeAddsUpAcrossRuns()
	{
		Game.Install();
		Game.Run(2f);
		Application.Quit();
		Game.Launch();
		Game.Run(1f);
		// The range allows for the extra frames that Launch and Open run, at 1/64 s each, beyond
		// the 2 + 1 seconds asked for.
		Assert.InRange(CsManager.Instance.TotalPlayTime, 3f, 3.2f);
	}

	[Fact]
	public void TheSaveTestKeepsItsEightPlaneStats()
	{
		Game.Install();
		CsSaveTest saveTest = Game.Find<CsSaveTest>();
		Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 1 }, saveTest.planeStats);
		saveTest.planeStats = new[] { 2, 3, 4, 5, 6, 7, 8, 9 };

		Application.Quit();
		Game.Launch();

		Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 8, 9 }, Game.Find<CsSaveTest>().planeStats);
	}
}
