using UnityEngine;

/// <summary>
/// Turns the menu plane 10 degrees per second around its local Y axis.
/// </summary>
public class CsPlaneRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.Rotate (0, 10 * Time.deltaTime, 0);
	}
}
