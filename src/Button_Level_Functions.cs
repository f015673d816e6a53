/*
 * Handles UI button callbacks that load scenes by name. Some of them also set Time.timeScale to 1
 * and unpause audio, so a scene entered after a pause runs normally.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Button_Level_Functions : MonoBehaviour
{
    private void Start()
    {
        // Time.timeScale and AudioListener.pause are static and carry over between scenes, so a
        // pause left by an earlier scene is undone here on load.
        Time.timeScale = 1;
        AudioListener.pause = false;
    }
    public void Main_Menu_Scene()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;
        SceneManager.LoadScene("Main_Menu");

    }
    public void Level_Selection()
    {
        SceneManager.LoadScene("LevelSelection");
    }
    public void Gameplay()
    {
        SceneManager.LoadScene("Test_GamePlay");
    }
    /// <summary>
    /// Reloads the same scene that Gameplay loads, so that scene's state starts over from scratch.
    /// </summary>
    public void Restart()
    {
        SceneManager.LoadScene("Test_GamePlay");
    }
    public void Vehicle_Scene()
    {
        SceneManager.LoadScene("VehicleSelection");
    }
   
    
    public void Start_Button_Pressed()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;
    }
}
