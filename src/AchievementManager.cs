using UnityEngine;

/// <summary>
/// The game's own achievements: each title counts one step a call until it reaches its goal, and
/// is earned then, once. Progress is kept in PlayerPrefs, so it lasts across runs.
/// </summary>
public class AchievementManager : MonoBehaviour {

	public GameObject achievementMenu;

	// Every title the scripts earn, and the number of calls it needs.
	public string[] titles = {
		"Reach Level 10", "Reach Level 20", "Reach Level 30", "Reach Level 40", "Reach Level 50", "Reach Level 60",
		"Loop Da Loop 10 Times", "Loop Da Loop 50 Times", "Loop Da Loop 100 Times",
		"DestroyCloud", "Destroy 10 Clouds", "Destroy 50 Clouds", "Destroy 250 Clouds", "Destroy 1000 Clouds",
		"Collect 1000 Coins", "Collect 2500 Coins", "Collect 5000 Coins", "Collect 10000 Coins",
		"FlyBy Crowds 20 Times", "FlyBy Crowds 50 Times",
		"50 Rings", "250 Rings", "1000 Rings", "10000 Rings",
		"Watch 10 Ads", "Watch 25 Ads", "Watch 100 Ads",
		"Share On Facebook"
	};
	public int[] goals = {
		1, 1, 1, 1, 1, 1,
		10, 50, 100,
		1, 10, 50, 250, 1000,
		1000, 2500, 5000, 10000,
		20, 50,
		50, 250, 1000, 10000,
		10, 25, 100,
		1
	};

	public void EarnAchievement (string title)
	{
		int goal = goals [System.Array.IndexOf (titles, title)];
		int progress = PlayerPrefs.GetInt ("Achievement " + title);

		// An earned achievement stays at its goal.
		if (progress < goal) {
			progress += 1;
			PlayerPrefs.SetInt ("Achievement " + title, progress);
			PlayerPrefs.Save ();

			if (progress == goal) {
				Debug.Log ("Achievement earned: " + title);
			}
		}
	}

	// Shows or hides the achievements menu.
	public void Activate ()
	{
		achievementMenu.SetActive (!achievementMenu.activeSelf);
	}
}
