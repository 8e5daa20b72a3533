/*
 * Keeps eight plane stats in PlayerPrefs under one key per stat, reading them when the component
 * starts and writing them back on quit. The array is sized by the nested Stat enum, and index i
 * matches the i-th enum member and its key. A '%'-joined string form of the same stats is built by
 * GetSaveString and read by LoadFromString.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using MadLevelManager;

public class CsSaveTest : MonoBehaviour {
    //save manger test

    public enum Stat
    {
        Damage,
        Range,
        Speed,
        Hitpoint,
        Regen,
        CritChance,
        CritDamage,
        Luck
    }

    void Start()
    {
        LoadLocal();
    }

    public int[] planeStats
    {
        get;
        set;
    }

    private void LoadLocal()
    {

        // Sized by the eight Stat names, so each index lines up with one key below.
        planeStats = new int[System.Enum.GetNames(typeof(Stat)).Length];
        planeStats[0] = PlayerPrefs.GetInt("StatDamage");
        planeStats[1] = PlayerPrefs.GetInt("StatRange");
        planeStats[2] = PlayerPrefs.GetInt("StatSpeed");
        planeStats[3] = PlayerPrefs.GetInt("StatHitpoint");
        planeStats[4] = PlayerPrefs.GetInt("StatRegen");
        planeStats[5] = PlayerPrefs.GetInt("StatCritChance");
        planeStats[6] = PlayerPrefs.GetInt("StatCritDamage");
        planeStats[7] = PlayerPrefs.GetInt("StatLuck");

        // PlayerPrefs.GetInt returns 0 for a missing key, so on first run, or for a stored 0, the
        // stat starts at 1.
        for (int i = 0; i < planeStats.Length; i++)
        {
            if (planeStats[i] == 0)
            {
                planeStats[i] = 1;
            }
        }
    }

    private void LoadFromString(string savedData)
    {
        // A new zeroed array is allocated before the check, so empty input leaves every stat at 0
        // rather than at its previous value.
        planeStats = new int[System.Enum.GetNames(typeof(Stat)).Length];
        if (savedData == string.Empty)
        {
            return;
        }
        string[] completeSave = savedData.Split('|');
        //savemanager
        string[] manager = completeSave[0].Split('%');
        // Stats come from the second '|' segment; the first segment is split but not read. Fewer
        // than eight pieces or non-numeric text throw.
        string[] stats = completeSave[1].Split('%');
        //stats plane
        planeStats[0] = int.Parse(stats[0]);
        planeStats[1] = int.Parse(stats[1]);
        planeStats[2] = int.Parse(stats[2]);
        planeStats[3] = int.Parse(stats[3]);
        planeStats[4] = int.Parse(stats[4]);
        planeStats[5] = int.Parse(stats[5]);
        planeStats[6] = int.Parse(stats[6]);
        planeStats[7] = int.Parse(stats[7]);

    }

    /// <summary>
    /// Example: stats 1 through 8 give "1%2%3%4%5%6%7%8|", with a trailing '|' and no header
    /// segment.
    /// </summary>
    private string GetSaveString()
    {
        // makes the entire save
        string saveString = string.Empty;

        //stats plane

        saveString += planeStats[0].ToString() + '%' + planeStats[1].ToString() + '%' + planeStats[2].ToString() + '%' + planeStats[3].ToString() + '%' + planeStats[4].ToString() + '%' + planeStats[5].ToString() + '%' + planeStats[6].ToString() + '%' + planeStats[7].ToString() + '|';
        return saveString;
    }

    void SaveLocal()
    {
        // Every stat is written, under the keys LoadLocal reads.
        PlayerPrefs.SetInt("StatDamage", planeStats[0]);
        PlayerPrefs.SetInt("StatRange", planeStats[1]);
        PlayerPrefs.SetInt("StatSpeed", planeStats[2]);
        PlayerPrefs.SetInt("StatHitpoint", planeStats[3]);
        PlayerPrefs.SetInt("StatRegen", planeStats[4]);
        PlayerPrefs.SetInt("StatCritChance", planeStats[5]);
        PlayerPrefs.SetInt("StatCritDamage", planeStats[6]);
        PlayerPrefs.SetInt("StatLuck", planeStats[7]);
    }

    void OnApplicationQuit()
    {
        // Persists the stats when the application quits.
        SaveLocal();
    }
}
