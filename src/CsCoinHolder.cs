using UnityEngine;

/// <summary>
/// Mode 0 shows coinHolder and mode 1 hides it; other values leave it unchanged.
/// </summary>
public class CsCoinHolder : MonoBehaviour {


	public GameObject coinHolder;

	public int gameMode;

	// Use this for initialization
	void Start () {

		// Loads Player Perfs GameMode data
		gameMode = PlayerPrefs.GetInt("GameMode");

		// If gamemode is level manager
		if(gameMode == 0){
			// Coin holder active
			coinHolder.SetActive(true);
		}
		// else if gameMode is free play
		if(gameMode == 1){
			// Coin holder not active
			coinHolder.SetActive(false);
		}
	}
}
