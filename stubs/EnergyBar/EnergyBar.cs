// Stand-in for Energy Bar Toolkit's bar (a UI bar; not the real one): only its value, from 0 to 1.
using UnityEngine;

public class EnergyBar : MonoBehaviour
{
	float value;

	public float ValueF
	{
		get { return value; }
		set { this.value = Mathf.Clamp(value, 0f, 1f); }
	}
}
