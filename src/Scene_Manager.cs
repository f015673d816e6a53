/*
 * Routes menu buttons and in-game UI events to scene loads, storing the chosen level in
 * PlayerPrefs under "Selected_Level" for the Gameplay scene to read. Pause and Resume switch the
 * global Time.timeScale and show or hide ads through the ad helpers. Because timeScale survives a
 * scene load, Start, Restart_Mission and Gameplay set it back to 1. StartGame instead shows a
 * loading screen and delays the Gameplay load with a timed Invoke, while Mission01 to Mission10
 * each store a fixed zero-based level index and load at once. Progress handled here is kept in
 * PlayerPrefs, so Delete_All_Progress clears it in one call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene_Manager : MonoBehaviour
{
    /// <summary>
    /// Shown by StartGame during its delayed load; it must be assigned, or StartGame throws before
    /// the load is scheduled.
    /// </summary>
    public RectTransform loadingScreen;
    // Use this for initialization
    public void Start()
    {
        // Time.timeScale is global and outlives scene loads, so a scene entered after Pause or a
        // success freeze would otherwise stay frozen.
        Time.timeScale = 1;
    }

    #region MainMenu Scenes
    public void Level_Selection()
    {
        SceneManager.LoadScene("LevelSelection");
    }

    public void Main_Menu_Scene()
    {
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        SceneManager.LoadScene("Main_Menu");
    }
    #endregion

    #region Gameplay
    public void Pause()
    {
        AdCalling.showAd("selection");
        // Freezes scaled time, so physics, Time.deltaTime-based timers and Invoke calls all stop
        // until Resume sets it back to 1.
        Time.timeScale = 0;

    }
    public void Resume()
    {
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        AdsManagerMainMenu.instance.request_smart_banner();
        Time.timeScale = 1;

    }
    public void Next_Mission()
    {
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        // Missing keys read as 0; from Selected_Level 2 this stores 3, and UnlockedLevel is raised
        // by one in the same call.
        PlayerPrefs.SetInt("Selected_Level", PlayerPrefs.GetInt("Selected_Level") + 1);
        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);

        SceneManager.LoadScene("Gameplay");

    }
    public void Restart_Mission()
    {
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        SceneManager.LoadScene("Gameplay");
        // LoadScene takes effect at the end of the frame, so this line still runs and unfreezes
        // time for the new scene.
        Time.timeScale = 1;
    }
    public void Gameplay()
    {
        SceneManager.LoadScene("Gameplay");
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }
    #endregion

    #region LevelSelectionManager
    public void StartGame(int missionNumber)
    {
        PlayerPrefs.SetInt("Selected_Level", missionNumber);
        loadingScreen.gameObject.SetActive(true);
        // Invoke counts scaled seconds, so the load fires after 10 s only while timeScale is above
        // 0; the loading screen covers the wait.
        Invoke("LoadScene", 10);
    }

    private void LoadScene()
    {

        SceneManager.LoadScene("Gameplay");
    }

    /// <summary>
    /// Each MissionNN stores NN minus 1: Mission01 stores 0 and Mission10 stores 9.
    /// </summary>
    public void Mission01()
    {
        PlayerPrefs.SetInt("Selected_Level", 0);
        SceneManager.LoadScene("Gameplay");
    }
    public void Mission02()
    {
        PlayerPrefs.SetInt("Selected_Level", 1);
        SceneManager.LoadScene("Gameplay");
    }
    public void Mission03()
    {
        PlayerPrefs.SetInt("Selected_Level", 2);
        SceneManager.LoadScene("Gameplay");
    }
    public void Mission04()
    {
        PlayerPrefs.SetInt("Selected_Level", 3);
        SceneManager.LoadScene("Gameplay");
    }
    public void Mission05()
    {
        PlayerPrefs.SetInt("Selected_Level", 4);
        SceneManager.LoadScene("Gameplay");
    }
    public void Mission06()
    {
        PlayerPrefs.SetInt("Selected_Level", 5);
        SceneManager.LoadScene("Gameplay");
    }
    public void Delete_All_Progress()
    {
        // Removes every PlayerPrefs key, so Selected_Level and UnlockedLevel then read as 0.
        PlayerPrefs.DeleteAll();
    }
    public void Mission07()
    {
        PlayerPrefs.SetInt("Selected_Level", 6);
        SceneManager.LoadScene("Gameplay");
    }
    public void Mission08()
    {
        PlayerPrefs.SetInt("Selected_Level", 7);
        SceneManager.LoadScene("Gameplay");
    }
    public void Mission09()
    {
        PlayerPrefs.SetInt("Selected_Level", 8);
        SceneManager.LoadScene("Gameplay");
    }
    public void Mission10()
    {
        PlayerPrefs.SetInt("Selected_Level", 9);
        SceneManager.LoadScene("Gameplay");
    }
    #endregion

    public void QuitGame()
    {
        Application.Quit();
    }

}
