using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using System;

/// <summary>
/// Persistent singleton holding Facebook login state and the profile name, picture and app link
/// fetched after login.
/// </summary>
public class CsFBManager : MonoBehaviour
{


	private static CsFBManager _instance;

	public static CsFBManager Instance
	{

		// AddComponent runs Awake at once, which sets _instance, so a fresh manager is returned on
		// first access rather than null.
		get
		{
			// If Instance is null, displayed FBmanager game object to scene
			if (_instance == null) {
				GameObject go = new GameObject ("FBManager");
				//Attaches FB manager process as a component on the game object
				go.AddComponent<CsFBManager> ();  
			}

			return _instance; 
		}

	}


	/// <summary>
	/// Only a cached flag; InitFB and SetInit overwrite it with FB.IsLoggedIn.
	/// </summary>
	public bool IsLoggedIn {
		get;
		//Logged in on FB, is true
		set;
	}

	// Use this for FB Name
	public string profileName {
		// Profile name is retrieved
		get;
		// Profile name is sent 
		set;
	}

	// Use this for FB Profile Pic 
	public Sprite profilePic {
		// Profile Pic is retrieved
		get;
		// Profile Pic is sent 
		set;
	}

	// Use this for App sharing URL
	public string appLinkURL {
		// App link URL is retrieved
		get;
		// App link URL is sent	
		set;
	}

	void Awake ()
	{
		// Does not destroy object on load
		DontDestroyOnLoad (gameObject);
		// The most recently awakened manager becomes the instance. IsLoggedIn starts true until
		// SetInit or InitFB reads the real state.
		_instance = this;

		// Is logged in is true
		IsLoggedIn = true;

	}


	public void InitFB ()
	{
		// If facebook is not initialised set init delegates to setinit and onhideunity readvoids
		if (!FB.IsInitialized) {
			// FB.Init is asynchronous: SetInit runs once it completes, and OnHideUnity runs
			// whenever Facebook UI hides or shows the game.
			FB.Init (SetInit, OnHideUnity);

			// Logged in bool is retrieved from Instance IsloggedIn Method
			Debug.Log (Instance.IsLoggedIn);
		} 
		// Else updates the logged in state 
		else {
			// A repeat call after init only refreshes the flag.
			IsLoggedIn = FB.IsLoggedIn;
		}
	}



	/// <summary>
	/// Fetches the profile only if the SDK is already logged in when init completes.
	/// </summary>
	private void SetInit ()
	{
		//  If Facebook is already logged in call GetProfile Method
		if (FB.IsLoggedIn) {

			Debug.Log ("fb is logged in");
			GetProfile ();
		} 
		// if not inform player of failure
		else {
			Debug.Log ("fb is not logged in");
		}

		IsLoggedIn = FB.IsLoggedIn;
	}

	// Method pauses game if isGameShown is false.
	private void OnHideUnity (bool isGameShown)
	{
		// timeScale 0 freezes gameplay while Facebook covers the game; showing it again always
		// restores 1, not an earlier scale.
		if (!isGameShown) {
			//Unity screen time
			Time.timeScale = 0;
		} else {
			// unity screen time
			Time.timeScale = 1;
		}
	}

	// Method searches friend info and profile picture from Facebook Graph.
	public void GetProfile ()
	{
		// Searches player first name from Facebook Graph 
 		FB.API ("/me?fields=first_name", HttpMethod.GET, DisplayUsername); 

		// Searches player profile picture from Facebook Graph 
		FB.API ("/me/picture?type=square&height=128&width=128", HttpMethod.GET, DisplayProfilePic);

		// Searches sharing URL from Facebook Graph 
		FB.GetAppLink (DealWithAppLink);
	}

	// Method Displays Username if result is successful.
	private void DisplayUsername (IResult result)
	{
		// If result has no error 
		if (result.Error == null) {
			// Display profile name
			profileName = "" + result.ResultDictionary ["first_name"];
		} 
		// else log Error
		else {
			// On error profileName keeps its previous value.
			Debug.Log (result.Error);
		}
	}

	// Method Display ProfilePic if result is successful.
	private void DisplayProfilePic (IGraphResult result)
	{
		// if texture is not empty
		if (result.Texture != null) {
			// Assigns profile pic sprite
			profilePic = Sprite.Create (result.Texture, new Rect (0, 0, 128, 128), new Vector2 ());
		}
	}

