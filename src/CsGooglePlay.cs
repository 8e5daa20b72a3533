using UnityEngine;

public class CsGooglePlay : MonoBehaviour {

	public GameObject cloud;
	public GameObject local;
	public GameObject IconLoading;
	// Use this for initialization
	void Start () {
		// On success the cloud save is loaded and the main menu opens again to show it; otherwise the
		// local save is loaded and the menu stays, since reopening it would ask again forever.
		if ( Social.localUser.authenticated == false) {
			Social.localUser.Authenticate ((bool success) => {
				IsConnectedToGoogleServices = success;
				if (success) 
				{
					CsSaveManager.Instance.LoadCloud ();
					MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
				} 
				else 
				{
					Debug.Log ("error connect to cloud");
					CsSaveManager.Instance.LoadLocal ();
				}
			});
		}
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// The callback can run later, so the return value may still be the old connection state.
	/// </summary>
	public bool ConnectToGoogleServices(){
		if(!IsConnectedToGoogleServices) {
			Social.localUser.Authenticate ((bool success) => {
				IsConnectedToGoogleServices = success;
				if (success) 
				{
					CsSaveManager.Instance.LoadCloud ();
					cloud.SetActive(true);
					local.SetActive(false);

				} 
				else 
				{
					Debug.Log ("error connect to cloud");
					CsSaveManager.Instance.LoadLocal ();
					cloud.SetActive(false);
					local.SetActive(true);			
				}
			});
		}
		return IsConnectedToGoogleServices;
	}

	public void GoogleAchievement (){
		if (Social.localUser.authenticated) {
			Social.ShowAchievementsUI ();
		}	
	}

	public void GoogleLeaderboard (){
		if (Social.localUser.authenticated) {
			Social.ShowLeaderboardUI ();
		}	
	}

	public void googleHighscore (){
		
	}

	public void TestAchievement()
	{
		Social.ReportProgress("ACHIEVEMENT_TEST_ID", 100.0f, (bool success) => {
		});
	}
	public void TestAchievement2()
	{
		Social.ReportProgress("ACHIEVEMENT_TEST_2_ID", 100.0f, (bool success) => {
		});
	}


	public static CsGooglePlay Instance {
		get;
		set;
	}

	public bool IsConnectedToGoogleServices {
		get;
		set;
	}
}
