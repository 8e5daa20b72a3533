/*
 * A ring variant that, on its first player pass, adds 1000 points and one ring to the game manager
 * and starts the player's Stall coroutine. Start finds the game manager, the player and the
 * achievement manager by tag, then optionally starts the spin and vertical bounce loops chosen in
 * the inspector. It plays its completion clip through RandomiseSfx, recolours the ring, and sends
 * the four ring achievement names to the local achievement manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CsStuntRingStall : MonoBehaviour
{

    public CsGameManager gameManager;
    public CsPlayer player;
    public CsColourRingChange ringColourChange;

    /// <summary>
    /// Once true, further trigger entries skip scoring, the stall and the achievement calls.
    /// </summary>
    public bool ringComplete = false;

    public bool ringSpining = false;
    public bool ringPingPong = false;

    public AudioClip ringCompletedSound;
    public AchievementManager achievementManager;

    public float spinSpeed = 20;
    public float speed = 1f;
    public float yCenter = 5;
    public int height = 50;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.FindWithTag("Game Manager").GetComponent<CsGameManager>();
        // The Player-tagged object needs a CsPlayer, because the stall effect is started on it.
        player = GameObject.FindWithTag("Player").GetComponent<CsPlayer>();
        achievementManager = GameObject.FindWithTag("AchievementManager").GetComponent<AchievementManager>();

        if (ringSpining == true)
        {
            StartCoroutine("SpinningRing");
        }
        if (ringPingPong == true)
        {
            StartCoroutine("PingPongRing");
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
                gameManager.UpdateRingCompleted();
                ringComplete = true;
                CsAudioManager.instance.RandomiseSfx(ringCompletedSound);
                // Stall is started by string name on the player, so it must exist with that exact
                // name on CsPlayer, and it keeps running even if the ring is later disabled.
                player.StartCoroutine("Stall");
                ringColourChange.ColourChange();
                //AchievementCodes
                achievementManager.EarnAchievement("50 Rings");
                achievementManager.EarnAchievement("250 Rings");
                achievementManager.EarnAchievement("1000 Rings");
                achievementManager.EarnAchievement("10000 Rings");
            }
        }
    }

    // Ring Spin coroutine
    IEnumerator SpinningRing()
    {
        while (true)
        {
            // Degrees per second around z, like the other rings.
            transform.Rotate(0, 0, spinSpeed * Time.deltaTime);
            yield return new WaitForSeconds(0);
        }
    }

    //Ring PingPong coroutine
    IEnumerator PingPongRing()
    {
        while (true)
        {
            // Same bounce as the other rings: with speed 1 and height 50, y runs from yCenter up
            // to yCenter + 50 and back every 100 seconds.
            transform.position = new Vector3(transform.position.x, yCenter + Mathf.PingPong(Time.time * speed, height), transform.position.z);
            yield return new WaitForSeconds(0);
        }
    }
}
