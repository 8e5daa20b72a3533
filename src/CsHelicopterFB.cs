/*
 * While flying, bobs the object between yCenter and yCenter plus height; with speed 1 and height
 * 50, at 60 seconds y is 45. Otherwise it moves forward heliSpeed units per second.
 */
using UnityEngine;

public class CsHelicopterFB : MonoBehaviour {

	public Rigidbody helicopterRigidbody;

	public bool helicopterFlying =true;
	public float speed = 1;
	public float yCenter = 5.0f;
	public int  height = 50;
	public int heliSpeed = 10;


	void Update () {
		if (helicopterFlying == true)
		{
			transform.position = new Vector3(transform.position.x, yCenter + Mathf.PingPong(Time.time * speed, height), transform.position.z);
		}
		if (helicopterFlying == false) 
		{
			transform.Translate(Vector3.forward * heliSpeed * Time.deltaTime);

		}
	}
}
