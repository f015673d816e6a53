/*
 * Counts a 200-second timer down each frame while TimeOut is true and shows it as mm:ss in a UI
 * Text. Once the time reaches zero it clears TimeOut to stop counting, opens the time-out panel on
 * the Canvas_Working singleton, mutes audio and requests an ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCountDown : MonoBehaviour
{
    public GameObject RestartButton;
    public Text timer;
    public GameObject CanvasOff_MissionFail;

    private float totalTime = 200;
    public bool TimeOut = true;

    void Update()
    {
        if (TimeOut)
        {
            totalTime -= Time.deltaTime;
            UpdateLevelTimer(totalTime);
        }
    }

    public void UpdateLevelTimer(float totalSeconds)
    {
        if (totalSeconds < 0) totalSeconds = 0;
        int minutes = Mathf.FloorToInt(totalSeconds / 60f);
        // Rounding can give 60: 119.6 s yields minutes 1 and seconds 60, which the check below
        // turns into 02:00.
        int seconds = Mathf.RoundToInt(totalSeconds % 60f);

        if (seconds == 60)
        {
            seconds = 0;
            minutes += 1;
        }

        timer.text = minutes.ToString("00") + ":" + seconds.ToString("00");

        // Tests the field rather than the clamped parameter, so the level ends when the countdown
        // itself reaches zero.
        if (totalTime <= 0)
        {
            TimeOut = false;
            Canvas_Working.Canvas_Working_INST.Time_Out_Panel.SetActive(true);
            AudioListener.volume = 0;
            AdCalling.showAd("gp");
        }
    }
}
