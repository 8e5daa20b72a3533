/*
 * Opens the control tutorial automatically on the first run and pauses the game until the tutorial
 * is closed by a button or by Escape; the first-run flag is saved in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class CsTutorial : MonoBehaviour
{
    public GameObject tutorialControlCanvas;
    public int tutorialControlShow;
    public bool tutorialActive = false;
    // Start is called before the first frame update
    void Start()
    {
        tutorialControlShow = PlayerPrefs.GetInt("TutorialFirstTime");
        // GetInt returns 0 for a key that was never set, which marks the first run.
        if (tutorialControlShow == 0)
        {
            ControlTutorialButton();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
        if(Input.GetKeyDown(KeyCode.Escape) && tutorialActive)
        {
            CloseTutorial();
        }
        
    }
    public void ControlTutorialButton()
    {
        tutorialControlCanvas.SetActive(true);
        tutorialActive = true;
        // Timescale 0 freezes time-scaled play; CloseTutorial puts it back to 1.
        Time.timeScale = 0;
        tutorialControlShow = 2;
        PlayerPrefs.SetInt("TutorialFirstTime", 1);
        PlayerPrefs.Save();
    }
    public void CloseTutorial()
    {
        tutorialControlCanvas.SetActive(false);
        Time.timeScale = 1;
        tutorialActive = false;
    }
}
