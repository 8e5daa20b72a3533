/*
 * Trigger volume that pays a one-time 400-point bonus when the player passes through it, adding to
 * both the game manager's target score and its level bonus score.
 */
using UnityEngine;

public class CsSmallGapBonus : MonoBehaviour
{
    public CsGameManager gameManager;

    public bool SmallGapComplete;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.FindWithTag("Game Manager").GetComponent<CsGameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider other)
    {
        if(SmallGapComplete == false)
        {
            if (other.CompareTag("Player"))
            {
                gameManager.targetScore += 400;
                gameManager.levelBonusScore += 400;
                // The coroutine is started by its string name on the game manager, so renaming
                // that method on CsGameManager breaks this call.
                gameManager.StartCoroutine("SmallGap");
                // Latching here makes later entries by the player pay nothing.
                SmallGapComplete = true;
            }
        }
    }
}
