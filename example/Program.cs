/*
 * Plays one scripted session of the game from start to quit: Main registers the scenes, boots at
 * Splash and then calls the same methods the UI buttons would, through the main menu, two levels,
 * the upgrade shop and quit. Time only moves through Frame, which Play, Open and Until call. Frame
 * steps the engine, then runs Contacts, so touches are reported between frames. Until and Open
 * wait frame by frame for a condition and throw a TimeoutException if the game is too slow.
 * Components are looked up again after a scene change because each scene builds its own.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The game's start. It does the host's part: builds the scenes, starts at "Splash", then plays one
/// short session as a player would (taps are the button methods the UI calls, the physics' contacts
/// come from Contacts) and prints what the game computed.
/// </summary>
public static class Program
{
	static string Scene => SceneManager.GetActiveScene().name;
	/// <summary>
	/// Save slots as this run reads them: 0 is the selected plane, 1 coins, 2 high score, 3 loops,
	/// and 5 + n is plane n's unlocked flag.
	/// </summary>
	static int[] Stats => CsSaveManager.Instance.LoopdaLoopStats;

	public static void Main()
	{
		Scenes.Register();
		Engine.Boot("Splash");
		// Splash must hand over to Main Menu within 5 s of frames, or Until throws.
		Open("Main Menu", 5f);
		Say("Save loaded: plane " + Stats[0] + ", coins " + Stats[1] + ", high score " + Stats[2] + ", loops " + Stats[3]);
		CsMainMenu menu = Object.FindObjectOfType<CsMainMenu>();
		Say("Main menu: high score " + menu.highscoreText.text + ", coins " + menu.coinsText.text);

		menu.StartGame();
		// Null waits for any scene other than the current one, whatever name StartGame loads.
		Open(null, 1f);
		Say("Start game: " + Scene + " with " + PlayerPrefs.GetInt("Lives") + " lives");
		FlyLevel();

		CsGameManager game = Object.FindObjectOfType<CsGameManager>();
		game.NextLevel();
		Open(null, 1f);
		// The manager found before NextLevel belongs to the previous level's scene, so it is found
		// again before it is read.
		game = Object.FindObjectOfType<CsGameManager>();
		Play(3.5f);
		Say("Next level: " + Scene + ", blimp shows " + game.blimpLevelNumber.text + ", score carried " + game.scoreText.text + ", lives " + game.lives);

		game.GameFinished();
		Open("Main Menu", 1f);
		Say("Back in the main menu: high score " + Stats[2] + ", coins " + Stats[1]);

		Object.FindObjectOfType<CsMainMenu>().UpgradeMenu();
		Open("Upgrade Menu", 1f);
		Shop();

		Object.FindObjectOfType<CsMainMenu>().buttonQuit();
		// Takes the save string's second '|' field, splits it on '%' and prints its first four
		// values joined by spaces.
		Say("Quit: save written, " + PlayerPrefs.GetString("SaveString").Split('|')[1].Split('%').Take(4).Aggregate((a, b) => a + " " + b) + " ...");
	}

	static void FlyLevel()
	{
		CsTutorial tutorial = Object.FindObjectOfType<CsTutorial>();
		if (tutorial.tutorialActive)
		{
			Say("Tutorial shown, time stopped at scale " + Time.timeScale + "; Escape closes it");
			Engine.PressKey(KeyCode.Escape);
			Play(0.1f);
		}
		CsGameManager game = Object.FindObjectOfType<CsGameManager>();
		CsPlayer player = Object.FindObjectOfType<CsPlayer>();
		Say("Level " + game.levelNumber + ": plane " + player.planeChoice + " at speed " + player.planeSpeed[player.planeChoice] + ", " + game.totalRing + " rings");

		// Each countdown text is sampled halfway through its second: 0.5 s in, then 0.5 s more, so
		// the three texts span 3 s.
		foreach (Text count in new[] { game.countDownOne, game.countDownTwo, game.countDownThree })
		{
			Play(0.5f);
			Say("Countdown: " + count.name + (count.enabled ? " shown" : " hidden") + ", controls " + (player.controlsOff ? "locked" : "free"));
			Play(0.5f);
		}

		// The left touch is at a quarter of the width and the right at three quarters; on an
		// 800-pixel screen those are x 200 and x 600.
		Engine.Touch(new Vector2(Screen.width / 4, Screen.height / 2));
		Play(0.25f);
		Say("Touch on the left half: roll " + player.transform.localEulerAngles.z.ToString("F0"));
		Engine.Touch(new Vector2(Screen.width * 3 / 4, Screen.height / 2));
		Play(0.25f);
		Say("Touch on the right half: roll " + player.transform.localEulerAngles.z.ToString("F0"));
		Engine.Touch();

		// The three waits run in order, each with its own limit: the level ends, the win panel
		// shows, then the tallied score reaches levelScore.
		Until(() => game.levelComplete, 30f);
		Until(() => game.win.activeSelf, 5f);
		Until(() => game.levelCurrentScore == game.levelScore, 30f);
		Play(0.1f);
		Say("Level passed, timer " + game.timer.counterText.text + ": rings " + game.ringScore.text + ", lives left " + game.livesScore.text
			+ ", time " + game.timerScore.text + ", bonus " + game.bonusScore.text + ", final " + game.totalGameScore.text);
		Say("Stars " + new[] { game.starOne, game.starTwo, game.starThree }.Count(star => star.activeSelf) + ", high score " + Stats[2]);
	}

	// Slides to the first plane still locked, buys it (with the +10000 button if coins are short) and flies it.
	static void Shop()
	{
		CsSlideBar shop = Object.FindObjectOfType<CsSlideBar>();
		int shown = 1;
		while (!shop.buyButton.activeSelf && shown < Scenes.Planes - 1)
		{
			shop.RightButton();
			Frame();
			// Scenes places plane i at x -5 * (i - 1), so x 0 maps back to plane 1 and x -5 to
			// plane 2. The loop stops at plane 24 at the latest.
			shown = Array.IndexOf(shop.sliderPosition, shop.transform.position.x);
		}
		Say("Shop: plane " + shown + " costs " + shop.buyText.text + ", coins " + shop.coinUI.text);
		// Scenes prices plane i at 500 * i, so plane 3 costs 1500.
		if (Stats[1] < shop.planeCostPrice[shown])
		{
			shop.ButtonBuyCoins();
			Say("Not enough coins: the +10000 button gives " + shop.coinUI.text);
		}
		shop.BuyButton();
		Frame();
		Say("Bought plane " + shown + ": unlocked " + Stats[5 + shown] + ", coins " + Stats[1] + ", select shown " + shop.selectButton.activeSelf);
		shop.SelectButton();
		Open("Main Menu", 1f);
		Say("Selected plane " + Stats[0] + ", back in the main menu");
	}

	// Frames for that long, with the physics' contacts after each.
	static void Play(float seconds)
	{
		// With a capture step of 0.25, Play(0.5f) runs frames at t 0 and 0.25, which is two
		// frames. It stops early once Engine.quit is set.
		for (float t = 0f; t < seconds && !Engine.quit; t += Time.captureDeltaTime)
		{
			Frame();
		}
	}

	// Waits for the scene (any new one when null), then runs its first frame, where its Start calls run.
	static void Open(string scene, float seconds)
	{
		// The starting scene is captured before waiting, so a null target means any change from
		// the scene at the call.
		string from = Scene;
		Until(() => scene == null ? Scene != from : Scene == scene, seconds);
		Frame();
	}

	static void Until(Func<bool> done, float seconds)
	{
		// The condition is checked before each frame, so one already true runs no frames. The
		// timeout fires only once t exceeds the limit.
		for (float t = 0f; !done(); t += Time.captureDeltaTime)
		{
			if (t > seconds)
			{
				throw new TimeoutException("The game did not get there in " + seconds + " s (scene " + Scene + ")");
			}
			Frame();
		}
	}

	static void Frame()
	{
		CsGameManager game = Object.FindObjectOfType<CsGameManager>();
		// Ring and coin counts are taken before the frame and compared after it to report changes.
		// The null checks cover menus and the time before the save manager exists.
		int rings = game != null ? game.ringCompleted : 0;
		int coins = CsSaveManager.Instance != null ? Stats[1] : 0;
		Engine.Frame();
		// Contacts runs after the frame's updates, so it tests the positions those updates
		// produced.
		Contacts.Step();
		if (game != null && game.ringCompleted > rings)
		{
			Say("Ring " + game.ringCompleted + "/" + game.totalRing + " passed at x " + game.player.transform.position.x.ToString("F0") + ": target score " + game.targetScore);
		}
		// Coin changes are printed only where a game manager exists, so the shop's direct calls to
		// buy coins are reported by Shop, not here.
		if (CsSaveManager.Instance != null && Stats[1] != coins && game != null)
		{
			Say("Coins: " + Stats[1]);
		}
	}

	static void Say(string line)
	{
		Console.WriteLine("> " + line);
	}
}
