/*
 * A stunt ring that the player flies through once to earn 1000 points and one ring on the
 * manager's tally, with optional looping motion. Start looks up the game manager and achievement
 * manager by tag. It then launches any of three endless coroutines chosen by the inspector flags:
 * a z-axis spin, a vertical bounce and a horizontal sweep, and these can run together. On the
 * first player trigger the ring updates the score and count, plays a randomised ring sound,
 * recolours itself, and reports progress to both the local achievement manager and Google Play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CsStuntRing : MonoBehaviour
{
    public CsGameManager gameManager;
    public AchievementManager achievementManager;
    public CsColourRingChange ringColourChange;

    /// <summary>
    /// Latches after the first player pass so the ring scores only once.
    /// </summary>
    public bool ringComplete = false;

    public bool ringSpining = false;
    public bool ringPingPong = false;

    public AudioClip ringCompletedSound;
    public AudioClip ringCompletedSound2;

    public float spinSpeed = 20;
    public float speed = 1f;
    /// <summary>
    /// Lowest y of the vertical bounce; the ring travels between yCenter and yCenter + height.
    /// </summary>
    public float yCenter = 5;
    public int height = 50;

    public bool RingSidePingPong = false;
    public float speedSide = 10f;
    /// <summary>
    /// Leftmost x of the side sweep, which spans xCenter to xCenter + sideDistance.
    /// </summary>
    public float xCenter = 5;
    public int sideDistance = 50;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.FindWithTag("Game Manager").GetComponent<CsGameManager>();
        achievementManager = GameObject.FindWithTag("AchievementManager").GetComponent<AchievementManager>();

        if (ringSpining == true)
        {
            StartCoroutine("SpinningRing");
        }
        if (ringPingPong == true)
        {
            StartCoroutine("PingPongRing");
        }
        if (RingSidePingPong == true)
        {
            StartCoroutine("SideToSideRing");
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider other)
    {
        if (ringComplete == false)
        {
            if (other.CompareTag("Player"))
            {
                gameManager.ringCompleted += 1;
                gameManager.targetScore += 1000;
                // Called after ringCompleted is incremented, so any read of it inside this call
                // sees the new count.
                gameManager.UpdateRingCompleted();
                ringComplete = true;
                CsAudioManager.instance.RandomiseRingAudio(ringCompletedSound);
                ringColourChange.ColourChange();
                //AchievementCodes
                achievementManager.EarnAchievement("50 Rings");
                achievementManager.EarnAchievement("250 Rings");
                achievementManager.EarnAchievement("1000 Rings");
                achievementManager.EarnAchievement("10000 Rings");
                // Each Google Play achievement is stepped by one, and the result callback ignores
                // success or failure.
                GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_1", 1, success => { });
                GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_2", 1, success => { });
                GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_3", 1, success => { });
                GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_4", 1, success => { });
            }
        }
    }

    // Ring Spin coroutine
    IEnumerator SpinningRing()
    {
        while (true)
        {
            transform.Rotate(0, 0, spinSpeed * Time.deltaTime);
            // WaitForSeconds(0) resumes on a later frame, so the rotation step repeats about once
            // per frame, scaled by deltaTime.
            yield return new WaitForSeconds(0);
        }
    }

    //Ring PingPong coroutine
    IEnumerator PingPongRing()
    {
        while (true)
        {
            // Mathf.PingPong bounces Time.time * speed between 0 and height: with speed 1 and
            // height 50, at t = 60 it gives 40, so y = 5 + 40 = 45 with the default yCenter.
            transform.position = new Vector3(transform.position.x, yCenter + Mathf.PingPong(Time.time * speed, height), transform.position.z);
            yield return new WaitForSeconds(0);
        }
    }

    //Ring side to side coroutine
    IEnumerator SideToSideRing()
    {
        while (true)
        {
            // x is rebuilt from absolute time every frame, so the ring's placed x is ignored and
            // it sweeps from xCenter; y and z keep their current values.
            transform.position = new Vector3(xCenter + Mathf.PingPong(Time.time * speedSide, sideDistance), transform.position.y, transform.position.z);
            yield return new WaitForSeconds(0);
        }
    }
}
