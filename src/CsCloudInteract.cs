/*
 * Does the same one-time cloud break as CsCloudIce, but earns four named local achievements, plays
 * a sound through the shared audio manager and starts the player's "CloudDestroyed" coroutine
 * last. Its Start finds the same three tagged objects, so they must exist when the cloud starts.
 */
using UnityEngine;
using GooglePlayGames;

public class CsCloudInteract : MonoBehaviour
{
    public CsGameManager gamemanager;
    public CsPlayer player;
    public bool cloudHit;
    public GameObject explosion;
    public GameObject cloud;
    public AchievementManager achievementManager;
    public AudioClip cloudaudio;

    void Start()
    {
        gamemanager = GameObject.FindWithTag("Game Manager").GetComponent<CsGameManager>();
        achievementManager = GameObject.FindWithTag("AchievementManager").GetComponent<AchievementManager>();
        player = GameObject.FindWithTag("Player").GetComponent<CsPlayer>();
    }

    void Update()
    {

    }

    public void OnTriggerEnter(Collider other)
    {
        // The cloudHit check lets each cloud count once, so repeated contact adds no further
        // achievement progress.
        if (!cloudHit && other.CompareTag("Player"))
        {
            cloud.SetActive(false);
            explosion.SetActive(true);
            // Every hit earns all four named local achievements at once.
            achievementManager.EarnAchievement("Destroy 10 Clouds");
            achievementManager.EarnAchievement("Destroy 50 Clouds");
            achievementManager.EarnAchievement("Destroy 250 Clouds");
            achievementManager.EarnAchievement("Destroy 1000 Clouds");

            // On Play Games each of the four counters gains one step per cloud, and the result of
            // the call is ignored.
            PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_DESTROY_10_CLOUDS", 1, (bool success) => {});
			PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_DESTROY_50_CLOUDS", 1, (bool success) => {});
			PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_DESTROY_250_CLOUDS", 1, (bool success) => {});
			PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_DESTROY_1000_CLOUDS", 1, (bool success) => {});

			// With one clip, RandomiseSfx always plays it, but it still picks a new pitch on the
			// shared fx channel.
			CsAudioManager.instance.RandomiseSfx(cloudaudio);

            // The name must match a coroutine on the player's component; it starts after the
            // effects and sound above.
            player.StartCoroutine("CloudDestroyed");

			cloudHit = true;
        }
    }
}
