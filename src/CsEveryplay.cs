using UnityEngine;

public class CsEveryplay : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
		// Recording is requested every frame from Update, not only by StartRecord.
		Everyplay.StartRecording ();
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
