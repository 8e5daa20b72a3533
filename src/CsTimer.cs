using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows time since the level loaded as seconds:hundredths while timerOn is true.
/// </summary>
public class CsTimer : MonoBehaviour
{
    public Text counterText;
    public float seconds, minutes, fraction;
    public float time;


    public bool timerOn = true;

    // Start is called before the first frame update
    void Start()
    {
        counterText = GetComponent<Text>();
        time = Time.timeSinceLevelLoad;
        seconds = 0;
        minutes = 0;
        fraction = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Clearing timerOn freezes the displayed value; it resumes from level-load time, not from
        // the pause.
        if (timerOn == true)
        {
            minutes = (int)(Time.timeSinceLevelLoad / 60f);
            seconds = (int)(Time.timeSinceLevelLoad);
            // Hundredths of a second, e.g. 12.345 s gives 34.
            fraction = (int)(Time.timeSinceLevelLoad * 100) % 100;

            // Minutes are computed but not shown; the seconds count on past 59.
            counterText.text = seconds.ToString("00") + ":" + fraction.ToString("00");
        }
    }
}
