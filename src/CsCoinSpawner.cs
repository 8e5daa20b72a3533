using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class CsCoinSpawner : MonoBehaviour
{
	// Use this to determin game mode
	private int gameMode;

	private bool activateCoins;
	// Holds the coin objects
	public GameObject coinHolder;
	// Coin prefab
	public GameObject coin;
	// Spawn points for objects
	public Transform[] spawnCoins;
	// Total amount of spawnpoints
	public int spawnpointAmount;
	// Amount of coinss that spawn
	public int coinAmount;
	// iteration int
	public int i;
	// Spawn points not used yet
	private List<Transform> spawnpoints;

	/// <summary>
	/// /// Start is called just before any of the Update methods is called the first time.
	/// </summary>
	void Start ()
	{
		// Loads Player Perfs GameMode data
		gameMode = PlayerPrefs.GetInt("GameMode");

		// Creates new list that adds all coin spawnpoints to this list
		spawnpoints = new List<Transform> (this.spawnCoins);

		// If game mode is level mode
		if (gameMode == 0) {
		}

		// Else if game mode is free play
		if (gameMode == 1) {
		}
	}

	// Update is called once per frame
	void Update()
	{
		// Called every frame, so at most one coin spawns per frame until i reaches coinAmount.
		Spawn ();
	}

	// Spawn 
	public void Spawn()
	{
		// Spawns coinAmount coins, with i starting at 0. Spawning also stops once only
		// spawnpointAmount unused spawn points are left.
		if (i < coinAmount) {
			// If the spawn points are smaller or equal to the spawnpoint amount
			if (spawnpoints.Count <= spawnpointAmount) {
				// Stops spawning
				return;
			}

			// The integer Range excludes its maximum, so index stays within 0 to Count - 1.
			int index = UnityEngine.Random.Range(0, spawnpoints.Count);

			// Creates temporary transform selecting a random object in the array
			Transform randomSpawn = spawnpoints [index];

			// Removes location from the list
			spawnpoints.RemoveAt(index);

			// Instantiates a random object from the array at a random spawnpoint
			Instantiate (coin, randomSpawn.position, randomSpawn.rotation);
			i++;
		}
	}
}
