/*
 * Shows a rewarded Unity ad on request. When the ad is watched to the end, it grants two extra
 * lives, sets the ExtraLife flag, reports ad-watch achievements, and calls the game manager's
 * GameOver. Skipped ads give nothing, and failed ones open the manager's error menu. Ads are
 * initialised in Awake, before Start fetches the managers by tag, and the outcome arrives through
 * the callback set on ShowOptions. WaitForAds pauses time while an ad is showing and then restores
 * the earlier scale.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GooglePlayGames;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System;

public class CsUnityAdExtraLife : MonoBehaviour
{
    [SerializeField] private string gameId = "YOUR_UNITY_ADS_GAME_ID";

    public CsGameManager gameManager;
    public AchievementManager achievementManager;

    void Awake()
    {
        // The second argument enables Unity Ads test mode.
        Advertisement.Initialize(gameId, true);
    }
    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.FindWithTag("Game Manager").GetComponent<CsGameManager>();
        achievementManager = GameObject.FindWithTag("AchievementManager").GetComponent<AchievementManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ShowAd(string zone = "")
    {
        // An empty zone is turned into null so the SDK uses its default placement.
        if(string.Equals(zone, string.Empty))
        {
            zone = null;
        }
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallBackhandler;

        // If no ad is ready, nothing is shown and the callback never runs, so the player gets
        // neither a reward nor the error menu.
        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
        }
    }

    void AdCallBackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished");
                // The ad is worth two lives, and ExtraLife is stored as 1 and saved straight away.
                gameManager.lives += 2;
                gameManager.SaveLives();
                PlayerPrefs.SetInt("ExtraLife", 1);
                PlayerPrefs.Save();
                achievementManager.EarnAchievement("Watch 10 Ads");
                achievementManager.EarnAchievement("Watch 25 Ads");
                achievementManager.EarnAchievement("Watch 100 Ads");
                PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_5", 1, success => { });
                PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_6", 1, success => { });
                PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_7", 1, success => { });
                gameManager.GameOver();
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad Failed");
                //We should not give the player the rewards if the ad didnt play i.e Result Failed.
                gameManager.ErrorMenu();
                break;
        }
    }


    IEnumerator WaitForAds()
    {
        // The earlier scale is kept so a game that was already paused stays paused after the ad.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0;
        // Yields once before checking isShowing, which gives the ad a frame to start.
        yield return null;
        while (Advertisement.isShowing)
        {
            yield return null;
        }
        Time.timeScale = currentTimeScale;
    }
}
