using UnityEngine;
using UnityEngine.SocialPlatforms;
using MadLevelManager;

/// <summary>
/// Spins the save icon clockwise about the z axis.
/// </summary>
public class CsSaveiconSpin : MonoBehaviour {

    private Vector3 rotationEuler;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // About -100 degrees per second, and it does not depend on frame rate.
        rotationEuler += Vector3.forward * -100 * Time.deltaTime;
        transform.rotation = Quaternion.Euler(rotationEuler);
	}
}
