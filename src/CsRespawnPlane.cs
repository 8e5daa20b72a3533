/*
 * Moves a background plane at a constant speed per local axis, optionally rolls it, and when it
 * enters a trigger tagged Finish moves it to a randomly chosen respawn point.
 */
using UnityEngine;
using System.Collections;

public class CsRespawnPlane : MonoBehaviour {

	public Transform[] respawnPos;

	public float directionX;
	public float directionY;
	public float directionZ;

	public bool spin;
	public bool stopPlane;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (directionX * Time.deltaTime, directionY * Time.deltaTime, directionZ * Time.deltaTime);

		if (spin == true) {
			transform.Rotate (0, 0, 100 * Time.deltaTime);
		}

		if(stopPlane == true)
		{
			StartCoroutine ("Crash");
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Finish")
		{
			Respawn ();
		}
	}

	void Respawn ()
	{
		// Integer Random.Range excludes its upper bound, so r is always a valid index into
		// respawnPos.
		int r = Random.Range (0, respawnPos.Length);

		transform.position = new Vector3 (respawnPos [r].transform.position.x, respawnPos [r].transform.position.y, respawnPos [r].transform.position.z);
	}

	IEnumerator Crash()
	{
		yield return new WaitForSeconds (12f);
		gameObject.SetActive (false);
	}
}
