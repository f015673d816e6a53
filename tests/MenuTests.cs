using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    static string ActiveScene => SceneManager.GetActiveScene().name;

    static bool Quits(GameObject target, string button)
    {
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        target.SendMessage(button);
        Application.quitting -= onQuit;
        return quit;
    }

    [Fact]
    public void EscapeOpensAndClosesTheExitPanel()
    {
        var menu = Steps.Fresh<MainMenuScript>();
        UnityHost.Press(KeyCode.Escape);
        // A press counts only during the next frame, so the panel must stay open through the
        // second frame and close only on a second Escape.
        Steps.Run(1);
        Assert.True(menu.exitPanel.activeSelf);
        Steps.Run(1);
        Assert.True(menu.exitPanel.activeSelf);
        UnityHost.Press(KeyCode.Escape);
        Steps.Run(1);
        Assert.False(menu.exitPanel.activeSelf);
    }

    [Fact]
    public void MainMenuButtons()
    {
        var menu = Steps.Fresh<MainMenuScript>();
        menu.gameObject.SendMessage("shop");
        Assert.True(menu.WatchVideo.activeSelf);
        menu.gameObject.SendMessage("No");
        Assert.False(menu.WatchVideo.activeSelf);
        // The same call opens the given panel the first time and closes it the second.
        menu.gameObject.SendMessage("EnableMenu", menu.settingsPanel);
        Assert.True(menu.settingsPanel.activeSelf);
        menu.gameObject.SendMessage("EnableMenu", menu.settingsPanel);
        Assert.False(menu.settingsPanel.activeSelf);
        Assert.True(Quits(menu.gameObject, "YesExit"));
        menu.gameObject.SendMessage("Play");
        Assert.Equal("LevelSelection", ActiveScene);
    }

    [Fact]
    public void SceneButtonsLoadTheirScenesAndClearThePause()
    {
        // Gameplay and Restart both lead to Test_GamePlay here, while Scene_Manager's buttons load
        // Gameplay.
        foreach (var (button, scene) in new[] { ("Main_Menu_Scene", "Main_Menu"), ("Level_Selection", "LevelSelection"),
            ("Gameplay", "Test_GamePlay"), ("Restart", "Test_GamePlay"), ("Vehicle_Scene", "VehicleSelection") })
        {
            Steps.Fresh<Button_Level_Functions>().gameObject.SendMessage(button);
            Assert.Equal(scene, ActiveScene);
        }
        foreach (var button in new[] { "Start", "Main_Menu_Scene", "Start_Button_Pressed" })
        {
            var buttons = Steps.Fresh<Button_Level_Functions>();
            Time.timeScale = 0;
            AudioListener.pause = true;
            buttons.gameObject.SendMessage(button);
            Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
        }
    }

    [Fact]
    public void LevelButtonsSaveTheLevelAndLoadGameplay()
    {
        foreach (int level in Enumerable.Range(0, 10))
        {
            // Mission01 to Mission10 store levels 0 to 9.
            Steps.Fresh<Scene_Manager>().gameObject.SendMessage($"Mission{level + 1:00}");
            Assert.Equal((level, "Gameplay"), (PlayerPrefs.GetInt("Selected_Level"), ActiveScene));
        }
        PlayerPrefs.SetInt("UnlockedLevel", 4);
        PlayerPrefs.SetInt("CoinValue", 300);
        Steps.Fresh<Scene_Manager>().gameObject.SendMessage("Delete_All_Progress");
        // GetInt gives the default 0 for a missing key, so these zeros hold whether the keys were
        // removed or set to 0.
        Assert.Equal((0, 0, 0), (PlayerPrefs.GetInt("Selected_Level"), PlayerPrefs.GetInt("UnlockedLevel"), PlayerPrefs.GetInt("CoinValue")));
        Assert.True(Quits(Steps.Fresh<Scene_Manager>().gameObject, "QuitGame"));
    }

    [Fact]
    public void StartGameShowsTheLoadingScreenAndLoadsGameplayAfterTenSeconds()
    {
        var levels = Steps.Fresh<Scene_Manager>();
        levels.gameObject.SendMessage("StartGame", 4);
        Assert.Equal(4, PlayerPrefs.GetInt("Selected_Level"));
        Assert.True(levels.loadingScreen.gameObject.activeSelf);
        // Fresh's reset left the scene name empty; 495 frames are 9.9 s, before the load, and 10
        // more reach 10.1 s.
        Steps.Run(495);
        Assert.Equal("", ActiveScene);
        Steps.Run(10);
        Assert.Equal("Gameplay", ActiveScene);
    }
}
