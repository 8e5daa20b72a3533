/*
 * Central audio hub that outlives scene loads and is reached by other scripts through the static
 * instance field. Each play method assigns a clip to one channel's AudioSource and plays it. The
 * Randomise methods also pick a random clip from those passed in and a random pitch. Two mute
 * toggles share one mute flag, flip the mute property on the sources and store the state in
 * PlayerPrefs under "MuteAudio". Start reads that key back, so a muted choice carries over between
 * sessions.
 */
using UnityEngine;

public class CsAudioManager : MonoBehaviour {

	public AudioSource fxSource;
	public AudioSource musicSource;
	public AudioSource gameMusicSource;
	public AudioSource playerSource;
	public AudioSource coinSource;
	public AudioSource bonusSource;
	public AudioSource UISource;
	public AudioSource ringSource;
	public AudioSource OtherSource;
	public AudioClip musicBackground;
	public AudioClip musicMenu;
	public AudioClip musicGame;

	/// <summary>
	/// Set by the first Awake; callers such as CsCloudInteract use it directly, so a manager must
	/// be loaded before they play sounds.
	/// </summary>
	public static CsAudioManager instance = null;
	/// <summary>
	/// Bounds of the random pitch; float Random.Range can return either end, so pitch moves at most
	/// 5% up or down.
	/// </summary>
	public float lowPitchRange = .95f;			
	public float highPitchRange = 1.05f;		
	public bool mute = false;
	/// <summary>
	/// Holds the stored 1 or 0 read in Start; mute is the live state.
	/// </summary>
	public int muteSave;
	public GameObject muteButton;
	public GameObject muteButtonDisabled;
	public string leveltype;

	void Awake ()
	{
		// The first manager keeps itself, and any later copy, such as one in a reloaded scene,
		// destroys its own GameObject, so one manager plays sound.
		if (instance == null)
			instance = this;
		else if (instance != this)
			Destroy (gameObject);	
		DontDestroyOnLoad (gameObject);
	}

	void Start ()
	{
		leveltype = PlayerPrefs.GetString ("LevelType");
		muteSave = PlayerPrefs.GetInt ("MuteAudio");
		// GetInt returns 0 for a key never saved, so a first run starts unmuted. mute is forced
		// false because ButtonMuteAudio toggles: from false it takes the muting branch, shows the
		// disabled button and saves 1 again.
		if (muteSave == 1) {
			mute = false;
			ButtonMuteAudio ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	public void PlaySingle (AudioClip clip)
	{
		fxSource.clip = clip;
		// Play restarts the channel and cuts off the sound it was playing; any pitch left by
		// RandomiseSfx still applies.
		fxSource.Play ();
	}

	public void MusicClip (AudioClip clip)
	{
		musicSource.clip = clip;
		musicSource.Play ();
	}

	public void GameMusicClip (AudioClip clip)
	{
		gameMusicSource.clip = clip;
		gameMusicSource.Play ();
	}

	// Randomises play of SFX
	public void RandomiseSfx (params AudioClip[] clips)
	{
		// The integer Random.Range excludes its upper bound, so three clips give index 0, 1 or 2;
		// clips needs at least one entry.
		int randomIndex = Random.Range (0, clips.Length);
		float randomPitch = Random.Range (lowPitchRange, highPitchRange);

		// The pitch stays on the source after this call, so later PlaySingle calls on fxSource
		// keep it.
		fxSource.pitch = randomPitch;
		fxSource.clip = clips [randomIndex];

		fxSource.Play ();
	}

	public void RandomisePlayerAudio (params AudioClip[] clips)
	{
		// Same clip and pitch choice as RandomiseSfx, applied to the player channel; the coin,
		// bonus, UI and ring methods below repeat it for their own sources.
		int randomIndex = Random.Range (0, clips.Length);
		float randomPitch = Random.Range (lowPitchRange, highPitchRange);

		playerSource.pitch = randomPitch;
		playerSource.clip = clips [randomIndex];

		playerSource.Play ();
	}

	public void RandomiseCoinAudio (params AudioClip[] clips)
	{
		int randomIndex = Random.Range (0, clips.Length);
		float randomPitch = Random.Range (lowPitchRange, highPitchRange);

		coinSource.pitch = randomPitch;
		coinSource.clip = clips [randomIndex];

		coinSource.Play ();
	}

	public void RandomiseBonusAudio (params AudioClip[] clips)
	{
		int randomIndex = Random.Range (0, clips.Length);
		float randomPitch = Random.Range (lowPitchRange, highPitchRange);

		bonusSource.pitch = randomPitch;
		bonusSource.clip = clips [randomIndex];

		bonusSource.Play ();
	}

	public void RandomiseUIAudio (params AudioClip[] clips)
	{
		int randomIndex = Random.Range (0, clips.Length);
		float randomPitch = Random.Range (lowPitchRange, highPitchRange);

		UISource.pitch = randomPitch;
		UISource.clip = clips [randomIndex];

		UISource.Play ();
	}

	public void RandomiseRingAudio (params AudioClip[] clips)
	{
		int randomIndex = Random.Range (0, clips.Length);
		float randomPitch = Random.Range (lowPitchRange, highPitchRange);

		ringSource.pitch = randomPitch;
		ringSource.clip = clips [randomIndex];

		ringSource.Play ();
	}

	public void ButtonMuteAudio ()
	{
		// The toggle covers eight sources; gameMusicSource is neither muted nor unmuted here.
		if (mute == false) {
			fxSource.mute = true;
			musicSource.mute = true;
			playerSource.mute = true;
			coinSource.mute = true;
			bonusSource.mute = true;
			UISource.mute = true;
			ringSource.mute = true;
			OtherSource.mute = true;
			// The disabled icon shows while muted, and the normal button shows while sound is on.
			muteButtonDisabled.SetActive (true);
			muteButton.SetActive (false);
			mute = true;
			// Saved at once, so Start restores the state on the next launch.
			PlayerPrefs.SetInt ("MuteAudio", 1);
			PlayerPrefs.Save ();
		} else if (mute == true) {
			fxSource.mute = false;
			musicSource.mute = false;
			playerSource.mute = false;
			coinSource.mute = false;
			bonusSource.mute = false;
			UISource.mute = false;
			ringSource.mute = false;
			OtherSource.mute = false;
			muteButtonDisabled.SetActive (false);
			muteButton.SetActive (true);
			mute = false;
			PlayerPrefs.SetInt ("MuteAudio", 0);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Same toggle and saved key as ButtonMuteAudio, but the button objects stay as they are;
	/// because both use the same mute flag, either method undoes the other.
	/// </summary>
	public void ButtonMuteGameAudio ()
	{
		if (mute == false) {
			fxSource.mute = true;
			musicSource.mute = true;
			playerSource.mute = true;
			coinSource.mute = true;
			bonusSource.mute = true;
			OtherSource.mute = true;
			UISource.mute = true;
			ringSource.mute = true;
			mute = true;
			PlayerPrefs.SetInt ("MuteAudio", 1);
			PlayerPrefs.Save ();
		} else if (mute == true) {
			fxSource.mute = false;
			musicSource.mute = false;
			playerSource.mute = false;
			coinSource.mute = false;
			bonusSource.mute = false;
			UISource.mute = false;
			OtherSource.mute = false;
			ringSource.mute = false;
			mute = false;
			PlayerPrefs.SetInt ("MuteAudio", 0);
			PlayerPrefs.Save ();
		}
	}
}
