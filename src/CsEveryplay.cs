using UnityEngine;

public class CsEveryplay : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
		// Recording starts with the object; the buttons start and stop it after that.
		Everyplay.StartRecording ();
	}
	
	// Update is called once per frame
	public void Update ()
	{
	}

	public void StartRecord() {
		Everyplay.StartRecording ();
	}

	public void StopRecord(){
	
		Everyplay.StopRecording ();
	}

	public void WatchReplay(){
	
		Everyplay.PlayLastRecording ();
	}

}
