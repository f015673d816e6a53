using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in holds static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameplayTests
{
    [Fact]
    public void LevelTimerCountsDownAndShowsTheTimeOutPanel()
    {
        UnityHost.Reset();
        var canvas = new GameObject("Canvas").AddComponent<Canvas_Working>();
        canvas.Time_Out_Panel = new GameObject("Time_Out_Panel");
        canvas.Time_Out_Panel.SetActive(false);
        var countDown = new GameObject("Timer").AddComponent<TimeCountDown>();
        countDown.timer = countDown.gameObject.AddComponent<Text>();

        UnityHost.Frame(0.1f);
        Assert.Equal("03:20", countDown.timer.text);
        for (int i = 0; i < 100; i++) UnityHost.Frame(0.1f);
        Assert.Equal("03:10", countDown.timer.text);
        Assert.False(canvas.Time_Out_Panel.activeSelf);

        while (countDown.TimeOut) UnityHost.Frame(0.1f);
        string shown = countDown.timer.text;
        UnityHost.Frame(0.1f);
        Assert.True(canvas.Time_Out_Panel.activeSelf);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(shown, countDown.timer.text);
    }
}
