/*
 * Moves a cloud at constant speed and, when it touches an object tagged "Finish", places it at a
 * randomly chosen respawn transform so it starts its crossing again.
 */
using UnityEngine;

// Respawn cloud

public class CsCloud : MonoBehaviour {

	public float directionX;
	public float directionY;
	public float directionZ;
	public Transform[] respawnPos;

	void Start () {
		
	}

	void Update () {
		// The direction values are speeds in units per second along the cloud's local axes.
		transform.Translate (directionX * Time.deltaTime, directionY * Time.deltaTime, directionZ * Time.deltaTime);
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Finish") {
			Respawn ();
		}
	}

	// Respawns clouds at a random respawn pos
	void Respawn ()
	{
		// The upper bound is excluded, so every entry of respawnPos can be chosen; the array needs
		// at least one.
		int randomSpawn = Random.Range (0, respawnPos.Length);
		transform.position = new Vector3 (respawnPos [randomSpawn].transform.position.x, respawnPos [randomSpawn].transform.position.y, respawnPos [randomSpawn].transform.position.z);
	}
}
