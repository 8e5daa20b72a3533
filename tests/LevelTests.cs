using System;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

public class LevelTests
{
	/// <summary>
	/// The two points lie near either edge of the 1280-pixel-wide screen, at the same height.
	/// </summary>
	static Vector2 left = new Vector2(100f, 300f);
	static Vector2 right = new Vector2(1100f, 300f);

	static Component Tagged(string tag)
	{
		// A transform is returned so that Game.Enter can fetch the tagged object's collider
		// through GetComponent.
		return GameObject.FindWithTag(tag).transform;
	}

	[Fact]
	public void ThePlaneWaitsForTheCountdownThenSteersByTouchAndCountsLoops()
	{
		CsGameManager game = Game.Level();
		CsPlayer player = game.player;
		Assert.True(player.plane[1].activeSelf);
		// During the countdown the plane flies at half its plane's speed, and it does not turn
		// under a held touch until two seconds have passed.
		Assert.Equal(player.planeSpeed[1] / 2f, player.forwardSpeed);

		Engine.Touch(left);
		Game.Run(1.9f);
		Assert.True(player.controlsOff);
		Assert.Equal(0f, player.transform.localEulerAngles.z);
		Game.Run(0.2f);
		Assert.False(player.controlsOff);
		Assert.Equal(player.planeSpeed[1], player.forwardSpeed);
		Assert.InRange(player.transform.localEulerAngles.z, 1f, 90f);

		Engine.Touch(right);
		Game.Run(1f);
		// Holding right turns the plane the other way, so its z angle wraps below 360.
		Assert.InRange(player.transform.localEulerAngles.z, 270f, 359f);
		Assert.Equal(0, Game.Stats[3]);

		Engine.Touch(left);
		// Holding left for the loop's hold time completes one loop. That counts in Stats[3] and
		// advances the loop achievement.
		Game.Run(player.loopHoldTime + 0.1f);
		Assert.Equal(1, Game.Stats[3]);
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement Loop Da Loop 10 Times"));
	}

	[Fact]
	public void TheCameraFollowsWithinItsBoundsAndTheTimerCountsOnPastAMinute()
	{
		CsGameManager game = Game.Level();
		game.player.transform.position = new Vector3(5000f, 500f, 0f);
		Game.Run(1f);
		// The player far out at 5000, 500 leaves the camera clamped at its bound of 1000, 120, at
		// depth -300.
		Assert.Equal(new Vector3(1000f, 120f, -300f), game.mainCamera.transform.position);
		Assert.StartsWith("01:", game.timer.counterText.text);
		Game.Run(69f);
		// After 1 + 69 seconds the leading field reads 70, so it does not roll over at 60.
		Assert.StartsWith("70:", game.timer.counterText.text);
	}

	[Fact]
	public void ARingCountsOnceTurnsGreenAndAdvancesTheAchievements()
	{
		CsGameManager game = Game.Level();
		CsStuntRing ring = Game.Find<CsStuntRing>();
		Game.Enter(ring, game.player);
		// The second entry into the same ring changes nothing: one ring, 1000 points, and "1 / 3"
		// shown.
		Game.Enter(ring, game.player);

		Assert.Equal(1, game.ringCompleted);
		Assert.Equal(1000, game.targetScore);
		Assert.Equal("1 / 3", game.numberOfRingsText.text);
		Assert.Equal(Color.green, ring.GetComponent<Renderer>().material.GetColor("_Color"));
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement 50 Rings"));
		Game.Run(0.5f);
		// The shown score counts up to the target within half a second.
		Assert.Equal("1000", game.scoreText.text);
	}

	[Theory]
	[InlineData(typeof(CsStuntRingBoost), 2f)]
	[InlineData(typeof(CsStuntRingStall), 0.5f)]
	public void BoostAndStallRingsChangeTheSpeedForASecond(Type ringType, float factor)
	{
		CsGameManager game = Game.Level();
		// This clears the countdown so the measured speed is the full one before the ring changes
		// it.
		Game.Run(2.1f);
		float speed = game.player.forwardSpeed;
		// The ring is matched by exact type, so a ring class derived from another is not taken by
		// mistake.
		Game.Enter((Component)Object.FindObjectsOfType<MonoBehaviour>().First(b => b.GetType() == ringType), game.player);

		Assert.Equal(speed * factor, game.player.forwardSpeed);
		Assert.Equal(1, game.ringCompleted);
		Game.Run(1.1f);
		Assert.Equal(speed, game.player.forwardSpeed);
	}

