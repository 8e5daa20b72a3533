/*
 * Breaks a cloud the first time the player touches it: the cloud model is hidden, its explosion
 * shown, the player's "CloudIceDestroyed" coroutine started and achievements recorded both locally
 * and on Google Play Games. Start finds the game manager, achievement manager and player by tag,
 * so objects with those tags must exist when the cloud starts.
 */
using UnityEngine;
using GooglePlayGames;

public class CsCloudIce : MonoBehaviour
{
    public CsGameManager gamemanager;
    public CsPlayer player;
    public bool cloudHit;
    public GameObject explosion;
    public GameObject cloud;
    public AchievementManager achievementManager;
	
	void Start () {
        gamemanager = GameObject.FindWithTag("Game Manager").GetComponent<CsGameManager>();
        achievementManager = GameObject.FindWithTag("AchievementManager").GetComponent<AchievementManager>();
        player = GameObject.FindWithTag("Player").GetComponent<CsPlayer>();
    }
	
	void Update () {
		
	}

	public void OnTriggerEnter(Collider other)
	{
		// cloudHit makes this happen once per cloud, even if the player enters the trigger again.
		if (!cloudHit && other.CompareTag ("Player")) {
            // A coroutine started by name must match a coroutine method on the player's component.
            player.StartCoroutine("CloudIceDestroyed");
			cloud.SetActive (false);
			explosion.SetActive (true);
			achievementManager.EarnAchievement ("DestroyCloud");

			// Each of the four incremental achievements gains one step per cloud; the callback
			// ignores whether the call succeeded.
			PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_DESTROY_10_CLOUDS", 1, (bool success) => {});
			PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_DESTROY_50_CLOUDS", 1, (bool success) => {});
			PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_DESTROY_250_CLOUDS", 1, (bool success) => {});
			PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_DESTROY_1000_CLOUDS", 1, (bool success) => {});

			cloudHit = true;
		}
	}
}
