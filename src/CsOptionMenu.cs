/*
 * Applies camera options from UI buttons. Start finds the game manager, main camera and audio
 * manager by tag, and each camera button sets CsCamera.distance and stores the same value as
 * CameraDistance.
 */
using UnityEngine;
using UnityEngine.UI;

public class CsOptionMenu : MonoBehaviour {

	public CsGameManager gameManager;
	public CsCamera mainCamera;
	public CsAudioManager audioManager;

	// Use this for initialization
	void Start () {

		gameManager = GameObject.FindWithTag ("Game Manager").GetComponent<CsGameManager> ();
		mainCamera = GameObject.FindWithTag ("MainCamera").GetComponent<CsCamera> ();
		audioManager = GameObject.FindWithTag ("audioManager").GetComponent<CsAudioManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ButtonCameraNormal()
	{
		// Both the live field and the preference are written, so the choice applies now and is
		// kept after the scene ends.
		mainCamera.distance = 300;
		PlayerPrefs.SetFloat ("CameraDistance", 300);
		PlayerPrefs.Save ();
	}

	public void ButtonCamera2X()
	{
		mainCamera.distance = 200;
		PlayerPrefs.SetFloat ("CameraDistance", 200);
		PlayerPrefs.Save ();
	}

	public void Antialiasing()
	{
	}

}
