using UnityEngine;

public class CsHelicopterPingPong : MonoBehaviour {

	public Rigidbody helicopterRigidbody;
	/// <summary>
	/// While flying, bobs up and down in a ping-pong pattern, and once flying stops it tumbles on
	/// all three axes. Any trigger contact shows the explosion object and hides the helicopter
	/// object.
	/// </summary>
	public GameObject explosion;
	public GameObject helicopter;

	public bool MainMenuFlying = false;
	public bool helicopterFlying =true;

	public float speed = 1;
	public float yCenter = 5.0f;
	public int  height = 50;


	void Update () {
		if (helicopterFlying == true)
		{
			transform.position = new Vector3(transform.position.x, yCenter + Mathf.PingPong(Time.time * speed, height), transform.position.z);
		}
		if (helicopterFlying == false) 
		{
			transform.Rotate(-100 * Time.deltaTime, 40 * Time.deltaTime,  40 * Time.deltaTime);

		}
	}
	void OnTriggerEnter()
	{
		explosion.SetActive(true);
		helicopter.SetActive(false);

	}




}
