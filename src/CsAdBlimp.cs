using UnityEngine;

/// <summary>
/// Main-menu ad blimp: bobs like the other menu aircraft while blimpFlying is true. A finished ad
/// clears it, and the blimp stops where it is.
/// </summary>
public class CsAdBlimp : MonoBehaviour {

	public bool blimpFlying = true;
	public float speed = 1;
	public float yCenter = 5.0f;
	public int height = 50;

	void Update () {
		if (blimpFlying == true)
		{
			transform.position = new Vector3(transform.position.x, yCenter + Mathf.PingPong(Time.time * speed, height), transform.position.z);
		}
	}
}
