using UnityEngine;

public class CsFireworkWin : MonoBehaviour {

	private Transform player;

	// Use this for gameManager object
	private CsGameManager gameManager;

	public GameObject fireworkHolder;

	// Use this for if the firework is complete 
	public bool fireworkActivated;

	public AudioClip fireworkSound;

	// Use this for initialization
	void Start () {
		player = GameObject.FindWithTag ("Player").GetComponent<Transform> ();

		gameManager = GameObject.FindWithTag ("Game Manager").GetComponent<CsGameManager> ();
	}
	
	// Update is called once per frame
	void Update () {
		// fireworkActivated limits the sound and placement to a single frame after the level
		// completes.
		if (gameManager.levelComplete == true && !fireworkActivated) {

			CsAudioManager.instance.RandomiseBonusAudio (fireworkSound);

			fireworkHolder.SetActive (true);

			// Offset from the player: a player at (10, 5, 300) puts the firework at (85, 5, 200).
			transform.position = new Vector3 (player.transform.position.x + 75, player.transform.position.y, player.transform.position.z - 100);

			fireworkActivated = true;
		}
	}
}
