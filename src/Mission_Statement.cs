/*
 * On start, shows the mission panel at the saved Selected_Level index and pauses all audio.
 */
using UnityEngine;

public class Mission_Statement : MonoBehaviour
{
    public GameObject[] MissionStatement;
    private void Start()
    {
        MissionStatement[PlayerPrefs.GetInt("Selected_Level")].SetActive(true);
        // Audio stays paused until something sets it back to false, as Start_Button_Pressed does.
        AudioListener.pause = true;
    }
}
