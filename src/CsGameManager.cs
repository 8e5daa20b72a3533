/*
 * Runs one level of play. On Start it restores coins, the high score, lives and the score carried
 * over from the last level out of CsSaveManager and PlayerPrefs, plays a three-step countdown and
 * may begin recording. Each frame it refreshes the score and coin labels and checks whether the
 * last ring is done. AddScore raises targetScore, and the Ticker coroutine counts currentScore up
 * toward it. Once all rings are done, LevelPassed grades the time, shows the win object and keeps
 * calling LevelScoreTotal, which starts the tally coroutines one after another so the breakdown
 * counts up line by line. Pause, game over, revive and scene changes all work through
 * Time.timeScale, PlayerPrefs keys and MadLevelManager loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class CsGameManager : MonoBehaviour {

	public int gameMode = 0;
	public CsCamera mainCamera;
	public bool gameActive = true;
	public bool levelComplete;
	public bool death;
	/// <summary>
	/// Update compares this with totalRing each frame; when they are equal and death is false, the
	/// level end begins, which happens on the first frame if both stay 0.
	/// </summary>
	public int ringCompleted;
	public int totalRing;
	public Text numberOfRingsText;
	public bool completed;


	public GameObject pauseMenu;
	public GameObject winMenu;
	public GameObject continueMenu;
	public GameObject loseMenu;
	public GameObject replayMenu;
	public GameObject errorMenu;
	/// <summary>
	/// Tracks whether the pause menu is open, so Escape in Update knows whether to open or close
	/// it.
	/// </summary>
	public bool pauseMenuActive;


	public int score = 0;
	public Text scoreText;

	/// <summary>
	/// Step that Ticker and every tally coroutine add per wait; with 1, a 5000 lives bonus takes
	/// 5000 ticks to count up.
	/// </summary>
	public int ScorePerTick = 1;
	public float TickInterval = 1f;
	/// <summary>
	/// Wait between steps of the four breakdown tallies; Ticker and TickerFinalScore wait
	/// TickInterval instead.
	/// </summary>
	public float TickIntervalScore = 1f;

	/// <summary>
	/// AddScore raises this at once, and currentScore trails it for display; both start from the
	/// FollowUpScore read in ScoreFollowUp.
	/// </summary>
	public int targetScore = 0;
	public int currentScore = 0;

	public Graphic fadeImage;



	public Text numberLivesText;
	public GameObject lifeOne;
	public GameObject lifeTwo;
	public GameObject lifeThree;
	public GameObject lifeFour;
	public GameObject lifeFive;
	/// <summary>
	/// LoadLives keeps this value only when PlayerPrefs holds no "Lives" key.
	/// </summary>
	public int lives = 2;
	/// <summary>
	/// Read from the "ExtraLife" key only in Start; GameOver uses it to choose between the continue
	/// and lose menus.
	/// </summary>
	public int extraLife;

	public int coins;
	public Text coinText;

	/// <summary>
	/// High score read from LoopdaLoopStats index 2 in Start; HighScore compares against this
	/// value, and only Start assigns it.
	/// </summary>
	public int finalScore;

	public GameObject win;
	public CsPlayer player;
	public CsCamera cameraScript;

	public CsTimer timer;
	/// <summary>
	/// Time limits for one, two and three stars, which ScoreTime compares with timer.seconds.
	/// </summary>
	public float timeSlow;
	public float timeGood;
	public float timeExcellent;

	public Text crowdText;
	public Text smallGapText;

	/// <summary>
	/// Targets of the end-of-level breakdown; the levelCurrent fields below count up toward them
	/// and are what the labels show.
	/// </summary>
	public int levelRingScore;
	public int levelLivesLeftScore;
	public int leveltimerScore;
	public int levelBonusScore;
	public int levelScore;
	public int levelCurrentRingScore;
	public int levelCurrentLivesLeftScore;
	public int levelCurrenttimerScore;
	public int levelCurrentBonusScore;
	public int levelCurrentScore;
	/// <summary>
	/// Names of tally coroutines already started, so that LevelScoreTotal, which runs every frame,
	/// starts each of them once.
	/// </summary>
	private List<string> talliesStarted = new List<string>();

	public Text ringScore;
	public Text timerScore;
	public Text livesScore;
	public Text bonusScore;
	public Text totalGameScore;
	public Text continueHighScore;
	public Text gameOverHighScore;

	public Text countDownOne;
	public Text countDownTwo;
	public Text countDownThree;

	public AudioClip countReadySound;
	public AudioClip countSteadySound;
	public AudioClip countGoSound;
	public AudioClip uiClickSound;
	public AudioClip fireworkSound;

	public AudioClip musicSound;
	public AudioClip mainMenuSound;

	public AudioClip cashRegigisterSound;

	public GameObject OutOfArea;
	public GameObject starOne;
	public GameObject starTwo;
	public GameObject starThree;

	public Text blimpLevelNumber;
	public int levelNumber;
	/// <summary>
	/// Set once all four breakdown tallies reach their targets, or forced by NextLevel.
	/// </summary>
	public bool nextLevelUnlocked;




	public AchievementManager achievementManager;

	/// <summary>
	/// The value 1 turns on recording and sharing; 0 makes the replay button open
	/// everyplayEnableMenu instead.
	/// </summary>
	public int everyplayEnabled;
	public GameObject everyplayEnableMenu;
	public string leveltype;

	public GameObject muteButtonEnable;
	public GameObject muteButtonDisable;


	void Start () {

		CsAudioManager.instance.MusicClip(musicSound);

		mainCamera = GameObject.FindWithTag("MainCamera").GetComponent<CsCamera>();
		player = GameObject.FindWithTag("Player").GetComponent<CsPlayer>();
		blimpLevelNumber = GameObject.FindWithTag("BlimpLevelNumber").GetComponent<Text>();
		achievementManager = GameObject.FindWithTag("AchievementManager").GetComponent<AchievementManager>();


		// Restores normal speed, because pause and game over set it to 0 and the value carries
		// across scene loads.
		Time.timeScale=1; 


		// Index 1 of LoopdaLoopStats is the coin balance that coinText shows and PayReviveButton
		// spends, and index 2 is the stored high score.
		coins = CsSaveManager.Instance.LoopdaLoopStats [1];
		finalScore = CsSaveManager.Instance.LoopdaLoopStats [2];
		extraLife = PlayerPrefs.GetInt("ExtraLife");

		gameMode = PlayerPrefs.GetInt("GameMode");



		everyplayEnabled = PlayerPrefs.GetInt("EveryplayEnabled");

		score = 0;

		// Ticker runs for the whole scene, moving currentScore toward targetScore.
		StartCoroutine("Ticker");
		StartCoroutine("Fade");

		StartCoroutine("GameStartCountDown");

		UpdateCoinAmount();

		// Lives are loaded before UpdateLivesNumbers below, so the label shows the saved count.
		LoadLives();

		// Restores the score carried from the previous level; target and current start equal, so
		// no count-up plays at level start.
		ScoreFollowUp ();

		blimpLevelNumber.text = "" + levelNumber;

		UpdateRingCompleted();
		UpdateLivesNumbers();

		//recording everyplay
		EveryplayStartRecord ();

		SetMusicLevel ();


		// Reads back the value SetMusicLevel just stored under the same key.
		leveltype = PlayerPrefs.GetString ("LevelType");



		//check levels for achievement
		if (levelNumber == 10) 
		{
			// Levels 10, 20, 30, 40, 50 and 60 each earn a local achievement and report full
			// progress to the social platform; the report's result is ignored.
			achievementManager.EarnAchievement ("Reach Level 10");

			Social.ReportProgress("ACHIEVEMENT_REACH_LEVEL_10_ID", 100.0f, (bool success) => {
			});
		}
		if (levelNumber == 20) 
		{
			achievementManager.EarnAchievement ("Reach Level 20");

			Social.ReportProgress("ACHIEVEMENT_REACH_LEVEL_20_ID", 100.0f, (bool success) => {
			});
		}
		if (levelNumber == 30) 
		{
			achievementManager.EarnAchievement ("Reach Level 30");

			Social.ReportProgress("ACHIEVEMENT_REACH_LEVEL_30_ID", 100.0f, (bool success) => {
			});
		}
		if (levelNumber == 40) 
		{
			achievementManager.EarnAchievement ("Reach Level 40");

			Social.ReportProgress("ACHIEVEMENT_REACH_LEVEL_40_ID", 100.0f, (bool success) => {
			});
		}
		if (levelNumber == 50) 
		{
			achievementManager.EarnAchievement ("Reach Level 50");

			Social.ReportProgress("ACHIEVEMENT_REACH_LEVEL_50_ID", 100.0f, (bool success) => {
			});
		}
		if (levelNumber == 60) 
		{
			achievementManager.EarnAchievement ("Reach Level 60");

			Social.ReportProgress("ACHIEVEMENT_REACH_LEVEL_60_ID", 100.0f, (bool success) => {
			});
		}
	}

	void Update () {
	
		// Both labels refresh every frame, because Ticker changes currentScore between frames and
		// the coin stat can change through other calls.
		UpdateScore();
		UpdateCoinAmount();

		// LevelPassed starts once, on the first frame after the last ring.
		if (ringCompleted == totalRing && death== false && levelComplete == false) 
		{
			levelComplete = true;
			StartCoroutine(LevelPassed());
		}

		// Escape toggles pause; the closing branch does the same as ResumeGame.
		if (Input.GetKeyDown(KeyCode.Escape)){
			if (pauseMenuActive == false)
			{
				PauseButton ();
			}
			else if (pauseMenuActive == true)
			{
				CsAudioManager.instance.RandomiseUIAudio(uiClickSound);
				Time.timeScale = 1; 
				pauseMenu.SetActive(false);
				pauseMenuActive = false;
			}
		}
	}

	/// <summary>
	/// Only raises the target; Ticker moves the shown score up to it over time.
	/// </summary>
	public void AddScore(int score)
	{
		targetScore += score;
	}

	/// <summary>
	/// Steps currentScore toward targetScore by ScorePerTick every TickInterval and clamps at the
	/// target, so target 5 with step 2 shows 2, 4, then 5. WaitForSeconds uses scaled time, so
	/// counting halts while Time.timeScale is 0.
	/// </summary>
	public IEnumerator Ticker()
	{
		while(true)
		{

			

			if (currentScore < targetScore)
			{
				currentScore += ScorePerTick;
				
				if (currentScore > targetScore)
				{
					currentScore = targetScore;
				}
				
			}

			yield return new WaitForSeconds(TickInterval);
		}

	}

	public void UpdateRingCompleted(){

		numberOfRingsText.text = ringCompleted + " / " + totalRing;

	}

	public void UpdateLivesNumbers()
	{
		numberLivesText.text = "X " + lives;
	}

	void UpdateScore()
	{

		scoreText.text = "" + currentScore;

	}

	public void UpdateCoinAmount(){

		// Reads the shared coin stat directly rather than the coins field, which Start sets only
		// once.
		coinText.text = "" + CsSaveManager.Instance.LoopdaLoopStats [1];

	}

	/// <summary>
	/// Fades the overlay to 10% alpha over one second of scaled time; CrossFadeAlpha carries on by
	/// itself, so the coroutine ends after one frame.
	/// </summary>
	IEnumerator Fade() {


		fadeImage.CrossFadeAlpha(0.1f,1f, false);
	 
		yield return null;
	}

	IEnumerator FadeIn() {


		fadeImage.CrossFadeAlpha(1f,1f, false);

		yield return null;
	}



	public void FadeButton(){

		// Fades the overlay back to full alpha over one second.
		StartCoroutine ("FadeIn");
	}




	public void Health()
	{

		if (lives == 0)
		{
		}
	}

	public void SaveLives()
	{
		// Negative counts are stored as 0, so what SaveLives writes is never negative.
		if (lives < 0) 
		{
			lives = 0;
		}

		PlayerPrefs.SetInt("Lives", lives);
		PlayerPrefs.Save ();
	}

	public void LoadLives()
	{
		// The current field value is the fallback, which is 2 on a first run unless the Inspector
		// changes it.
		lives = PlayerPrefs.GetInt("Lives", lives);
	}

	public void ExtraLife()
	{
		// Rereads the saved count, for example after SaveLives stored a new value, and refreshes
		// the label.
		lives = PlayerPrefs.GetInt("Lives", lives);

		UpdateLivesNumbers();
	}

	public void HighScore (){
		// Stores the shown level score as the high score whenever it beats finalScore;
		// levelCurrentScore may still be counting, which is why LevelScoreTotal calls this every
		// frame.
		if (finalScore < levelCurrentScore) 
		{
			
			CsSaveManager.Instance.LoopdaLoopStats [2] = levelCurrentScore;

		}
	}

	public void ScoreFollowUp(){

		// A missing key reads as 0, so the first level starts from zero.
		targetScore = PlayerPrefs.GetInt("FollowUpScore"); 
		currentScore = PlayerPrefs.GetInt("FollowUpScore");

	}

	public void LevelComplete(){

		// Turns off the camera script, then saves levelScore for the next level's ScoreFollowUp;
		// LevelPassed calls LevelScoreTotal first so this saved value is up to date.
		mainCamera.enabled = false;
		ScoreTime();
		PlayerPrefs.SetInt("FollowUpScore", levelScore);
		PlayerPrefs.Save ();

		win.SetActive(true);
		StartCoroutine ("StopEveryplay");
	}

	public void NextLevel(){
		CsAudioManager.instance.RandomiseUIAudio(uiClickSound);
		Time.timeScale = 1; 

		// A press before the tallies finish snaps every shown value to its target and records the
		// high score, skipping the count-up.
		if (nextLevelUnlocked == false) 
		{
			levelCurrentRingScore = levelRingScore;
			levelCurrentLivesLeftScore = levelLivesLeftScore;
			levelCurrenttimerScore = leveltimerScore;
			levelCurrentBonusScore = levelBonusScore;
			levelCurrentScore = levelScore;
			HighScore ();
			nextLevelUnlocked = true;
		}
		// When LevelScoreTotal set the flag, the final score may still be counting, and a press
		// does nothing until it equals levelScore. Modes 0 and 1 both load the next level, or the
		// main menu after the last one; any other gameMode loads nothing.
		if (nextLevelUnlocked == true && levelCurrentScore == levelScore) 
		{

			if (gameMode == 0) 
			{
				if (MadLevelManager.MadLevel.HasNext(MadLevelManager.MadLevel.Type.Level))
				{
					MadLevelManager.MadLevel.LoadNext(MadLevelManager.MadLevel.Type.Level);
				} 
				else 
				{
					MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
				}
			}
			else if (gameMode == 1 && levelCurrentScore == levelScore ) 
			{
				if (MadLevelManager.MadLevel.HasNext(MadLevelManager.MadLevel.Type.Level))
				{
					MadLevelManager.MadLevel.LoadNext(MadLevelManager.MadLevel.Type.Level);
				} 
				else 
				{
					MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
				}
			}

		}

	}

	IEnumerator LevelPassed()
	{
		// Stops the level timer, then waits two seconds of scaled time before grading.
		player.Win();
		timer.timerOn = false;
		yield return new WaitForSeconds(2.0f);
		ScoreTime();
		// Must run before LevelComplete, which saves levelScore as computed here.
		LevelScoreTotal ();
		LevelComplete();

		// The tallies are checked and shown again each frame.
		while (true)
		{
			// Yields first, so later calls happen on following frames; this loop never exits,
			// which keeps the tallies chaining and the labels current.
			yield return null;
			LevelScoreTotal ();
		}
	}

	public void GameFinished()
	{

		CsAudioManager.instance.RandomiseUIAudio(uiClickSound);
		Time.timeScale = 1; 
		// Shows the high score read at Start, before HighScore may store a better one; the save
		// goes to the cloud before the menu loads.
		gameOverHighScore.text = "" + finalScore;
		HighScore();
		CsSaveManager.Instance.SaveCloud();
		MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
	}

	public void LastLevelCompleted()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiClickSound);
		Time.timeScale = 1; 
		gameOverHighScore.text = "" + finalScore;
		HighScore();
		CsSaveManager.Instance.SaveCloud();
		MadLevelManager.MadLevel.LoadLevelByName("Game Finished");
	}


	public void ScoreTime(){
		// Acts only after the level is flagged complete with all rings. The three checks do not
		// exclude each other, so the last one that passes sets the score: with timeSlow 60,
		// timeGood 45 and timeExcellent 30, a 40-second run passes the first two and gets 1000 and
		// two stars. Star flags go into the profile only when gameMode is 1.
		if (levelComplete == true && ringCompleted == totalRing) 
		{
			MadLevelManager.MadLevelProfile.SetCompleted (MadLevelManager.MadLevel.currentLevelName, true);

			if (timer.seconds < timeSlow) {
				leveltimerScore = 500;
				starOne.SetActive (true);

				if (gameMode == 1) 
				{
					MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1", true);
				}
			}


			if (timer.seconds < timeGood) {
				leveltimerScore = 1000;
				starOne.SetActive (true);
				starTwo.SetActive (true);


				if (gameMode == 1) 
				{
					MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1", true);
					MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2", true);
				}
			}

			if (timer.seconds < timeExcellent) {
				leveltimerScore = 2000;
				starOne.SetActive (true);
				starTwo.SetActive (true);
				starThree.SetActive (true);

				if (gameMode == 1) 
				{
					MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1", true);
					MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2", true);
					MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_3", true);
				}
			}
		}

	}



	public void LevelScoreTotal()
	{
		// 1000 per ring, so 8 rings give 8000.
		levelRingScore = totalRing * 1000;
		// 1000 per remaining life, capped at 5000.
		if (lives >= 5) 
		{
			levelLivesLeftScore = 5000;
		}
		if (lives == 4) 
		{
			levelLivesLeftScore = 4000;
		}
		if (lives == 3) 
		{
			levelLivesLeftScore = 3000;
		}
		if (lives == 2) 
		{
			levelLivesLeftScore = 2000;
		}
		if (lives == 1) 
		{
			levelLivesLeftScore = 1000;
		}
		// No life left scores 0.
		if (lives <= 0) 
		{
			levelLivesLeftScore = 0;
		}



		// Each tally only starts once the one before it has finished counting, so the breakdown
		// fills in one line at a time; a started tally is not started again.
		StartTally("TickerRing");
		if (levelCurrentRingScore == levelRingScore) 
		{
			StartTally("TickerLives");
		}
		if (levelCurrentLivesLeftScore == levelLivesLeftScore) 
		{
			StartTally("TickerTimer");
		}
		if (levelCurrenttimerScore == leveltimerScore) 
		{
			StartTally("TickerBonus");
		}
		if (levelCurrentBonusScore == levelBonusScore && levelCurrentLivesLeftScore == levelLivesLeftScore && levelCurrenttimerScore == leveltimerScore && levelCurrentRingScore == levelRingScore) 
		{
			StartTally("TickerFinalScore");
			nextLevelUnlocked = true;
		}

		//update text
		ringScore.text = "" + levelCurrentRingScore;
		livesScore.text = "" + levelCurrentLivesLeftScore;
		timerScore.text = "" + levelCurrenttimerScore;
		bonusScore.text = "" + levelCurrentBonusScore;

		//calculate scores
		levelScore = levelLivesLeftScore + leveltimerScore;
		// For example, lives 2, leveltimerScore 1000 and targetScore 300 give 3300.
		levelScore = levelScore + targetScore;

		totalGameScore.text = "" + levelCurrentScore;

		// Runs every frame while LevelPassed loops, so a higher shown score is stored as soon as
		// it passes the old high score.
		HighScore();
	}

	// Starts the named tally's ticker unless it already runs.
	void StartTally(string tally)
	{
		// StartCoroutine by name needs the string to match one of this class's IEnumerator
		// methods, such as "TickerRing".
		if (!talliesStarted.Contains(tally))
		{
			talliesStarted.Add(tally);
			StartCoroutine(tally);
		}
	}

	IEnumerator GameStartCountDown()
	{
		// Shows three countdown labels one second apart, each with a sound; player controls switch
		// on with the third label, two seconds in, and that label hides one second later.
		countDownOne.enabled = true;
		CsAudioManager.instance.RandomiseSfx(countReadySound);
		yield return new WaitForSeconds(1.0f);
		CsAudioManager.instance.RandomiseSfx(countSteadySound);
		countDownOne.enabled = false;
		countDownTwo.enabled = true;

		yield return new WaitForSeconds(1.0f);
		countDownTwo.enabled = false;
		countDownThree.enabled =true;
		player.controlsOff = false;
		player.engineWarmUp = false;
		CsAudioManager.instance.RandomiseSfx(countGoSound);

		yield return new WaitForSeconds(1.0f);
		countDownThree.enabled = false;

	}

	/// <summary>
	/// Same stepping as Ticker but waits TickIntervalScore; it never ends, so a target raised later
	/// is also counted up.
	/// </summary>
	public IEnumerator TickerRing()
	{
		while(true)
		{
			if (levelCurrentRingScore < levelRingScore)
			{
				levelCurrentRingScore += ScorePerTick;
				if (levelCurrentRingScore > levelRingScore)
				{
					levelCurrentRingScore = levelRingScore;
				}

			}
			yield return new WaitForSeconds(TickIntervalScore);
		}
	}

	public IEnumerator TickerLives()
	{
		while(true)
		{
			if (levelCurrentLivesLeftScore < levelLivesLeftScore)
			{
				levelCurrentLivesLeftScore += ScorePerTick;
				if (levelCurrentLivesLeftScore > levelLivesLeftScore)
				{
					levelCurrentLivesLeftScore = levelLivesLeftScore;
				}

			}
			yield return new WaitForSeconds(TickIntervalScore);
		}
	}

	public IEnumerator TickerTimer()
	{
		while(true)
		{
			if (levelCurrenttimerScore < leveltimerScore)
			{
				levelCurrenttimerScore += ScorePerTick;
				if (levelCurrenttimerScore > leveltimerScore)
				{
					levelCurrenttimerScore = leveltimerScore;
				}

			}
			yield return new WaitForSeconds(TickIntervalScore);
		}
	}

	public IEnumerator TickerBonus()
	{
		while(true)
		{
			if (levelCurrentBonusScore < levelBonusScore)
			{
				levelCurrentBonusScore += ScorePerTick;
				if (levelCurrentBonusScore > levelBonusScore)
				{
					levelCurrentBonusScore = levelBonusScore;
				}

			}
			yield return new WaitForSeconds(TickIntervalScore);
		}
	}

	/// <summary>
	/// Waits TickInterval rather than TickIntervalScore, so the total's counting speed is set apart
	/// from the breakdown lines.
	/// </summary>
	public IEnumerator TickerFinalScore()
	{
		while(true)
		{
			if (levelCurrentScore < levelScore)
			{
				levelCurrentScore += ScorePerTick;
				if (levelCurrentScore > levelScore)
				{
					levelCurrentScore = levelScore;
				}

			}
			yield return new WaitForSeconds(TickInterval);
		}
	}

	public IEnumerator CrowdPleaser()
	{
		// Shows the label for two seconds; if it starts again one second later, the first run
		// still hides the text after only one second of the second.
		crowdText.enabled = true;
		yield return new WaitForSeconds(2.0f);
		crowdText.enabled = false;

	}

	public IEnumerator SmallGap (){
		smallGapText.enabled = true;

		yield return new WaitForSeconds (2.0f);
		smallGapText.enabled = false;

	}

	public void ReplayLevelButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiClickSound);
		// Time is reset before reloading because this button is reached from menus that set it to
		// 0.
		Time.timeScale = 1; 
		MadLevelManager.MadLevel.ReloadCurrent();
	}

	public void GameOver()
	{
		// With lives left, the game freezes and offers a replay. The two branches below cover no
		// lives left, split on whether a revive has already been bought.
		if (lives > 0 ) {
			Time.timeScale = 0;
			replayMenu.SetActive(true);
			continueMenu.SetActive(false);
			EveryplayStopRecord();

		}
		// No revive used yet: shows the continue menu with the high score read at Start.
		if (lives <= 0 && extraLife <= 0)
		{
			Time.timeScale = 0; 
			HighScore ();
			continueMenu.SetActive(true);
			continueHighScore.text = "" + finalScore;
			EveryplayStopRecord();

		}
		// A revive was already used: shows the lose menu and clears the stored ExtraLife; the
		// extraLife field itself is only reread in Start.
		if (lives <= 0 && extraLife >=1)
		{
			Time.timeScale = 0;
			HighScore ();
			loseMenu.SetActive(true);
			gameOverHighScore.text = "" + finalScore;
			PlayerPrefs.SetInt("ExtraLife", 0);
			PlayerPrefs.Save ();
			EveryplayStopRecord();

		}
	}

	public void OutOfBound()
	{
		// Ignored once the level is complete, so leaving the area during the win sequence does
		// nothing.
		if(!levelComplete)
		{
			OutOfArea.SetActive(true);
		}
	}

	public void InBoundaries()
	{
		OutOfArea.SetActive(false);
	}

	public void OutOfBoundDeath()
	{
		if (!levelComplete)
		{
			GameOver ();
		}
	}

	public void PauseButton(){
		CsAudioManager.instance.RandomiseUIAudio(uiClickSound);
		Time.timeScale = 0; 
		pauseMenu.SetActive(true);
		pauseMenuActive = true;
	}

	public void ResumeGame(){
		CsAudioManager.instance.RandomiseUIAudio(uiClickSound);
		Time.timeScale = 1; 
		pauseMenu.SetActive(false);
		pauseMenuActive = false;
	}

	public void CoinsCollected()
	{}

	public void SliderCameraDistance(float newDistance)
	{

		mainCamera.distance = newDistance;
		// Stored under "CameraDistance" so the chosen distance persists.
		PlayerPrefs.SetFloat ("CameraDistance", newDistance);
		PlayerPrefs.Save ();
	}

	public void ZoomNormalButton()
	{

		mainCamera.ZoomNormal();
	}

	public void ZoomTwoTimesButton()
	{

		mainCamera.ZoomTwoTimes();
	}

	public void ErrorMenu()
	{
		errorMenu.SetActive(true);
	}
	//everyplay 
	public void EveryplayStartRecord ()
	{
		if (everyplayEnabled == 1) 
		{
			Everyplay.StartRecording ();
			Debug.Log ("start record");
		}
	}

	public void EveryplayStopRecord ()
	{
		if (everyplayEnabled == 1) 
		{
			Everyplay.StopRecording ();
			Debug.Log ("stop record");
		}
	}

	public void EveryplayWatchReplay ()
	{
		// When recording is off, the button toggles the enable menu instead.
		if (everyplayEnabled == 1) 
		{
			Everyplay.ShowSharingModal ();
		}
		else if (everyplayEnabled == 0) 
		{
			EveryPlayMenuButton();
		}
	}

	public IEnumerator StopEveryplay ()
	{
		// When recording is enabled, it waits two seconds of scaled time after the level ends
		// before stopping.
		if (everyplayEnabled == 1) 
		{
			yield return new WaitForSeconds(2.0f);
			EveryplayStopRecord ();
			Debug.Log ("coroutine record stopped");
		}
	}

	public void EnableEveryPlay()
	{
		everyplayEnabled = 1;
		// Persists the choice, so the next Start reads 1 and begins recording.
		PlayerPrefs.SetInt("EveryplayEnabled", 1);
		PlayerPrefs.Save();
		everyplayEnableMenu.SetActive(false);

	}
	public void EveryPlayMenuButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiClickSound);
		everyplayEnableMenu.SetActive(!everyplayEnableMenu.activeSelf);

	}


	public void PayReviveButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiClickSound);

		// Costs 250 coins; with fewer, only the click sound plays. For example, 0 lives and 300
		// coins become 50 coins and 2 lives, and GameOver then shows the replay menu because lives
		// is above 0. ExtraLife stored as 1 sends a later out-of-lives death to the lose menu once
		// Start has reread it.
		if (CsSaveManager.Instance.LoopdaLoopStats [1] >= 250) 
		{
			CsAudioManager.instance.RandomiseSfx(cashRegigisterSound);

			CsSaveManager.Instance.LoopdaLoopStats [1] -= 250;
			lives += 2;

			UpdateCoinAmount();
			UpdateLivesNumbers();
			SaveLives();

			PlayerPrefs.SetInt("ExtraLife", 1);
			PlayerPrefs.Save ();

			GameOver();
		}
	}

	public void SetMusicLevel()
	{
		// Stores the level type that Start then reads back into leveltype.
		PlayerPrefs.SetString("LevelType", "GameLevel");
		PlayerPrefs.Save ();
	}

	public void ButtonMuteEnable()
	{
		// Both mute buttons call the same toggle and differ only in which button they leave
		// visible.
		CsAudioManager.instance.ButtonMuteGameAudio();
		muteButtonDisable.SetActive(true);
		muteButtonEnable.SetActive(false);
	}
	public void ButtonMuteDisable()
	{
		CsAudioManager.instance.ButtonMuteGameAudio();

		muteButtonDisable.SetActive(false);
		muteButtonEnable.SetActive(true);
	}
}
