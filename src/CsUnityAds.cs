/*
 * Rewarded ad for the main menu. A fully watched ad pays a coin reward through the menu manager,
 * reports ad-watch achievements to both the local manager and Google Play, and clears the blimp's
 * flying flag. Skipped ads do nothing, and failed ones open the menu's error screen. Advertisement
 * is initialised in Awake, and Start finds the menu and achievement managers by tag; blimp is not
 * looked up, so it must be assigned in the inspector.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System;
using System.Collections;
using System.Collections.Generic;
using GooglePlayGames;

public class CsUnityAds : MonoBehaviour
{
    [SerializeField] private string gameId = "YOUR_UNITY_ADS_GAME_ID";

    public AchievementManager achievementManager;
    public CsMainMenu mainManager;
    public CsAdBlimp blimp;


    void Awake()
    {
        Advertisement.Initialize(gameId, true);
    }
    // Start is called before the first frame update
    void Start()
    {
        mainManager = GameObject.FindWithTag("Main Manager").GetComponent<CsMainMenu>();
        achievementManager = GameObject.FindWithTag("AchievementManager").GetComponent<AchievementManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShowAd(string zone = "")
    {
        // Turning an empty zone into null asks the SDK for its default placement.
        if (string.Equals(zone, string.Empty))
        {
            zone = null;
        }
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallBackhandler;

        // When no ad is ready the call silently does nothing, and no callback follows.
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
                mainManager.coinReward();
                achievementManager.EarnAchievement("Watch 10 Ads");
                achievementManager.EarnAchievement("Watch 25 Ads");
                achievementManager.EarnAchievement("Watch 100 Ads");
                PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_5", 1, success => { });
                PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_6", 1, success => { });
                PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_7", 1, success => { });
                // The blimp flag is cleared only after a finished ad, so skipped or failed ads
                // leave it as it was.
                blimp.blimpFlying = false;
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad Failed");
                //We should not give the player the rewards if the ad didnt play i.e Result Failed.
                mainManager.ErrorMenuButton();
                break;
        }
    }

    IEnumerator WaitForAds()
    {
        // Saving the current scale means a menu that was at timescale 0 before the ad returns to
        // 0, not 1.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0;
        yield return null;
        while (Advertisement.isShowing)
        {
            yield return null;
        }
        Time.timeScale = currentTimeScale;
    }
}
