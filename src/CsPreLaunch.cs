using UnityEngine;
using MadLevelManager;

/// <summary>
/// Splash scene: loads the main menu once timer drops to 0 (3 seconds by default).
/// </summary>
public class CsPreLaunch : MonoBehaviour {
	public float timer = 3f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;

		// Stays true after the timer ends, so the load request repeats every frame until the scene
		// changes.
		if (timer <= 0) {
			MadLevel.LoadLevelByName ("Main Menu");
		}
	}

	void LoadMain()
	{
		if (timer <= 0) {
			MadLevel.LoadLevelByName ("Main Menu");
		}
	}
}
