using UnityEngine;

/// <summary>
/// Moves the menu plane forward 20 units per second along its local Z axis.
/// </summary>
public class CsMainMenuPlane : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (0, 0, 20 * Time.deltaTime);
	}
}
