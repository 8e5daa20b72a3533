/*
 * Keeps a separate game clock that advances only when UpdateTime runs, scaled by TimeScale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class CsLDLTime {

	static float time;

	public static float TimeScale
	{
		// Defaults to 0, so DeltaTime stays 0 until this is set.
		get;
		set;
	}

	public static void UpdateTime()
	{
		time += DeltaTime;
	}

	public static float Time
	{
		get{
			return time;
		}
	}

	public static float DeltaTime
	{
		get {
			return UnityEngine.Time.deltaTime * TimeScale;
		}
	}




}
