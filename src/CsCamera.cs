/*
 * Follows a target from a set distance in front of or behind it, easing toward it with SmoothDamp
 * and clamping x and y to fixed bounds. The distance comes from the inspector or from the saved
 * "CameraDistance", and the zoom methods change it and save it.
 */
using UnityEngine;

public class CsCamera : MonoBehaviour {
	
	public Transform target;
	public float distance;
	public float firstLoad;
	public float xMin = -350f;
	public float xMax = 1000f;
	public float yMin;
	float yMax = 120f;
	public float dampTime = .15f;
	Vector3 velocity = Vector3.zero;
	float zClampPosition;

	void Start ()
	{
		firstLoad = PlayerPrefs.GetFloat ("CameraDistance");

		// GetFloat returns 0 for a missing key, so only a saved positive distance replaces the
		// inspector value.
		if (firstLoad > 0f) {
			distance = PlayerPrefs.GetFloat ("CameraDistance");
		}
	}

	/// <summary>
	/// LateUpdate runs after every Update, so the target has already moved this frame.
	/// </summary>
	void LateUpdate ()
	{
		zClampPosition = distance;
		Vector3 point = new Vector3 (target.position.x, target.position.y, target.position.z - distance);
		transform.position = Vector3.SmoothDamp (transform.position, point, ref velocity, dampTime);

		// z is not smoothed and ignores the target's z: distance 300 puts the camera at z = -300
		// at once. x stays within -350 to 1000, y within yMin to 120.
		transform.position = new Vector3 (Mathf.Clamp (transform.position.x, xMin, xMax),
			Mathf.Clamp (transform.position.y, yMin, yMax), -zClampPosition);
    }

	public void ZoomNormal ()
	{
		distance = 300f;
        PlayerPrefs.SetFloat ("CameraDistance", 300F);
		PlayerPrefs.Save ();
	}

	public void ZoomTwoTimes ()
	{
		distance = 200f;
		PlayerPrefs.SetFloat ("CameraDistance", 200F);
		PlayerPrefs.Save ();
	}

	public void Slider (float newDistance)
	{
		distance = newDistance;
		PlayerPrefs.SetFloat ("CameraDistance", newDistance);
		PlayerPrefs.Save ();
	}
}
