using System;
using System.Collections;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class CsCoin : MonoBehaviour {

	public CsGameManager gameManager;

	public bool coinCollected;

	public AudioClip coinCollectedSound;

	//  Use this for AchievementManager object 
	public AchievementManager achievementManager;

	public GameObject spark;

	public GameObject coin;

	// Use this for initialization
	void Start () {
		gameManager = GameObject.FindWithTag ("Game Manager").GetComponent<CsGameManager> ();

		achievementManager = GameObject.FindWithTag ("AchievementManager").GetComponent<AchievementManager> ();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0, -100 * Time.deltaTime, 0);
	}

	// Ontrigger enter is called when an object collides with the player
	public void OnTriggerEnter(Collider other)
	{
		// When coin is not collected and collides with player
		if (coinCollected == false && other.CompareTag ("Player")) {

			// Loads Coins Collected data, increases by 1 and sends into Player Stats
			CsSaveManager.Instance.LoopdaLoopStats [1]++;

			// Updates coin amount on the Game Manager
			gameManager.UpdateCoinAmount ();

			// Calls on Random Coin sounds from from Audio Manager
			CsAudioManager.instance.RandomiseCoinAudio(coinCollectedSound);

			// Spark appears 
			spark.SetActive(true);

			// Coin Deactivated
			coin.SetActive(false);

			// Checks Total Coins Collected, and awards achievement after 1000 Coins collected 
			achievementManager.EarnAchievement ("Collect 1000 Coins");

			// Checks Total Coins Collected, and awards achievement after 2500 Coins collected 
			achievementManager.EarnAchievement ("Collect 2500 Coins");

			// Checks Total Coins Collected, and awards achievement after 5000 Coins collected 
			achievementManager.EarnAchievement ("Collect 5000 Coins");

			// Checks Total Coins Collected, and awards achievement after 10000 Coins collected 
			achievementManager.EarnAchievement ("Collect 10000 Coins");

	// Reports to Google Play Services that player has achieved specified milestones	
#if UNITY_ANDROID
			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_COLLECT_1000_COINS", 1, (bool success) => {
			});

			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_COLLECT_2500_COINS", 1, (bool success) => {
			});

			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_COLLECT_5000_COINS", 1, (bool success) => {
			});

			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_COLLECT_10000_COINS", 1, (bool success) => {

			});
			#endif	



			//  Marks coin as collected
			coinCollected = true;
		}
	}

	// Coroutine starts continues spin of the coin
	public IEnumerator CoinSpin()
	{
		transform.Rotate (0, 100 * Time.deltaTime, 0);

		yield return null;
	}
}
