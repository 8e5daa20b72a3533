// Stand-in for Everyplay (a gameplay recorder; not the real one): it records nothing, but keeps
// whether it is recording and prints each call.
using UnityEngine;

public static class Everyplay
{
	static bool recording;

	public static bool IsRecording()
	{
		return recording;
	}

	public static void StartRecording()
	{
		recording = true;
		Debug.Log("Everyplay: recording");
	}

	public static void StopRecording()
	{
		recording = false;
		Debug.Log("Everyplay: recording stopped");
	}

	public static void PlayLastRecording()
	{
		Debug.Log("Everyplay: playing the last recording");
	}

	public static void ShowSharingModal()
	{
		Debug.Log("Everyplay: sharing view");
	}
}
