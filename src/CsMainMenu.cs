/*
 * Drives the main menu: Start reads the coin total from slot 1 and the highscore from slot 2 of
 * CsSaveManager.Instance.LoopdaLoopStats, restores the EveryplayEnabled button pair from
 * PlayerPrefs and reports the highscore through Unity's Social API. Each frame it re-reads those
 * totals into the labels and lets Escape toggle the exit panel. The public button handlers play a
 * click or buy sound through CsAudioManager.instance and then do one of several things. They
 * toggle a panel, open a web page, add coins straight to the shared stats array, or write session
 * settings to PlayerPrefs before MadLevel loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using MadLevelManager;
using Facebook.Unity;

public class CsMainMenu : MonoBehaviour {

	//Coins
	public int lives = 0;
	/// <summary>
	/// Mirror of stats slot 1; Update overwrites it every frame, so changes made only to this field
	/// do not last.
	/// </summary>
	public int coins = 0;
	public int highscore = 0;

	public Text highscoreText;
	public Text coinsText;

	public GameObject tutorialControlCanvas;
	public int tutorialControlShow;

	public GameObject settingMenus;
	public GameObject shopMenu;
	public GameObject exitMenu;
	/// <summary>
	/// Tracks whether exitMenu is open. Update flips it on Escape and ButtonExitClose clears it, so
	/// it must stay in step with the panel's active state.
	/// </summary>
	public bool exit;
	/// <summary>
	/// Toggle state for settingMenus; SettingButton reads this flag rather than the panel's
	/// activeSelf.
	/// </summary>
	public bool settingsActivated;

	public GameObject TestingCanvas;

	public AchievementManager achievementManager;

	public GameObject SettingOptionMenu;
	public GameObject creditMenu;
	public GameObject errorMenu;

	public AudioClip uiSoundClick;
	public AudioClip musicSound;
	public AudioClip buySound;

	/// <summary>
	/// Mirrors the EveryplayEnabled preference. The enable, disable and init methods act only on
	/// the values 0 and 1.
	/// </summary>
	public int everyplayEnable;
	public GameObject everyplayMenu;
	public GameObject everyplayButtonEnable;
	public GameObject everyplayButtonDisabled;

	public string music = "MainMenu";
	public string leveltype;
	/// <summary>
	/// Read from TutorialFirstTime, where a missing key reads as 0. Only the value 1 lets StartGame
	/// and LevelSelect skip the Training scene.
	/// </summary>
	public int tutorial;


	public static CsMainMenu Instance { get; set; }

	void Awake()
	{
		Instance = this;
	}
	// Use this for initialization
	void Start () {

		CsLDLTime.TimeScale = 1.0f;

		// Needs an object tagged AchievementManager in the scene; otherwise FindWithTag returns
		// null and the rest of Start does not run.
		achievementManager = GameObject.FindWithTag ("AchievementManager").GetComponent<AchievementManager> ();

		highscore = CsSaveManager.Instance.LoopdaLoopStats [2];
		coins = CsSaveManager.Instance.LoopdaLoopStats [1];

		everyplayEnable = PlayerPrefs.GetInt ("EveryplayEnabled");
		tutorial = PlayerPrefs.GetInt ("TutorialFirstTime");

		// The callback ignores whether the report succeeded; it runs again on every menu load.
		Social.ReportScore (highscore, "LEADERBOARD_ID_PLACEHOLDER", success => { });

		// Has to follow the EveryplayEnabled read above, because it chooses which button to show
		// from that value.
		EveryplayInitialised ();

		// SetMusicLevel stores MainMenu under LevelType, so the read on the next step returns it
		// and the music branch below is taken.
		SetMusicLevel ();

		leveltype = PlayerPrefs.GetString ("LevelType");

		if (leveltype == "MainMenu") {
			CsAudioManager.instance.MusicClip (musicSound);
			CsAudioManager.instance.gameMusicSource.mute = true;
		}
	}


	// Update is called once per frame
	void Update () {
		// Re-reading every frame lets coin changes made elsewhere through the stats array show
		// without any refresh call.
		coins = CsSaveManager.Instance.LoopdaLoopStats [1];
		HighScore ();
		coinsText.text = "" + coins;

		// On Android Unity maps the back button to Escape as well; a second press closes the panel
		// again.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (exit == false) {
				CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
				exitMenu.SetActive (true);
				exit = true;
			}
			else {
				CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
				exitMenu.SetActive (false);
				exit = false;
			}
		}
	}

	/// <summary>
	/// Adds 2 to lives and stores it as Lives, then zeroes FollowUpScore and ExtraLife and sets
	/// GameMode 0, all saved before loading. For example, with lives at 0 one press stores Lives =
	/// 2. Level 1 loads only when tutorial is 1; otherwise Training loads.
	/// </summary>
	public void StartGame()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		lives += 2;
		PlayerPrefs.SetInt ("Lives", lives);
		PlayerPrefs.SetInt ("FollowUpScore", 0);
		PlayerPrefs.SetInt ("ExtraLife", 0);
		PlayerPrefs.SetInt ("GameMode", 0);
		PlayerPrefs.Save ();

		if (tutorial == 1) {
			MadLevel.LoadLevelByName ("Level 1");
		} else {
			MadLevel.LoadLevelByName ("Training");
		}
	}

	/// <summary>
	/// Same setup as StartGame but with 3 lives and GameMode 1. Players who have not finished the
	/// tutorial still go to Training instead of Level Select.
	/// </summary>
	public void LevelSelect()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		lives += 3;
		PlayerPrefs.SetInt ("Lives", lives);
		PlayerPrefs.SetInt ("FollowUpScore", 0);
		PlayerPrefs.SetInt ("ExtraLife", 0);
		PlayerPrefs.SetInt ("GameMode", 1);
		PlayerPrefs.Save ();

		if (tutorial == 1) {
			MadLevel.LoadLevelByName ("Level Select");
		} else {
			MadLevel.LoadLevelByName ("Training");
		}
	}

	/// <summary>
	/// Freezes Time.timeScale at 0 while the panel is up; only CloseTutorial sets it back to 1.
	/// </summary>
	public void ControlTutorialButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		tutorialControlCanvas.SetActive (true);
		Time.timeScale = 0;
	}

	public void CloseTutorial()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		tutorialControlCanvas.SetActive (false);
		Time.timeScale = 1;
	}



	/// <summary>
	/// Called from Update, so the label tracks slot 2 every frame.
	/// </summary>
	public void HighScore()
	{
		highscore = CsSaveManager.Instance.LoopdaLoopStats [2];
		highscoreText.text = "" + highscore;
	}

	public void UpgradeMenu()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		MadLevel.LoadLevelByName ("Upgrade Menu");
	}

	public void Link()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		Application.OpenURL("https://www.garlarexgames.example");
	}

	public void LinkFacebook()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		Application.OpenURL("https://www.facebook.com/GarlaRexGames/");
	}

	/// <summary>
	/// Adds 750 to slot 1 and saves through SaveCloud; the label shows the new total on the next
	/// Update.
	/// </summary>
	public void coinReward()
	{
		CsAudioManager.instance.RandomiseUIAudio(buySound);
		CsSaveManager.Instance.LoopdaLoopStats [1] += 750;
		CsSaveManager.Instance.SaveCloud ();
	}

	public void SettingButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		if (settingsActivated == false) {
			settingMenus.SetActive (true);
			settingsActivated = true;
		} else {
			settingMenus.SetActive (false);
			settingsActivated = false;
		}
	}

	public void AlphaTesting()
	{
		TestingCanvas.SetActive (false);
	}

	public void AchievementButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		achievementManager.Activate ();
	}

	/// <summary>
	/// Flips the panel's own activeSelf, so repeated presses alternate open and closed with no
	/// separate flag.
	/// </summary>
	public void ShopMenuButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		shopMenu.SetActive (!shopMenu.activeSelf);
	}

	public void SettingOptionMenuButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		SettingOptionMenu.SetActive (!SettingOptionMenu.activeSelf);
	}

	public void CreditMenuButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		creditMenu.SetActive (!creditMenu.activeSelf);
	}

	public void ErrorMenuButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		errorMenu.SetActive (!errorMenu.activeSelf);
	}

	/// <summary>
	/// Acts only when the value is 0. It sets 1, shows the disable button instead of the enable one
	/// and saves the preference.
	/// </summary>
	public void EnableEveryPlay()
	{
		if (everyplayEnable == 0) {
			everyplayEnable = 1;
			everyplayButtonEnable.SetActive (false);
			everyplayButtonDisabled.SetActive (true);
			PlayerPrefs.SetInt ("EveryplayEnabled", 1);
			PlayerPrefs.Save ();
		}
	}

	public void DisableEveryPlay()
	{
		if (everyplayEnable == 1) {
			everyplayEnable = 0;
			everyplayButtonEnable.SetActive (true);
			everyplayButtonDisabled.SetActive (false);
			PlayerPrefs.SetInt ("EveryplayEnabled", 0);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// For any value other than 0 or 1 neither branch runs, and both buttons keep their scene
	/// state.
	/// </summary>
	public void EveryplayInitialised()
	{
		if (everyplayEnable == 0) {
			everyplayButtonEnable.SetActive (true);
			everyplayButtonDisabled.SetActive (false);
		}

		if (everyplayEnable == 1) {
			everyplayButtonEnable.SetActive (false);
			everyplayButtonDisabled.SetActive (true);
		}
	}


	public void EveryPlayMenuButton()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		everyplayMenu.SetActive (!everyplayMenu.activeSelf);
	}

	/// <summary>
	/// Starts the purchase and plays the buy sound at once; this method itself adds no coins.
	/// </summary>
	public void BuyGoldPackOne()
	{
		Purchaser.Instance.Buy250Gold ();
		CsAudioManager.instance.RandomiseUIAudio(buySound);
	}

	public void BuyGoldPackTwo()
	{
		Purchaser.Instance.Buy2500Gold ();
		CsAudioManager.instance.RandomiseUIAudio(buySound);
	}

	public void BuyGoldPackThree()
	{
		Purchaser.Instance.Buy5000Gold ();
		CsAudioManager.instance.RandomiseUIAudio(buySound);
	}

	public void BuyGoldPackFour()
	{
		Purchaser.Instance.Buy200000Gold ();
		CsAudioManager.instance.RandomiseUIAudio(buySound);
	}

	/// <summary>
	/// Adds straight to slot 1 without saving or sound; the label catches up on the next frame.
	/// </summary>
	public void AddPackCoinOne()
	{
		CsSaveManager.Instance.LoopdaLoopStats [1] += 15000;
	}

	public void AddPackCoinTwo()
	{
		CsSaveManager.Instance.LoopdaLoopStats [1] += 45000;
	}

	public void AddPackCoinThree()
	{
		CsSaveManager.Instance.LoopdaLoopStats [1] += 100000;
	}

	public void AddPackCoinFour()
	{
		CsSaveManager.Instance.LoopdaLoopStats [1] += 200000;
	}

	public void RateApp()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.garlarex.stuntplane");
	}

	/// <summary>
	/// Start depends on this write to pick the menu music.
	/// </summary>
	public void SetMusicLevel()
	{
		PlayerPrefs.SetString ("LevelType", "MainMenu");
		PlayerPrefs.Save ();
	}

	public void ButtonPrivacyPolicy()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		Application.OpenURL("http://www.garlarexgames.example/privacy-policy");
	}

	public void ButtonFreepik()
	{
		CsAudioManager.instance.RandomiseUIAudio(uiSoundClick);
		Application.OpenURL("http://www.freepik.com");
	}

	/// <summary>
	/// Clearing exit makes the next Escape press open the panel rather than try to close it.
	/// </summary>
	public void ButtonExitClose()
	{
		exitMenu.SetActive (false);
		exit = false;
	}

	public void buttonQuit()
	{
		Application.Quit();
	}
}
