using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class CsCompetedGameMenu : MonoBehaviour
{

	// Use this for Scene fade screen
	public Graphic fadeImage;

	public int highscore;

	// Use this for pause menu highscore text
	public Text highscoreText;

	// Use this for initialization
	private void Awake ()
	{

	}
	// Use this for initialization
	private void Start ()
	{
		// Calls coroutine to fade image 
		StartCoroutine ("Fade");
	}

	// Update is called once per frame
	private void Update ()
	{
		// Re-reads the high score every frame so the text follows changes in LoopdaLoopStats.
		HighScore ();
	}

	/// <summary>
	/// CrossFadeAlpha runs by itself over 1 second to alpha 0.1; the coroutine only starts it and
	/// ends on the next frame.
	/// </summary>
	private IEnumerator Fade ()
	{
		// Slow fade into the level
		fadeImage.CrossFadeAlpha (0.1f, 1.0f, false);

		yield return null;
	}

	private IEnumerator FadeIn ()
	{
		// Fade screen into the level
		fadeImage.CrossFadeAlpha (1.0f, 1.0f, false);

		yield return null;
	}

	// Script updates the pause menu highscore UI text
	public void HighScore ()
	{
		// Index 2 holds the high score.
		highscore = CsSaveManager.Instance.LoopdaLoopStats [2];

		highscoreText.text = "" + highscore;
	}

	// Scene manager opens main menu level
	public void MainMenu ()
	{
		MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
	}

	// Links player through to website
	public void GarlarexGameLink ()
	{
		Application.OpenURL ("https://www.garlarexgames.example");
	}
}
