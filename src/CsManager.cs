using UnityEngine;

/// <summary>
/// Keeps total play time across scenes and saves: PlaytimeSinceSave is the stored total, LastSave
/// the Time.time of the last save.
/// </summary>
public class CsManager : MonoBehaviour {
	public static CsManager Instance { get; set;}
	public float LastSave { get; set;}
	public float PlaytimeSinceSave { get; set;}
	public float TotalPlayTime {
		// Example: stored 100 s, saved at 40 s, now 70 s gives 130 s.
		get{ return Time.time - LastSave + PlaytimeSinceSave;}
	}
	// Use this for initialization
	void Start () {
		Instance = this;
		// Kept alive across scene loads; a copy in each scene would add another instance.
		DontDestroyOnLoad (gameObject);
		// The stored total is read at start and written on quit.
		LoadLocal ();
	}

	void OnApplicationQuit () {
		SaveLocal ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void LoadLocal()
	{
		PlaytimeSinceSave = PlayerPrefs.GetFloat ("TotalPlayTime");
		}
	void SaveLocal()
	{
		PlayerPrefs.SetFloat ("TotalPlayTime", TotalPlayTime);
		PlaytimeSinceSave = TotalPlayTime;
		LastSave = Time.time;
	}
}
