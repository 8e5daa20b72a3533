using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Heart pickup: on first contact with the player it adds one life to the saved "Lives" count, then
/// hides itself.
/// </summary>
public class CsCloverleaf : MonoBehaviour
{

	// Use this for gameManager object
	public CsGameManager gameManager;

	/// <summary>
	/// Set on collection so a repeat trigger cannot add a second life.
	/// </summary>
	public bool heartCollected;

	public AudioClip heartCollectedSound;

	// Use this for current hearts
	public int lives;

	public GameObject heartPrefab;

	public int gameMode;

	// Use this for initialisation
	private void Start ()
	{
		// Finds the game manager in the scene
		gameManager = GameObject.FindWithTag ("Game Manager").GetComponent<CsGameManager> ();

		// Starts spin routine
		StartCoroutine ("CloverSpin");

		// Player prefs game mode is loaded.
		gameMode = PlayerPrefs.GetInt("GameMode");

		// If game mode is 1, the heart is inactive
		if(gameMode == 1){
			heartPrefab.SetActive(false);
		}

	}

	// Update is called once per frame
	private void Update ()
	{
		// Ensures heart spins continuoulsy
		transform.Rotate (0, 100 * Time.deltaTime, 0);
	}

	// OnTriggerEnter is called when the object collides with the player
	public void OnTriggerEnter (Collider other)
	{
		// if heart is collected is false and player is on course
		if (heartCollected == false && other.CompareTag ("Player")) {

			// Player prefs lives
			lives = PlayerPrefs.GetInt ("Lives", lives);
			// Increases lives by 1
			lives++;
			// Set Player prefs lives
			PlayerPrefs.SetInt ("Lives", lives);
			// Save Player Prefs
			PlayerPrefs.Save ();

			// Calls the score increases for player lives
			gameManager.ExtraLife ();

			// Heart sound method called
			CsAudioManager.instance.RandomiseSfx (heartCollectedSound);

			// Marks heart as collected
			heartCollected = true;

			// Deactivates game object
			gameObject.SetActive (false);
		}
	}

	// Coroutine rotates the cloverleaf once
	public IEnumerator CloverSpin ()
	{
		// Rotates on one frame only, then ends; Update keeps the heart spinning.
		transform.Rotate (0, 100 * Time.deltaTime, 0);

		yield return null;
	}

	// Saves number of lives
	public void SaveLives ()
	{
		// Writes the field as it stands, without re-reading PlayerPrefs first.
		PlayerPrefs.SetInt ("Lives", lives);
		PlayerPrefs.Save ();
	}

	// Loads number of lives
	public void LoadLives ()
	{
		// The current field value is the fallback when no "Lives" key is saved.
		lives = PlayerPrefs.GetInt ("Lives", lives);
	}
}
