/*
 * Bobs vertically between yCenter and yCenter plus height while the flag is on, and stays still
 * otherwise.
 */
using UnityEngine;

public class CsHotBalloon : MonoBehaviour {

	public bool hotAirBalloonPingPong = false;

	public float speed = 10;
	public float yCenter = 5.0f;
	public int  height = 50;


	void Update () {
		if (hotAirBalloonPingPong == true)
		{
			transform.position = new Vector3(transform.position.x, yCenter + Mathf.PingPong(Time.time * speed, height), transform.position.z);
		}

	}








}
