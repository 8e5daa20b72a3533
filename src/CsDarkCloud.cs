using UnityEngine;

public class CsDarkCloud : MonoBehaviour {

	// Use this for gameManager object
	public CsGameManager gamemanager;

	// Use this for player object
	public CsPlayer player;

	// Use this if the dark cloud is hit
	public bool cloudHit;

	// Use this for explosion prefab 
	public GameObject explosion;

	public GameObject cloud;



	// Use this for initialization
	void Start () {
		// Both lookups go by tag; if either tagged object is missing, Start throws.
		gamemanager = GameObject.FindWithTag ("Game Manager").GetComponent<CsGameManager> ();
		player = GameObject.FindWithTag ("Player").GetComponent<CsPlayer> ();
	}

	// Update is called once per frame
	void Update () {
	}

	public void OnTriggerEnter(Collider other)
	{
		// cloudHit lets the hit count only once if the trigger fires again.
		if (cloudHit == false && other.CompareTag ("Player")) {

			cloud.SetActive (false);
			explosion.SetActive (true);

			cloudHit = true;
		}
	}
}
