using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class CsFBHolder : MonoBehaviour
{


	public GameObject dialogLoggedIn;

	public GameObject dialogLoggedOut;

	public GameObject dialogUsername;

	public GameObject dialogProfilePic;

	public CsHelicopterFB heliFB;

	public GameObject facebookMenu;

	public GameObject connectionFailed;

	public AchievementManager achievementManager;


	private void Awake ()
	{
		CsFBManager.Instance.InitFB ();

		// Find achievementManager and get <AchievementManager> Component from it
		achievementManager = GameObject.FindWithTag ("AchievementManager").GetComponent <AchievementManager>();
	}

	public void FBlogin ()
	{
		// Calls Login with read permissions and call AuthCallback function
		FB.LogInWithReadPermissions (new List<string>() {"public_profile"},
			AuthCallBack);
	}

	// Method checks if login was a success or not
	private void AuthCallBack (IResult result)
	{
		// IF result gives an error log it to console
		if (result.Error != null) {

			Debug.Log (result.Error);
		} 
		// If FB is logging in
		else {
			// If login was successful, works through methods to assign profile data 
			if (FB.IsLoggedIn) {

				CsFBManager.Instance.IsLoggedIn = true;

				CsFBManager.Instance.GetProfile ();

				Debug.Log ("fb is logged in");
			}
			// if login failed 
			else {

				Debug.Log ("fb is not logged in");
			}
		}
		// Deals with facebook menu according to if the player has logged in 
		DealWithFBMenus (FB.IsLoggedIn);

	}

	// This method deals the facebook menu with profile data assigned
	private void DealWithFBMenus (bool isLoggedIn)
	{
		// if fb is logged in 
		if (isLoggedIn) {

			// FBmenu method is called and constructs menu
			FBMenu ();

			// If Facebook profle name is not null
			if (CsFBManager.Instance.profileName != null) {

				// Gets the UI Text
				Text username = dialogUsername.GetComponent<Text> ();

				// Adds facebook profile name to the "Hi," text
				username.text = "Hi," + CsFBManager.Instance.profileName;
			} 
			// Else if profile name is null
			else {
				// Calls coroutine to waits until the correct next steps have been assigned
				StartCoroutine ("WaitForProfileName");
			}
			// If CsFB Manager Profile Pic is not null
			if (CsFBManager.Instance.profilePic != null) {
				// Gets the UI Image 
				Image dpPlayer = dialogProfilePic.GetComponent<Image> ();
				// Sets dpPlayer sprite as the sprite image on th FB Manager
				dpPlayer.sprite = CsFBManager.Instance.profilePic;
			} else {
				// Calls coroutine to waits until the correct next steps have been assigned
				StartCoroutine ("WaitForProfilePic");
			}
		}
		// Else if fb is not logged in 
		else {
			// Calls connection failed method and constructs menu
			ConnectionFailed ();

		}
	}
	// Coroutine waits for profile name assignment
	IEnumerator WaitForProfileName ()
	{
		// While CS FB Manager profile name is null 
		while (CsFBManager.Instance.profileName == null) {
			// Returns to the name check
			yield return null;
		}
		// Shows the name, leaving the menu as it is
		dialogUsername.GetComponent<Text> ().text = "Hi," + CsFBManager.Instance.profileName;
	}

	// Coroutine waits for profile pic assignment
	IEnumerator WaitForProfilePic ()
	{
		// While CS FB Manager profile pic is null 
		while (CsFBManager.Instance.profilePic == null) {
			// Returns to the picture check
			yield return null;
		}
		// Shows the picture, leaving the menu as it is
		dialogProfilePic.GetComponent<Image> ().sprite = CsFBManager.Instance.profilePic;
	}

	// Defines Share method from CS FB Manager
	public void Share ()
	{
		// Calls Share method from FB Manager
		CsFBManager.Instance.Share ();

		// Earns Facebook Share Achievement 
		achievementManager.EarnAchievement ("Share On Facebook");


		// Loads Player stats data, increases and sends data to Player stats.
		CsSaveManager.Instance.LoopdaLoopStats [1] += 250;

		#if UNITY_ANDROID

		//  Reports Achievement on Google Services
		Social.ReportProgress ("ACHIEVEMENT_ID_SHARE_ON_FACEBOOK", 100, (bool success) => {
		});
		
		#endif

	}

	// Defines Invite Friends method from CS FB Manager
	public void Invite ()
	{
		// Calls Invite method from FB Manager
		CsFBManager.Instance.Invite ();

		// Earns Facebook Share Achievement 
		achievementManager.EarnAchievement ("Share On Facebook");

		// Loads Player stats data, increases and sends data to Player stats.
		CsSaveManager.Instance.LoopdaLoopStats [1] += 250;

		#if UNITY_ANDROID

		//  Reports Achievement on Google Services
		Social.ReportProgress ("ACHIEVEMENT_ID_SHARE_ON_FACEBOOK", 100, (bool success) => {
		});

		#endif

	}
	// Defines Share With Users method from CS FB Manager
	public void ShareWithUsers ()
	{
		// Calls Share With Users method from FB Manager
		CsFBManager.Instance.ShareWithUsers ();

		// Earns Facebook Share Achievement 
		achievementManager.EarnAchievement ("Share On Facebook");

		// Loads Player stats data, increases and sends data to Player stats.
		CsSaveManager.Instance.LoopdaLoopStats [1] += 250;

		#if UNITY_ANDROID

		//  Reports Achievement on Google Services
		Social.ReportProgress ("ACHIEVEMENT_ID_SHARE_ON_FACEBOOK", 100, (bool success) => {
		});

		#endif

	}

	// Defines Like Page method from CS FB Manager
	public void LikePage ()
	{
		// Sets external URL on Button to facebook page.
		Application.OpenURL ("https://www.facebook.com/GarlaRexGames/");

		// Earns Facebook Share Achievement 
		achievementManager.EarnAchievement ("Share On Facebook");

		// Loads Player stats data, increases and sends data to Player stats.
		CsSaveManager.Instance.LoopdaLoopStats [1] += 250;

		#if UNITY_ANDROID

		//  Reports Achievement on Google Services
		Social.ReportProgress ("ACHIEVEMENT_ID_SHARE_ON_FACEBOOK", 100, (bool success) => {
		});

		#endif

	}

	// Toggles the facebook menu on and off
	public void FBMenu ()
	{
		facebookMenu.SetActive (!facebookMenu.activeSelf);
	}

	// Method uses GameObject to set connection failed menu active on FB login fail
	public void ConnectionFailed ()
	{
		connectionFailed.SetActive (!connectionFailed.activeSelf);
	}

}
