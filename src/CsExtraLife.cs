/*
 * Grants one extra life when the player touches this pickup: the stored life count is read from
 * PlayerPrefs, increased, saved, and reported to the game manager, then the pickup plays a sound
 * and disables itself. It spins every frame, and when the saved game mode is 1 the heart object is
 * hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CsExtraLife : MonoBehaviour {

	// Use this for gameManager object
	public CsGameManager gameManager;

	public bool heartCollected;

	public AudioClip heartCollectedSound;

	// Use this for current lives
	public int lives;

	public GameObject heartPrefab;

	public int gameMode;

	// Use this for initialization
	void Start ()
	{
		gameManager = GameObject.FindWithTag ("Game Manager").GetComponent<CsGameManager> ();

		StartCoroutine ("HeartSpin");

		gameMode = PlayerPrefs.GetInt("GameMode");

		if(gameMode == 1){
			heartPrefab.SetActive(false);
		}

	}

	// Update is called once per frame
	void Update ()
	{
		transform.Rotate (0, 100 * Time.deltaTime, 0);
	}

	public void OnTriggerEnter (Collider other)
	{
		if (heartCollected == false && other.CompareTag ("Player")) {

			// Uses the current field value as the fallback when no "Lives" key has been saved yet.
			lives = PlayerPrefs.GetInt("Lives", lives);

			lives++;

			PlayerPrefs.SetInt("Lives", lives);

			PlayerPrefs.Save();

			gameManager.ExtraLife ();

			CsAudioManager.instance.RandomiseSfx (heartCollectedSound);

			heartCollected = true;

			gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Rotates only once, then ends after one frame; Update does the continuous spin.
	/// </summary>
	public IEnumerator HeartSpin ()
	{
		transform.Rotate (0, 100 * Time.deltaTime, 0);

		yield return null;
	}

	public void SaveLives(){
		PlayerPrefs.SetInt ("Lives", lives);

		PlayerPrefs.Save();
	}
	public void LoadLives(){
	
		lives = PlayerPrefs.GetInt ("Lives", lives);
	}
}
