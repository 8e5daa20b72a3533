/*
 * Keeps one set of game stats and a play-time counter alive across scenes, loading them at start
 * and saving them to PlayerPrefs and to a Google Play Games saved game. Start signs in, and the
 * sign-in callback loads either the cloud or the local save before opening the main menu. Cloud
 * reads and writes share one open-with-conflict-resolution call. Its callback, SavedGameOpened,
 * chooses between commit and read from the isSaving flag set just before the call. Each save is a
 * text record holding a tick timestamp, the total play time and 46 stat values; GetSaveString
 * builds it and LoadFromString parses it back.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using MadLevelManager;

/// <summary>
/// Kept as one object across scene loads; other code reaches it through Instance.
/// </summary>
public class CsSaveManager : MonoBehaviour
{

    /// <summary>
    /// Backing field of Instance; the first CsSaveManager to run Start claims it.
    /// </summary>
    private static CsSaveManager instance;

    /// <summary>
    /// Stat values by index. Start sizes the array by the number of Stat names, and LoadFromString
    /// and GetSaveString index it up to 45, so it needs at least 46 slots.
    /// </summary>
    private int[] loopdaLoopStats;

    /// <summary>
    /// Value of CsLDLTime.Time when the last save string was built; together with playtimeSinceSave
    /// it gives TotalPlayTime.
    /// </summary>
    private float lastSave;
    /// <summary>
    /// Total play time as of lastSave, taken from a loaded record or from the last save string
    /// built.
    /// </summary>
    private float playtimeSinceSave;

    private bool loaded = false;
    /// <summary>
    /// Tells SavedGameOpened whether the opened saved game should be written or read. It is set
    /// before each open request because the callback runs later.
    /// </summary>
    private bool isSaving = false;
    private bool connectedToCloud;
    /// <summary>
    /// Set when a save could only go to PlayerPrefs because the user was not signed in.
    /// </summary>
    private bool warningLocalSave = false;

    // Use this for initialization
    void Start()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.
            Builder().
            EnableSavedGames().
            Build();

        // The saved-games client is configured and activated before Social.localUser is used
        // below, so Social.Active is the PlayGamesPlatform that the casts in this class expect.
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();

        PlayGamesPlatform.DebugLogEnabled = false;

        if (Instance == null)
        {
            Instance = this;
        }
        else if (Instance != this)
        {
            // Destroy takes effect at the end of the frame, so the remaining lines of Start still
            // run on this duplicate.
            Destroy(gameObject);
        }
        // Initialize
        loopdaLoopStats = new int[System.Enum.GetNames(typeof(Stat)).Length];

        // Kept across scene changes so the loaded stats survive the switch to the main menu.
        DontDestroyOnLoad(gameObject);

        // A load and the switch to the main menu happen only here, for a user not yet signed in;
        // if the user is already authenticated, Start loads nothing.
        if (!Social.localUser.authenticated)
        {

            Social.localUser.Authenticate((bool success) =>
                {
                    // The sign-in result picks the source, either the cloud save or the
                    // PlayerPrefs copy. Either way the main menu loads straight after, which can
                    // come before the asynchronous cloud read finishes.
                    connectedToCloud = success;
                    if (success)
                    {
                        Instance.LoadCloud();
                        MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
                    }
                    else
                    {
                        Debug.Log("error connect to cloud");
                        Instance.LoadLocal();
                        MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
                    }
                });
        }

        Debug.Log("startCssavemanage");
    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame on the clock class whose Time value TotalPlayTime and lastSave read.
        CsLDLTime.UpdateTime();
    }

    public void LoadLocal()
    {
        // PlayerPrefs.GetString returns an empty string when no local save exists, and
        // LoadFromString turns that into an all-zero save.
        LoadFromString(PlayerPrefs.GetString("SaveString"));
        Debug.Log("plane" + Instance.LoopdaLoopStats[0]);
        Debug.Log("LoadLocal");
    }

    public void LoadCloud()
    {
        // Clearing isSaving makes the SavedGameOpened callback read the saved game instead of
        // committing to it.
        isSaving = false;

        // Auto resolve save conflicts using the sttested save
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
                "LoopDaLoopSave",
                DataSource.ReadCacheOrNetwork,
                ConflictResolutionStrategy.UseLongestPlaytime,
                SavedGameOpened);
        }
    }

    public void SaveLocal()
    {
        // GetSaveString also resets the play-time baseline, so each call starts a new interval for
        // TotalPlayTime.
        PlayerPrefs.SetString("SaveString", GetSaveString());
        Debug.Log("saveLocal");
    }

    public void SaveCloud()
    {
        // Auto resolve save conflicts using the sttested save
        if (Social.localUser.authenticated)
        {
            isSaving = true;
            warningLocalSave = false;
            // The local copy is written first, so PlayerPrefs is current even if the cloud open
            // fails. Its timestamp is earlier than the one SavedGameOpened then writes to the
            // cloud.
            SaveLocal();
            ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
                "LoopDaLoopSave",
                DataSource.ReadCacheOrNetwork,
                ConflictResolutionStrategy.UseLongestPlaytime,
                SavedGameOpened);
        }
        else
        {
            // Without sign-in every call keeps the local save current.
            warningLocalSave = true;
            SaveLocal();
        }
        Debug.Log("savedCloud");
    }

    // Handles opening or creating a new save game for saving, reading, or otherwise.
    public void SavedGameOpened(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        // handle reading or writing of saved game.
        if (status == SavedGameRequestStatus.Success)
        {
            if (isSaving)
            {
                // If we are saving, then let's prepare to save some data to the saved game.
                byte[] savedData = System.Text.Encoding.ASCII.GetBytes(GetSaveString());

                // GetSaveString has just moved lastSave to the current clock and playtimeSinceSave
                // to the total. While CsLDLTime.Time is unchanged, this therefore equals the play
                // time written into the record. The UseLongestPlaytime strategy compares this
                // metadata value when it resolves conflicts.
                TimeSpan t = TimeSpan.FromSeconds(TotalPlayTime);

                // Prepare to build new metadata, which is required for a save.
                SavedGameMetadataUpdate metadata = new SavedGameMetadataUpdate.Builder()
                    .WithUpdatedPlayedTime(t)
                    .WithUpdatedDescription("saved time" + System.DateTime.Now)
                    .Build();

                // When the save is completed, it calls the callback SavedGameWritten, defined above.
                ((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(game, metadata, savedData, SavedGameWritten);
                Debug.Log("savedgameopened1");
            }
            else
            {
                // If we are reading the data, request the data in the background.
                ((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(game, SavedGameLoaded);
                Debug.Log("savedgameopened2");
            }
        }
        else
        {
            // A saved game that fails to open for a read leaves the local copy to load.
            Debug.Log("error save");
            if (!isSaving)
            {
                LoadLocal();
            }
        }
    }

    /// <summary>
    /// Chooses between the cloud record and the PlayerPrefs record by their leading tick timestamp,
    /// the field before the first '%'. A missing or unparsable field counts as 0, meaning no save.
    /// If status is not Success, nothing is loaded.
    /// </summary>
    public void SavedGameLoaded(SavedGameRequestStatus status, byte[] data)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            String cloudSave = System.Text.Encoding.ASCII.GetString(data);
            String localSave = PlayerPrefs.GetString("SaveString");
            
            // when the readed save is old and the playtime value is 0 return the empty save and load it 
            ulong starttimecloud = 0;
            // For cloud data "638000%12.5|..." the first piece is "638000". An empty local string
            // splits into one empty piece, TryParse fails, and starttimelocal stays 0.
            ulong.TryParse(cloudSave.Split('%')[0], out starttimecloud);
            ulong starttimelocal = 0;
            ulong.TryParse(localSave.Split('%')[0], out starttimelocal);

            // cloud or local has a empty save
            if (starttimecloud == 0 || starttimelocal == 0)
            {
                if (starttimecloud != 0)
                {
                    //only cloud has a save
                    LoadFromString(cloudSave);
                }
                else if (starttimelocal != 0)
                {
                    //only local has a save
                    LoadFromString(localSave);
                }
                else
                {
                    //noone has a save
                    LoadFromString(GetEmptySaveString());
                }
                Debug.Log("savedgameloadedtime");
                return;
            }
            // old cloud save
            if (starttimelocal > starttimecloud)
            {
                //local is new
                LoadFromString(localSave);  
            }
            else
            {
                //cloud is new
                LoadFromString(cloudSave);
            }

            Debug.Log("savedgameloaded");
        }
    }

    public void SavedGameWritten(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        Debug.Log("Status working");
        // Handle saving done. At this point, the save should be complete.
        // If no error occurred, the status will equal SavedGameRequestStatus.Success.
    }

    /// <summary>
    /// Parses a record of the form "ticks%playtime|s0%s1%...%s45". The play time becomes
    /// playtimeSinceSave, the ticks are not read here, and the 46 values fill loopdaLoopStats in
    /// order. Pieces past index 45 are ignored. Fewer pieces or non-numeric text throw, which
    /// leaves already written stats in place and loaded unchanged.
    /// </summary>
    public void LoadFromString(string savedData)
    {
        // update all loopdaloop stats and loopda stats
        Debug.Log("loadfromstringsavecalled");
        //empty savemanger uses the longestplaytime conflict resolution save
        if (savedData == string.Empty)
        {
            // The recursion stops after one step because GetEmptySaveString returns a non-empty
            // record. Null input does not match this check and fails at Split.
            LoadFromString(GetEmptySaveString());
            Debug.Log("loadfromstringsave0");
            return;
        }
        string[] completeSave = savedData.Split('|');
        //savemanager
        string[] manager = completeSave[0].Split('%');
        // Header field 1 is the total play time; field 0, the timestamp, matters only to
        // SavedGameLoaded.
        playtimeSinceSave = float.Parse(manager[1]);
        //stats
        string[] stats = completeSave[1].Split('%');
        //plane stats
        loopdaLoopStats[0] = int.Parse(stats[0]);
        loopdaLoopStats[1] = int.Parse(stats[1]);
        loopdaLoopStats[2] = int.Parse(stats[2]);
        loopdaLoopStats[3] = int.Parse(stats[3]);
        loopdaLoopStats[4] = int.Parse(stats[4]);
        loopdaLoopStats[5] = int.Parse(stats[5]);
        loopdaLoopStats[6] = int.Parse(stats[6]);
        loopdaLoopStats[7] = int.Parse(stats[7]);
        //amount of spheres the player owns
        loopdaLoopStats[8] = int.Parse(stats[8]);
        loopdaLoopStats[9] = int.Parse(stats[9]);
        loopdaLoopStats[10] = int.Parse(stats[10]);
        loopdaLoopStats[11] = int.Parse(stats[11]);
        loopdaLoopStats[12] = int.Parse(stats[12]);
        loopdaLoopStats[13] = int.Parse(stats[13]);
        loopdaLoopStats[14] = int.Parse(stats[14]);
        loopdaLoopStats[15] = int.Parse(stats[15]);
        loopdaLoopStats[16] = int.Parse(stats[16]);
        loopdaLoopStats[17] = int.Parse(stats[17]);
        loopdaLoopStats[18] = int.Parse(stats[18]);
        loopdaLoopStats[19] = int.Parse(stats[19]);
        loopdaLoopStats[20] = int.Parse(stats[20]);
        loopdaLoopStats[21] = int.Parse(stats[21]);
        loopdaLoopStats[22] = int.Parse(stats[22]);
        loopdaLoopStats[23] = int.Parse(stats[23]);
        loopdaLoopStats[24] = int.Parse(stats[24]);
        loopdaLoopStats[25] = int.Parse(stats[25]);
        loopdaLoopStats[26] = int.Parse(stats[26]);
        loopdaLoopStats[27] = int.Parse(stats[27]);
        loopdaLoopStats[28] = int.Parse(stats[28]);
        loopdaLoopStats[29] = int.Parse(stats[29]);
        loopdaLoopStats[30] = int.Parse(stats[30]);
        loopdaLoopStats[31] = int.Parse(stats[31]);
        loopdaLoopStats[32] = int.Parse(stats[32]);
        loopdaLoopStats[33] = int.Parse(stats[33]);
        loopdaLoopStats[34] = int.Parse(stats[34]);
        loopdaLoopStats[35] = int.Parse(stats[35]);
        loopdaLoopStats[36] = int.Parse(stats[36]);
        loopdaLoopStats[37] = int.Parse(stats[37]);
        loopdaLoopStats[38] = int.Parse(stats[38]);
        loopdaLoopStats[39] = int.Parse(stats[39]);
        loopdaLoopStats[40] = int.Parse(stats[40]);
        loopdaLoopStats[41] = int.Parse(stats[41]);
        loopdaLoopStats[42] = int.Parse(stats[42]);
        loopdaLoopStats[43] = int.Parse(stats[43]);
        loopdaLoopStats[44] = int.Parse(stats[44]);
        loopdaLoopStats[45] = int.Parse(stats[45]);

        // Marks that a record has been parsed; SaveLoaded exposes this flag.
        loaded = true;
        Debug.Log("loadfromstring");
    }

    private String GetSaveString()
    {
        // makes the entire save
        string saveString = string.Empty;
        // The header uses TotalPlayTime before the baseline below is moved, so the written total
        // includes time since the previous save.
        saveString += System.DateTime.Now.Ticks.ToString() + '%' + this.TotalPlayTime.ToString() + '|';    
        // stats plane
        playtimeSinceSave = this.TotalPlayTime;
        lastSave = CsLDLTime.Time;

        // Stats are joined with '%' and no trailing separator, so splitting gives exactly 46
        // pieces, the count LoadFromString reads.
        saveString += this.LoopdaLoopStats[0].ToString() + '%' + this.LoopdaLoopStats[1].ToString() + '%' + this.LoopdaLoopStats[2].ToString() + '%' + this.LoopdaLoopStats[3].ToString() + '%' + this.LoopdaLoopStats[4].ToString() + '%' + this.LoopdaLoopStats[5].ToString() + '%' + this.LoopdaLoopStats[6].ToString() + '%' + this.LoopdaLoopStats[7].ToString() + '%' + this.LoopdaLoopStats[8].ToString() + '%' + this.LoopdaLoopStats[9].ToString() + '%' + this.LoopdaLoopStats[10].ToString() + '%' + this.LoopdaLoopStats[11].ToString() + '%' + this.LoopdaLoopStats[12].ToString() + '%' + this.LoopdaLoopStats[13].ToString() + '%' + this.LoopdaLoopStats[14].ToString() + '%' + this.LoopdaLoopStats[15].ToString() + '%' + this.LoopdaLoopStats[16].ToString() + '%' + this.LoopdaLoopStats[17].ToString() + '%' + this.LoopdaLoopStats[18].ToString() + '%' + this.LoopdaLoopStats[19].ToString() + '%' + this.LoopdaLoopStats[20].ToString() + '%' + this.LoopdaLoopStats[21].ToString() + '%' + this.LoopdaLoopStats[22].ToString() + '%' + this.LoopdaLoopStats[23].ToString() + '%' + this.LoopdaLoopStats[24].ToString() + '%' + this.LoopdaLoopStats[25].ToString() + '%' + this.LoopdaLoopStats[26].ToString() + '%' + this.LoopdaLoopStats[27].ToString() + '%' + this.LoopdaLoopStats[28].ToString() + '%' + this.LoopdaLoopStats[29].ToString() + '%' + this.LoopdaLoopStats[30].ToString() + '%' + this.LoopdaLoopStats[31].ToString() + '%' + this.LoopdaLoopStats[32].ToString() + '%' + this.LoopdaLoopStats[33].ToString() + '%' + this.LoopdaLoopStats[34].ToString() + '%' + this.LoopdaLoopStats[35].ToString() + '%' + this.LoopdaLoopStats[36].ToString() + '%' + this.LoopdaLoopStats[37].ToString() + '%' + this.LoopdaLoopStats[38].ToString() + '%' + this.LoopdaLoopStats[39].ToString() + '%' + this.LoopdaLoopStats[40].ToString() + '%' + this.LoopdaLoopStats[41].ToString() + '%' + this.LoopdaLoopStats[42].ToString() + '%' + this.LoopdaLoopStats[43].ToString() + '%' + this.LoopdaLoopStats[44].ToString() + '%' + this.LoopdaLoopStats[45].ToString();

        return saveString;
    }

    /// <summary>
    /// Produces a record shaped like GetSaveString's, with every value zero except the leading
    /// timestamp. That timestamp is the current ticks, so SavedGameLoaded treats the record as a
    /// real save. Calling GetSaveString here also resets the play-time baseline.
    /// </summary>
    private String GetEmptySaveString()
    {
        //get an empty save to enable the longestplaytime save algoritmus to work
        string allValuesZero = this.GetSaveString();
        string emptySaveSting = string.Empty;

        string[] labels = allValuesZero.Split('|');

        for (int i = 0; i < labels.Length; i++)         
        {
            string[] batches = labels[i].Split('%');
            for (int j = 0; j < batches.Length; j++)
            {
                // Example: "T%560|3%0%...%7" becomes "N%0|0%0%...%0", where N is the current
                // ticks. The first header piece is replaced by N, every other first piece becomes
                // 0, and each later piece becomes %0.
                if (i == 0 && j == 0)
                {
                    emptySaveSting += System.DateTime.Now.Ticks.ToString();
                }
                // every label starts with the first batch
                else if (j == 0)
                {
                   emptySaveSting += "0";
                }
                // every following batch get a % sign
                else
                {
                   emptySaveSting += "%0";
                }
            }
            // every label gets a | sigh
            if (i != labels.Length - 1)
            {
                // No '|' follows the last segment, matching GetSaveString.
                emptySaveSting += "|";
            }
        }
        Debug.Log("emptysavestring");
        Debug.Log(allValuesZero);
        Debug.Log(emptySaveSting);
        return emptySaveSting;
    }

    /// <summary>
    /// Zeroes the stats and play time in memory, then writes that state locally and, when the user
    /// is signed in, to the cloud.
    /// </summary>
    public void ResetSave()
    {
        isSaving = true;
        LoadFromString(GetEmptySaveString());
        SaveCloud();
        Debug.Log("resetSave");
    }

    void OnApplicationQuit()
    {
        // The PlayerPrefs write inside SaveCloud happens before this returns; the cloud commit
        // completes later through callbacks.
        SaveCloud();
        Debug.Log("quitapp");
            
    }

    public static CsSaveManager Instance
    {
        get { return instance; }
        set { instance = value; }
    }

    public int[] LoopdaLoopStats
    {
        get { return loopdaLoopStats; }
        set { loopdaLoopStats = value; }
    }

    public float LastSave
    {
        get { return lastSave; }
        set { lastSave = value; }
    }

    public float PlaytimeSinceSave
    {
        get { return playtimeSinceSave; }
        set { playtimeSinceSave = value; }
    }

    public float TotalPlayTime {
        get
        {
            // Clock time since the last save string plus the total stored then. Example: clock
            // 250, LastSave 160 and PlaytimeSinceSave 560 give 650.
            return CsLDLTime.Time - this.LastSave + this.PlaytimeSinceSave;
        }
    }

    public bool SaveLoaded
    {
        get { return loaded; }
        set { loaded = value; }
    }

    /// <summary>
    /// Set from the sign-in callback in Start; true only after a successful sign-in there.
    /// </summary>
    public bool IsConnectedToGoogleServices
    {
        get { return connectedToCloud; }
        set { connectedToCloud = value; }
    }
}
