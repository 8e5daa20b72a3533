using UnityEngine;

/// <summary>
/// Spins the object at the given degrees per second on each local axis.
/// </summary>
public class CsRotor : MonoBehaviour {

public float rotorX;
public float rotorY;
public float rotorZ;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (rotorX * Time.deltaTime, rotorY * Time.deltaTime, rotorZ * Time.deltaTime);
	}
}