	// Method that checks if applinkURL is successful or not
	private void DealWithAppLink(IAppLinkResult result){
		// If url is filled
		if(!string.IsNullOrEmpty(result.Url)){
			// Assigns url to the send url 
			appLinkURL = result.Url;
		}
		// else assigns the website URL
		else{
			// Used when the SDK returns no app link, so appLinkURL is never left empty after this
			// callback.
			appLinkURL = "http://www.garlarexgames.example/loop-da-loop";
		}
	}

	// Share method that takes players to Facebook app or asks for them to log in 
	public void Share ()
	{
		// new Uri(appLinkURL) needs DealWithAppLink to have run first; GetProfile requests it.
		FB.FeedShare (
			string.Empty,
			// Shares the app link URL 
			new Uri (appLinkURL),
			// Datails of shared post, including share headings, sentances, and images that are displayed on the feed
			"Loop da Loop", "Easy to play! Hard to Master!" , "Check out this game, it's FREE to download",
			new Uri ("http://www.garlarexgames.example/wp-content/uploads/2016/11/Screenshot_1.png"), string.Empty , ShareCallBack
		);
	}

	// ShareCall logs if success, error if share fails, or if user cancelled the share
	private void ShareCallBack (IResult result)
	{
		// If result is cancelled log as cancelled
		if (result.Cancelled) {
			// Cancelled is checked before Error; a result with neither an error nor raw data logs
			// nothing.
			Debug.Log ("share cancelled");
		} 
		// else if share has an error log error 
		else if (!string.IsNullOrEmpty (result.Error)) {
			Debug.Log ("error on share");
		} 
		// else if a result was returned 
		else if (!string.IsNullOrEmpty (result.RawResult)) {
			Debug.Log ("Success on share");
		}
	}

	// Invite method that takes players to Facebook app or asks for them to log in 
	public void Invite()
	{
		FB.Mobile.AppInvite(new Uri("https://fb.me/YOUR_APP_LINK_ID"), new Uri("http://www.garlarexgames.example/wp-content/uploads/2016/11/Screenshot_1.png") , InviteCallBack);
	}

	// Invite call logs result as success, error or cancelled
	private void InviteCallBack(IResult result){

		// If result is cancelled log as cancelled
		if (result.Cancelled) {
			Debug.Log ("Invite cancelled");
		} 
		// else if share has an error log error 
		else if (!string.IsNullOrEmpty (result.Error)) {
			Debug.Log ("error on Invite");
		} 
		// else if a result was returned 
		else if (!string.IsNullOrEmpty (result.RawResult)) {
			Debug.Log ("Success on Invite");
		}
	}

	// Share With User method that takes players to Facebook app or asks for them to log in 
	public void ShareWithUsers ()
	{
		// Creates FB challenge string
		string title = "Come and join me, I bet you can't beat my score!";

		// Shares innvitation with app users on FB
		List<object> filters = new List<object>() {"app_users"};

		// Facebook app request request player to log in and follow prompt through the challenge set, method is called 
		FB.AppRequest (title, filters: filters,
			callback: ShareWithUsersCallBack);

	}

	// Logs an error if sharing a link was cancelled or failed
	private void OnShare(IShareResult result){



		// If result is cancelled or if there's an error 
		if (result.Cancelled || !string.IsNullOrEmpty (result.Error)) {

			Debug.Log ("ShareLink error: " + result.Error);
		} 
		// else if a post id was returned
		else if (!string.IsNullOrEmpty (result.PostId)) {
		}
	}

	// Share with Users callback 
	private void ShareWithUsersCallBack (IAppRequestResult result)
	{
		// If result is cancelled log as cancelled
		if (result.Cancelled) {
			// Same order as ShareCallBack: cancellation first, then error, then raw result.
			Debug.Log ("Challenge cancelled");
		}
		// else if returns an error, log error   
		else if (!string.IsNullOrEmpty (result.Error)) {
			Debug.Log ("Error on Challenge");
		}
		// else if a result was returned 
		else if (!string.IsNullOrEmpty (result.RawResult)) {
			Debug.Log ("Success on Challenge");
		}
	}
}
