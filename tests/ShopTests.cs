/*
 * Checks the features that sell or grant coins: the ad flow, the plane slider and purchases, coin
 * packs bought through Unity Purchasing, the older upgrade menu, Facebook login and sharing, and
 * Everyplay recording. Shop reaches the upgrade scene through the main menu and returns its slide
 * bar, so tests that need the shop take the menu path first. The SDK classes here get their
 * outcomes from values the test sets before the call they affect, such as Advertisement.result or
 * UnityPurchasing.PayNextPurchase.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Callers must have run Game.Install or Game.Launch first so that the main menu exists to
	/// press.
	/// </summary>
	static CsSlideBar Shop()
	{
		Game.Find<CsMainMenu>().UpgradeMenu();
		Game.Open("Upgrade Menu");
		return Game.Find<CsSlideBar>();
	}

	[Theory]
	[InlineData(ShowResult.Finished)]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void TheMainMenuAdPaysOnlyWhenWatched(ShowResult result)
	{
		Game.Install();
		// Only Finished pays: the blimp stops, the ad achievement counts 1 and 750 coins are
		// saved. Failed also shows the error panel, while Skipped shows nothing.
		Advertisement.result = result;

		Game.Find<CsUnityAds>().ShowAd();

		bool finished = result == ShowResult.Finished;
		Assert.Equal(!finished, Game.Find<CsAdBlimp>().blimpFlying);
		Assert.Equal(result == ShowResult.Failed, Game.Find<CsMainMenu>().errorMenu.activeSelf);
		Assert.Equal(finished ? 1 : 0, PlayerPrefs.GetInt("Achievement Watch 10 Ads"));
		Game.Launch();
		Assert.Equal(finished ? 750 : 0, Game.Stats[1]);

		// Each watched ad counts toward the ad achievements.
		Game.Find<CsUnityAds>().ShowAd();
		// After a second watched ad the Play Games ad achievement holds 2, and it stays 0 when no
		// ad was watched.
		Assert.Equal(finished ? 2 : 0, PlayGamesPlatform.Instance.achievements.GetValueOrDefault("YOUR_ACHIEVEMENT_ID_5"));
	}

	[Fact]
	public void TheSliderStopsAtTheFirstAndLastPlane()
	{
		Game.Install();
		CsSlideBar shop = Shop();
		// Pressing left from the start stays at index 1, the lowest stop, and 30 presses right
		// stop at index 24.
		shop.LeftButton();
		Assert.Equal(shop.sliderPosition[1], shop.transform.position.x);
		for (int i = 0; i < 30; i++)
		{
			shop.RightButton();
		}
		Assert.Equal(shop.sliderPosition[24], shop.transform.position.x);

		// After a frame the last plane shows its price on the buy text, with star 4 lit and star 5
		// not.
		Engine.Frame();
		Assert.Equal(shop.planeGamePrice[24], shop.buyText.text);
		Assert.True(shop.buyButton.activeSelf && shop.speedStars[4].activeSelf && !shop.speedStars[5].activeSelf);
	}

	[Theory]
	[InlineData(999, false)]
	[InlineData(1000, true)]
	public void APlaneIsBoughtOnlyWithEnoughCoins(int coins, bool bought)
	{
		Game.Install();
		// The second plane costs 1000. With 999 nothing is bought; with 1000 it unlocks
		// planeUnlocked[2], raises Stats[7] to 1, leaves 0 coins and shows the select button.
		Game.Stats[1] = coins;
		CsSlideBar shop = Shop();
		shop.RightButton();

		shop.BuyButton();
		Engine.Frame();

		Assert.Equal(bought, shop.planeUnlocked[2]);
		Assert.Equal(bought ? 1 : 0, Game.Stats[7]);
		Assert.Equal(bought ? 0 : coins, Game.Stats[1]);
		Assert.Equal(bought, shop.selectButton.activeSelf);
	}

	[Fact]
	public void TheBoughtPlaneIsKeptChosenAndFlown()
	{
		Game.Install();
		Game.Stats[1] = 1000;
		CsSlideBar shop = Shop();
		shop.RightButton();
		shop.BuyButton();
		// Selecting the bought plane stores 2 in Stats[0], and after a launch both the choice and
		// the unlock remain.
		shop.SelectButton();
		Game.Open("Main Menu");

		Game.Launch();
		Assert.Equal(2, Game.Stats[0]);
		Assert.Equal(1, Game.Stats[7]);
		Assert.True(Shop().planeUnlocked[2]);

		Game.Find<CsSlideBar>().MainMenu();
		Game.Open("Main Menu");
		Game.Find<CsMainMenu>().StartGame();
		Game.Open("Training");
		// In a level the player shows plane 2 and flies at half of its planeSpeed.
		CsPlayer player = Game.Find<CsPlayer>();
		Assert.True(player.plane[2].activeSelf);
		Assert.Equal(player.planeSpeed[2] / 2f, player.forwardSpeed);
	}

	[Fact]
	public void TheShopsOtherButtons()
	{
		Game.Install();
		CsSlideBar shop = Shop();
		// ButtonBuyCoins sets coins to 10000, and ResetPlayerPref clears them back to 0.
		shop.ButtonBuyCoins();
		Assert.Equal(10000, Game.Stats[1]);
		shop.ShopButton();
		Assert.True(shop.shopMenu.activeSelf);

		shop.ResetPlayerPref();
		Assert.Equal(0, Game.Stats[1]);
		Engine.PressKey(KeyCode.Escape);
		Game.Open("Main Menu");
	}

	// The store declines every purchase unless the test pays for it.
	[Theory]
	[InlineData(0, 15000)]
	[InlineData(1, 45000)]
	[InlineData(2, 100000)]
	[InlineData(3, 200000)]
	public void ACoinPackGrantsItsCoinsOnlyWhenPaid(int pack, int coins)
	{
		Game.Install();
		Action[] buy = { Game.Find<CsMainMenu>().BuyGoldPackOne, Game.Find<CsMainMenu>().BuyGoldPackTwo, Game.Find<CsMainMenu>().BuyGoldPackThree, Game.Find<CsMainMenu>().BuyGoldPackFour };
		// The first call is declined and grants nothing. After PayNextPurchase the same pack pays
		// its amount; for example, pack 2 gives 100000.
		buy[pack]();
		Assert.Equal(0, Game.Stats[1]);

		UnityPurchasing.PayNextPurchase();
		buy[pack]();
		Game.Launch();
		Assert.Equal(coins, Game.Stats[1]);

		// Buying pack two from the shop adds 45000 to whatever the first pack gave.
		UnityPurchasing.PayNextPurchase();
		Shop().BuyGoldPackTwo();
		Assert.Equal(coins + 45000, Game.Stats[1]);
	}

	[Theory]
	[InlineData(50, false)]
	[InlineData(150, true)]
	public void TheOldUpgradeMenuUnlocksForAHundredCoins(int coins, bool enough)
	{
		Game.Install();
		// The old menu reads Coins from PlayerPrefs. 50 is short of the 100 price and shows the
		// not-enough panel, while 150 opens the unlock panel and leaves 50 after unlocking.
		PlayerPrefs.SetInt("Coins", coins);
		Shop();
		CsUpgrade upgrade = Game.Find<CsUpgrade>();

		upgrade.PlaneTwoButton();

		Assert.Equal(!enough, upgrade.menuNotEnoughCoin.activeSelf);
		Assert.Equal(enough, upgrade.menuPlaneTwoUnlock.activeSelf);
		if (enough)
		{
			upgrade.ButtonPlaneTwoUnlock();
			Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(1, PlayerPrefs.GetInt("PlaneTwoUnlocked"));
		}
	}

	[Fact]
	public void TheOldUpgradeMenuKeepsTheChoice()
	{
		Game.Install();
		PlayerPrefs.SetInt("PlaneThreeUnlocked", 1);
		Shop();
		CsUpgrade upgrade = Game.Find<CsUpgrade>();
		// The selection, and the 1000 coins from ButtonBuyCoins, must survive leaving the menu and
		// relaunching.
		upgrade.ButtonPlaneThreeSelect();
		upgrade.ButtonBuyCoins();
		upgrade.MainMenu();
		Game.Open("Main Menu");

		Game.Launch();
		Shop();
		upgrade = Game.Find<CsUpgrade>();
		Assert.Equal(3, upgrade.planePicked);
		Assert.Equal(1000, upgrade.coins);
		Assert.True(upgrade.planeThreeUnlocked);
		Assert.Equal("SELECTED", upgrade.planeThreeUI.text);

		// Unlocking another plane picks it, and only it shows as selected.
		upgrade.ButtonPlaneTwoUnlock();
		Engine.Frame();
		Assert.Equal("SELECTED", upgrade.planeTwoUI.text);
		Assert.Equal("SELECT", upgrade.planeThreeUI.text);
	}

	// The profile's name and picture come at once, or over a slow network a frame apart.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AFacebookLoginGreetsThePlayerWithNameAndPicture(bool slow)
	{
		Game.Install();
		FB.holdGraph = slow;
		CsFBHolder facebook = Game.Find<CsFBHolder>();

		// On a slow network each of the two answers needs a frame before the greeting and the
		// 128-pixel picture appear.
		facebook.FBlogin();
		if (slow)
		{
			FB.AnswerGraph();
			Engine.Frame();
			FB.AnswerGraph();
			Engine.Frame();
		}

		Assert.True(facebook.facebookMenu.activeSelf);
		Assert.Equal("Hi," + FB.firstName, facebook.dialogUsername.GetComponent<Text>().text);
		Assert.Equal(128, facebook.dialogProfilePic.GetComponent<Image>().sprite.texture.width);
		Assert.False(facebook.connectionFailed.activeSelf);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AFailedFacebookLoginShowsConnectionFailed(bool refused)
	{
		Game.Install();
		// Both a refused and a cancelled login show the connection-failed panel and keep the
		// profile menu hidden.
		FB.refuseLogin = refused;
		FB.cancelLogin = !refused;
		CsFBHolder facebook = Game.Find<CsFBHolder>();

		facebook.FBlogin();

		Assert.True(facebook.connectionFailed.activeSelf);
		Assert.False(facebook.facebookMenu.activeSelf);
	}

	[Fact]
	public void EachShareKindPaysEachTimeAndEarnsTheAchievement()
	{
		Game.Install();
		CsFBHolder facebook = Game.Find<CsFBHolder>();
		facebook.FBlogin();
		// timeScale is set to 0.5 first, so the final assert of 1 shows that the share flow set it
		// back.
		Time.timeScale = 0.5f;

		// Together the five calls add up to 1250 coins and one share achievement, and the last
		// opened URL is the page.
		facebook.Share();
		facebook.Invite();
		facebook.ShareWithUsers();
		facebook.LikePage();
		facebook.LikePage();

		Assert.Equal(1250, Game.Stats[1]);
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement Share On Facebook"));
		Assert.Equal("https://www.facebook.com/GarlaRexGames/", Application.openedURL);
		// The share dialog hid the game and showed it again.
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(0)]
	public void ALevelRecordsOnlyWhileEveryplayIsEnabled(int enabled)
	{
		Game.Install();
		// With EveryplayEnabled at 1 the level records and the replay opens the sharing view. With
		// 0 it does neither and shows the enable panel instead. GameOver stops recording in both
		// cases.
		PlayerPrefs.SetInt("EveryplayEnabled", enabled);
		PlayerPrefs.SetInt("TutorialFirstTime", 1);
		Game.Launch();
		Game.Find<CsMainMenu>().StartGame();
		Game.Open("Level 1");
		CsGameManager game = Game.Find<CsGameManager>();
		Assert.Equal(enabled == 1, Everyplay.IsRecording());

		string output = Game.Output(game.EveryplayWatchReplay);
		Assert.Equal(enabled == 1, output.Contains("sharing view"));
		Assert.Equal(enabled == 0, game.everyplayEnableMenu.activeSelf);

		game.GameOver();
		Assert.False(Everyplay.IsRecording());
	}

	[Fact]
	public void RecordingStopsTwoSecondsAfterTheLevelEnds()
	{
		Game.Install();
		PlayerPrefs.SetInt("EveryplayEnabled", 1);
		PlayerPrefs.SetInt("TutorialFirstTime", 1);
		Game.Launch();
		Game.Find<CsMainMenu>().StartGame();
		Game.Open("Level 1");
		CsGameManager game = Game.Find<CsGameManager>();

		// LevelComplete stops recording two seconds later: it is still on at 1.9 s and off at 2.1
		// s.
		game.LevelComplete();
		Game.Run(1.9f);
		Assert.True(Everyplay.IsRecording());
		Game.Run(0.2f);
		Assert.False(Everyplay.IsRecording());
	}

	// The menu's Everyplay panel records from when it opens; its buttons stop and start it.
	[Fact]
	public void TheEveryplayPanelsButtons()
	{
		Game.Install();
		CsMainMenu menu = Game.Find<CsMainMenu>();
		menu.EveryPlayMenuButton();
		Engine.Frame();
		Assert.True(Everyplay.IsRecording());

		CsEveryplay recorder = menu.everyplayMenu.GetComponent<CsEveryplay>();
		// StopRecord takes effect within half a second. WatchReplay then plays the last recording,
		// and StartRecord resumes recording at once.
		recorder.StopRecord();
		Game.Run(0.5f);
		Assert.False(Everyplay.IsRecording());
		Assert.Contains("playing the last recording", Game.Output(recorder.WatchReplay));
		recorder.StartRecord();
		Assert.True(Everyplay.IsRecording());
	}
}
