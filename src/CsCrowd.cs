using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class CsCrowd : MonoBehaviour
{
	// Use this for gameManager object
	public CsGameManager gameManager;

	// Use this for if the crowded is collided with 
	public bool crowdComplete;

	public AudioClip crowdCheeringSound;

	// Use this for AchievementManager object 
	public AchievementManager achievementManager;

	// Use this for initialization
	void Start ()
	{
		gameManager = GameObject.FindWithTag ("Game Manager").GetComponent<CsGameManager> ();

		//  Find and get AchievementManager component
		achievementManager = GameObject.FindWithTag ("AchievementManager").GetComponent <AchievementManager>();
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	// OnTriggerEnter is called when the object collides with the player
	public void OnTriggerEnter (Collider other)
	{
		//	If crowd complete is false and player beings collided with
		if (crowdComplete == false && other.CompareTag ("Player")) {

			// Calls on the target score and level bonus on the game manager and adds 250 to it.
			gameManager.targetScore += 250;
			gameManager.levelBonusScore += 250;

			// Adds 20 to the Player Stats
			CsSaveManager.Instance.LoopdaLoopStats [1] += 20;

			// Calls audio manager and plays crowd audio
			CsAudioManager.instance.RandomiseBonusAudio (crowdCheeringSound);

			// Checks Total Crowds FlyBy'd, and awards achievement after 20 flybys  
			achievementManager.EarnAchievement ("FlyBy Crowds 20 Times");

			// Checks Total Crowds FlyBy'd, and awards achievement after 50 flybys   
			achievementManager.EarnAchievement ("FlyBy Crowds 50 Times");
#if UNITY_ANDROID

			// Reports to Google Play Services that player has achieved specified milestones	
			Social.ReportProgress ("ACHIEVEMENT_ID_FLYBY_CROWDS", 1, (bool success) => {
			});

#endif

			// Calls crwod pleaser coroutine from the game manager.
			gameManager.StartCoroutine ("CrowdPleaser");

			// Sets crowd complete to true
			crowdComplete = true;
		}
	}
}