	// Spin is in degrees per second for every ring.
	[Fact]
	public void RingsSpinBobAndSlide()
	{
		Game.Level();
		Transform ring = Game.Find<CsStuntRing>().transform;
		Transform boost = Game.Find<CsStuntRingBoost>().transform;
		Transform stall = Game.Find<CsStuntRingStall>().transform;
		float x = ring.position.x;
		float y = boost.position.y;

		Game.Run(1f);

		// About 20 degrees after one second means a spin of 20 degrees per second. The slide and
		// bob stay within their ranges around the start.
		Assert.InRange(ring.localEulerAngles.z, 19f, 21f);
		Assert.InRange(stall.localEulerAngles.z, 19f, 21f);
		Assert.NotEqual(x, ring.position.x);
		Assert.InRange(ring.position.x, 290f, 310f);
		Assert.NotEqual(y, boost.position.y);
		Assert.InRange(boost.position.y, 30f, 70f);
	}

	[Fact]
	public void EachPickupPaysOnce()
	{
		CsGameManager game = Game.Level();
		CsPlayer player = game.player;
		Game.Enter(Game.Find<CsCoin>(), player);
		Assert.Equal(1, Game.Stats[1]);
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement Collect 1000 Coins"));
		// One coin adds 1 to Stats[1], 1 to the local achievement count and 1 to the Play Games
		// achievement progress.
		Assert.Equal(1, PlayGamesPlatform.Instance.achievements["ACHIEVEMENT_ID_COLLECT_1000_COINS"]);

		CsCrowd crowd = Game.Find<CsCrowd>();
		Game.Enter(crowd, player);
		Game.Enter(crowd, player);
		Game.Enter(Game.Find<CsSmallGapBonus>(), player);
		Game.Enter(Game.Find<CsSmallGapBonus>(), player);
		// With the first coin, the crowd and the small gap, each paying once despite two entries,
		// bring the total to 21 coins and 650 bonus points.
		Assert.Equal(21, Game.Stats[1]);
		Assert.Equal(650, game.targetScore);
		Assert.Equal(650, game.levelBonusScore);
		Assert.True(game.crowdText.enabled && game.smallGapText.enabled);
		Game.Run(2.1f);
		// Both bonus texts hide again after two seconds.
		Assert.False(game.crowdText.enabled || game.smallGapText.enabled);

		Game.Enter(Game.Find<CsExtraLife>(), player);
		Game.Enter(Game.Find<CsCloverleaf>(), player);
		// A crash leaves 1 life in the crash test, so a level starts with 2. The extra life and
		// the cloverleaf add one each, giving 4, which is also stored under "Lives".
		Assert.Equal(4, game.lives);
		Assert.Equal(4, PlayerPrefs.GetInt("Lives"));
		Assert.Equal("X 4", game.numberLivesText.text);

		CsCloudInteract cloud = Game.Find<CsCloudInteract>();
		Game.Enter(cloud, player);
		Game.Enter(cloud, player);
		// The second entry finds the cloud gone and counts nothing more.
		Assert.False(cloud.cloud.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement Destroy 10 Clouds"));
		Game.Run(0.3f);
		Assert.True(player.boostParticle.activeSelf);

		float speed = player.forwardSpeed;
		Game.Enter(Game.Find<CsCloudIce>(), player);
		// Ice halves the speed. After 1.3 s the dark cloud's slowdown has worn off too, and the
		// speed is back to the value taken before the ice.
		Assert.Equal(speed / 2f, player.forwardSpeed);
		Game.Enter(Game.Find<CsDarkCloud>(), player);
		Assert.True(Game.Find<CsDarkCloud>().explosion.activeSelf);
		Game.Run(1.3f);
		Assert.Equal(speed, player.forwardSpeed);
	}

	// Each spawn takes its point off the list: coinAmount coins, or fewer once only
	// spawnpointAmount points are left (one coin spawned on the first frame).
	[Theory]
	[InlineData(0, 3)]
	[InlineData(2, 2)]
	public void TheSpawnerUsesEachPointOnce(int spawnpointAmount, int coins)
	{
		Game.Level();
		Game.Find<CsCoinSpawner>().spawnpointAmount = spawnpointAmount;
		Game.Run(0.5f);
		// Spawned coins are told from placed ones by the "(Clone)" name. Distinct x positions show
		// that no spawn point was used twice.
		CsCoin[] spawned = Object.FindObjectsOfType<CsCoin>().Where(coin => coin.name == "Coin(Clone)").ToArray();
		Assert.Equal(coins, spawned.Length);
		Assert.Equal(coins, spawned.Select(coin => coin.transform.position.x).Distinct().Count());
	}

	// Mode 1 (the level select) has no coins to collect and no hearts.
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void CoinsAndHeartsShowOnlyInMode0(int gameMode)
	{
		CsGameManager game = Game.Level(gameMode);
		// The coin holder is active only in mode 0.
		Assert.Equal(gameMode == 0, Game.Find<CsCoinHolder>().coinHolder.activeSelf);
		// The coins go with their holder: the plane flying through one is paid only in mode 0.
		game.player.transform.position = new Vector3(150f, 50f, 0f);
		Contacts.Step();
		Game.Run(0.5f);
		Assert.Equal(gameMode == 0 ? 1 : 0, Game.Stats[1]);
		// In mode 0 one of the five coins is taken, leaving four. In mode 1 there are none.
		Assert.Equal(gameMode == 0 ? 4 : 0, Object.FindObjectsOfType<CsCoin>().Length);
		Assert.Equal(gameMode == 0, Game.Find<CsExtraLife>() != null);
		Assert.Equal(gameMode == 0, Game.Find<CsCloverleaf>() != null);
	}

	[Fact]
	public void ACrashCostsOneLifeThenOffersAReplay()
	{
		CsGameManager game = Game.Level();
		game.player.gameObject.SendMessage("OnCollisionEnter", new Collision(GameObject.FindWithTag("Obstacle")));
		// One crash takes 2 lives down to 1, and the count is written to PlayerPrefs at once.
		Assert.Equal(1, game.lives);
		Assert.Equal(1, PlayerPrefs.GetInt("Lives"));
		Game.Run(2.1f);
		Assert.True(game.replayMenu.activeSelf);
		// The replay menu freezes time.
		Assert.Equal(0f, Time.timeScale);

		game.ReplayLevelButton();
		Game.Open("Level 1");
		// The replayed level starts with the life count left by the crash.
		Assert.Equal(1, Game.Find<CsGameManager>().lives);
	}

	[Fact]
	public void AnAirHitCostsOneLifeOnce()
	{
		CsGameManager game = Game.Level();
		Game.Enter(game.player, Tagged("AirObstacle"));
		Game.Run(1f);
		game.player.gameObject.SendMessage("OnCollisionEnter", new Collision(GameObject.FindWithTag("Obstacle")));
		Game.Run(2.1f);
		// The air hit already cost the life, so the later ground hit leaves the count at 1.
		Assert.Equal(1, game.lives);
		Assert.True(game.replayMenu.activeSelf);
	}

	[Theory]
	[InlineData(1, 0, "replay")]
	[InlineData(0, 0, "continue")]
	[InlineData(0, 1, "lose")]
	public void GameOverShowsTheMenuForTheLivesLeft(int lives, int extraLife, string menu)
	{
		CsGameManager game = Game.Level();
		game.lives = lives;
		game.extraLife = extraLife;
		PlayerPrefs.SetInt("ExtraLife", extraLife);

		game.GameOver();

		Assert.Equal(menu == "replay", game.replayMenu.activeSelf);
		Assert.Equal(menu == "continue", game.continueMenu.activeSelf);
		Assert.Equal(menu == "lose", game.loseMenu.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("ExtraLife"));
	}

	[Fact]
	public void BoundariesWarnStallAndEndTheGame()
	{
		CsGameManager game = Game.Level();
		Game.Run(2.1f);
		Game.Enter(game.player, Tagged("OutOfBound"));
		Assert.True(game.OutOfArea.activeSelf);
		game.player.gameObject.SendMessage("OnTriggerExit", Tagged("OutOfBound").GetComponent<Collider>());
		Assert.False(game.OutOfArea.activeSelf);

		Game.Enter(game.player, Tagged("StallBoundary"));
		// The stall boundary takes the controls away, and they come back after about three
		// seconds.
		Assert.True(game.player.controlsOff);
		Game.Run(3.1f);
		Assert.False(game.player.controlsOff);

		Game.Enter(game.player, Tagged("DeathBoundaries"));
		Assert.True(game.replayMenu.activeSelf);
	}

	// A thousand a life left, none for no life.
	[Theory]
	[InlineData(0, 0)]
	[InlineData(1, 1000)]
	[InlineData(2, 2000)]
	[InlineData(3, 3000)]
	[InlineData(4, 4000)]
	[InlineData(5, 5000)]
	[InlineData(6, 5000)]
	public void TheLivesLeftTally(int lives, int score)
	{
		CsGameManager game = Game.Level();
		game.lives = lives;
		game.LevelScoreTotal();
		// 1000 a life, capped at 5000, so 6 lives score the same as 5. Three rings at 1000 each
		// give the ring score of 3000.
		Assert.Equal(score, game.levelLivesLeftScore);
		Assert.Equal(3000, game.levelRingScore);
	}

	[Theory]
	[InlineData(9f, 2000, 3)]
	[InlineData(10f, 1000, 2)]
	[InlineData(15f, 500, 1)]
	[InlineData(20f, 0, 0)]
	public void TheTimeTallyAndStarsFollowTheLimits(float seconds, int score, int stars)
	{
		CsGameManager game = Game.Level();
		game.levelComplete = true;
		game.ringCompleted = game.totalRing;
		game.timer.seconds = seconds;

		game.ScoreTime();

		Assert.Equal(score, game.leveltimerScore);
		// Each step up in time costs 1000 points and a star, down to none by 20 seconds. The
		// limits lie between the listed times.
		Assert.Equal(stars, new[] { game.starOne, game.starTwo, game.starThree }.Count(star => star.activeSelf));
		Assert.Equal(1, PlayerPrefs.GetInt("Level 1 completed"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void StarsAreSavedOnlyInMode1(int gameMode)
	{
		CsGameManager game = Game.Level(gameMode);
		game.levelComplete = true;
		game.ringCompleted = game.totalRing;
		game.ScoreTime();
		// The timer stays near zero here, so three stars are earned. They are stored as 1 only in
		// mode 1, and the key stays 0 in mode 0.
		Assert.Equal(gameMode, PlayerPrefs.GetInt("Level 1 star_3"));
	}

	[Theory]
	[InlineData(5000, 5000)]
	[InlineData(3000, 4000)]
	public void TheHighScoreIsKeptOnlyWhenBeaten(int best, int expected)
	{
		CsGameManager game = Game.Level();
		game.finalScore = Game.Stats[2] = best;
		game.levelCurrentScore = 4000;
		game.GameFinished();
		Game.Launch();
		// A best of 5000 beats the 4000 just scored and is kept, while 3000 is replaced. Launch
		// shows that the result was saved.
		Assert.Equal(expected, Game.Stats[2]);
	}

	[Fact]
	public void PassingTheLastRingTalliesTheLevelAndCarriesItsScore()
	{
		CsGameManager game = Game.Level();
		Game.Run(2.1f);
		foreach (MonoBehaviour ring in new MonoBehaviour[] { Game.Find<CsStuntRing>(), Game.Find<CsStuntRingBoost>(), Game.Find<CsStuntRingStall>() })
		{
			Game.Enter(ring, game.player);
		}
		Game.Run(0.1f);
		Assert.True(game.player.levelComplete);
		Assert.True(Game.Find<CsFireworkWin>().fireworkHolder.activeSelf);
		// The tallies end by showing the win panel. The 200-frame limit stops a hang if it never
		// appears.
		for (int frame = 0; !game.win.activeSelf; frame++)
		{
			Assert.True(frame < 200);
			Engine.Frame();
		}
		// On the tallies' first frame the time score is in, so the bonus tally waits its turn.
		Assert.Equal(2000 + 2000 + 3000, PlayerPrefs.GetInt("FollowUpScore"));
		Assert.Equal("0", game.bonusScore.text);
		// The level passes once, so one ticker counts the rings: a step each tick.
		int rings = game.levelCurrentRingScore;
		Engine.Frame();
		// One frame adds exactly one tick's step to the shown ring score.
		Assert.Equal(rings + game.ScorePerTick, game.levelCurrentRingScore);
		Game.Run(5f);

		// Two lives, three stars and the three rings.
		Assert.Equal(2000 + 2000 + 3000, game.levelScore);
		Assert.Equal(game.levelScore, game.levelCurrentScore);
		Assert.Equal(game.levelScore, Game.Stats[2]);
		Assert.Equal(game.levelScore, PlayerPrefs.GetInt("FollowUpScore"));

		game.NextLevel();
		Game.Open("Level 2");
		// The 7000 is two lives (2000), three stars (2000) and three rings (3000), carried into
		// Level 2.
		Assert.Equal(7000, Game.Find<CsGameManager>().currentScore);
	}

	[Fact]
	public void AfterTheLastLevelNextLevelOpensTheMainMenu()
	{
		Game.Level();
		SceneManager.LoadScene("Level 60");
		Game.Open("Level 60");
		// Reaching Level 60 sets its achievement, and NextLevel from there goes to the main menu.
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement Reach Level 60"));
		Game.Find<CsGameManager>().NextLevel();
		Game.Open("Main Menu");
	}

	[Fact]
	public void PauseStopsTheGameAndResumeRestartsIt()
	{
		CsGameManager game = Game.Level();
		Game.Run(2.1f);
		game.PauseButton();
		float x = game.player.transform.position.x;
		Game.Run(1f);
		// While paused, a second of frames leaves the plane where it was.
		Assert.Equal(x, game.player.transform.position.x);
		Assert.True(game.pauseMenu.activeSelf);

		Engine.PressKey(KeyCode.Escape);
		Game.Run(0.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(game.pauseMenu.activeSelf);
		// Escape unpauses on the next frame, restoring the time scale and moving the plane on.
		Assert.True(game.player.transform.position.x > x);
	}

	[Fact]
	public void CameraSettingsAreKeptAcrossARestart()
	{
		CsGameManager game = Game.Level();
		Game.Find<CsOptionMenu>().ButtonCamera2X();
		Assert.Equal(200f, game.mainCamera.distance);
		game.ReplayLevelButton();
		Game.Open("Level 1");
		game = Game.Find<CsGameManager>();
		Assert.Equal(200f, game.mainCamera.distance);

		game.SliderCameraDistance(250f);
		game.ReplayLevelButton();
		Game.Open("Level 1");
		// The camera distance, set by button or slider, survives a replay.
		Assert.Equal(250f, Game.Find<CsCamera>().distance);

		Game.Find<CsGameManager>().ButtonMuteEnable();
		Assert.True(CsAudioManager.instance.fxSource.mute);
		Game.Find<CsGameManager>().FadeButton();
		Assert.Equal(1f, Game.Find<CsGameManager>().fadeImage.color.a);
	}

	[Theory]
	[InlineData(300, 50, 2)]
	[InlineData(200, 200, 0)]
	public void AReviveCostsTwoHundredFiftyCoins(int coins, int coinsLeft, int lives)
	{
		CsGameManager game = Game.Level();
		game.lives = 0;
		Game.Stats[1] = coins;
		game.GameOver();

		game.PayReviveButton();

		Assert.Equal(coinsLeft, Game.Stats[1]);
		Assert.Equal(lives, game.lives);
		// 300 coins pay the 250 and leave 50, with two lives and the replay menu. 200 coins are
		// too few, so nothing changes.
		Assert.Equal(lives > 0, game.replayMenu.activeSelf);
		Assert.Equal(lives > 0 ? 1 : 0, PlayerPrefs.GetInt("ExtraLife"));
	}

	[Theory]
	[InlineData(ShowResult.Finished)]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void TheReviveAdGivesTwoLivesOnlyWhenWatched(ShowResult result)
	{
		CsGameManager game = Game.Level();
		game.lives = 0;
		Advertisement.result = result;

		Game.Find<CsUnityAdExtraLife>().ShowAd();

		bool finished = result == ShowResult.Finished;
		Assert.Equal(finished ? 2 : 0, game.lives);
		Assert.Equal(finished ? 1 : 0, PlayerPrefs.GetInt("ExtraLife"));
		Assert.Equal(finished ? 1 : 0, PlayerPrefs.GetInt("Achievement Watch 10 Ads"));
		Assert.Equal(finished, game.replayMenu.activeSelf);
		// Only a finished ad revives and counts toward the ads achievement. A failed ad shows the
		// error menu, while a skipped one shows nothing.
		Assert.Equal(result == ShowResult.Failed, game.errorMenu.activeSelf);
	}

	[Fact]
	public void TheSceneryMoves()
	{
		Game.Install();
		Transform menuPlane = Game.Find<CsMainMenuPlane>().transform;
		Transform background = Game.Find<CsRespawnPlane>().transform;
		CsHelicopterFB heli = Game.Find<CsHelicopterFB>();
		CsAdBlimp blimp = Game.Find<CsAdBlimp>();
		Transform[] bobbing = { heli.transform, blimp.transform, Game.Find<CsHotBalloon>().transform, Game.Find<CsHelicopterPingPong>().transform };
		float[] heights = bobbing.Select(t => t.position.y).ToArray();
		Transform[] spinning = { Game.Find<CsRotor>().transform, Game.Find<CsPlaneRotation>().transform, Game.Find<CsSaveiconSpin>().transform };
		Vector3[] angles = spinning.Select(t => t.localEulerAngles).ToArray();
		Vector3 start = menuPlane.position;
		float x = background.position.x;

		Game.Run(0.25f);

		// Over 0.25 s the menu plane moves 5 in z (20 per second) and the background moves 10 in x
		// (40 per second).
		Assert.Equal(start.z + 5f, menuPlane.position.z, 3);
		Assert.Equal(x + 10f, background.position.x, 3);
		Assert.Equal(180f, (spinning[0].localEulerAngles.z - angles[0].z + 360f) % 360f, 1);
		Assert.Equal(2.5f, (spinning[1].localEulerAngles.y - angles[1].y + 360f) % 360f, 1);
		// The rotor turns 720 degrees per second and the plane 10 per second about y. The check
		// works modulo 360, so the icon's 335 passes whether it turned 335 forward or 25 back.
		Assert.Equal(335f, (spinning[2].localEulerAngles.z - angles[2].z + 360f) % 360f, 1);
		for (int i = 0; i < bobbing.Length; i++)
		{
			Assert.NotEqual(heights[i], bobbing[i].position.y);
			Assert.InRange(bobbing[i].position.y, 5f, 55f);
		}

		heli.helicopterFlying = blimp.blimpFlying = false;
		float z = heli.transform.position.z;
		float y = blimp.transform.position.y;
		CsHelicopterPingPong helicopter = Game.Find<CsHelicopterPingPong>();
		// The message carries no collider, so the helicopter explodes whatever hit it.
		helicopter.gameObject.SendMessage("OnTriggerEnter");
		Game.Run(0.25f);
		Assert.Equal(z + 2.5f, heli.transform.position.z, 3);
		// With its flag off, the helicopter still moves along z at 10 per second but no longer
		// bobs, and the blimp holds its height.
		Assert.Equal(y, blimp.transform.position.y);
		Assert.True(helicopter.explosion.activeSelf);
		Assert.False(helicopter.helicopter.activeSelf);

		background.GetComponent<CsRespawnPlane>().stopPlane = true;
		Game.Run(12.1f);
		// Once stopped, the background plane is switched off after about twelve seconds.
		Assert.False(background.gameObject.activeSelf);
	}

	[Fact]
	public void CloudsAndPlanesRespawnAtASpawnPointOnFinish()
	{
		Game.Install();
		CsRespawnPlane plane = Game.Find<CsRespawnPlane>();
		Game.Enter(plane, Tagged("Finish"));
		// Reaching the finish moves the plane to one of its respawn points.
		Assert.Contains(plane.transform.position, plane.respawnPos.Select(p => p.position));

		Game.Level();
		CsCloud cloud = Game.Find<CsCloud>();
		float x = cloud.transform.position.x;
		Game.Run(1f);
		// A cloud drifts by directionX each second before respawning at the finish.
		Assert.Equal(x + cloud.directionX, cloud.transform.position.x, 3);
		Game.Enter(cloud, Tagged("Finish"));
		Assert.Contains(cloud.transform.position, cloud.respawnPos.Select(p => p.position));
	}
}
