using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in holds static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameplayTests
{
    [Fact]
    public void LevelTimerCountsDownAndShowsTheTimeOutPanel()
    {
        var game = Steps.Play(0);
        // A direct call with 59.6 seconds is expected to show 01:00, yet one frame later the text
        // reads 03:20 again, so the frame's own countdown rewrites it.
        game.Timer.UpdateLevelTimer(59.6f);
        Assert.Equal("01:00", game.Timer.timer.text);
        Steps.Run(1);
        Assert.Equal("03:20", game.Timer.timer.text);
        // 500 frames of 0.02 s are 10 scaled seconds, so 03:20 falls to 03:10.
        Steps.Run(500);
        Assert.Equal("03:10", game.Timer.timer.text);
        Assert.False(game.Canvas.Time_Out_Panel.activeSelf);

        while (game.Timer.TimeOut) Steps.Run(1);
        string shown = game.Timer.timer.text;
        Steps.Run(1);
        Assert.True(game.Canvas.Time_Out_Panel.activeSelf);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(shown, game.Timer.timer.text);
    }

    [Fact]
    public void EachLevelShowsItsStatementAndVehicle()
    {
        // The index is the Selected_Level value; the object with this name among the
        // VehicalController's GameObject fields must be active for that level.
        var vehicles = new[] { "Car01", "Truck", "ShipCar", "ShipCar", "ShipCar", "Car04", "Truck", "ShipCar" };
        for (int level = 0; level < vehicles.Length; level++)
        {
            var game = Steps.Play(level);
            Assert.True(game.Canvas.MissionStatement[level].activeSelf);
            Assert.True(Scenes.ObjectsOf(game.Vehicle).Single(o => o.name == vehicles[level]).activeSelf);
            bool truck = level == 1 || level == 6;
            // Only levels 1 and 6, the Truck levels, expect the 17.31 by 4.04 camera; the others
            // leave both values at 0.
            Assert.Equal((truck ? 17.31f : 0, truck ? 4.04f : 0), (game.Camera.TPSDistance, game.Camera.TPSHeight));
            if (level != 3) continue;
            // Level 3 sets its camera later: after 46 frames (0.92 s) the distance is still 0, and
            // after 56 (1.12 s) it holds 44.31, 14.04 and pitch 18.
            Steps.Run(45);
            Assert.Equal(0, game.Camera.TPSDistance);
            Steps.Run(10);
            Assert.Equal((44.31f, 14.04f, 18f), (game.Camera.TPSDistance, game.Camera.TPSHeight, game.Camera.TPSPitchAngle));
        }
    }

    [Fact]
    public void LevelButtonLeadsToItsStatementAndSetup()
    {
        foreach (var (button, vehicle) in new[] { ("Mission04", "ShipCar"), ("Mission07", "Truck") })
        {
            // The button loads a scene, which ends the Fresh objects; Scenes.Gameplay then fills
            // the new scene.
            Steps.Fresh<Scene_Manager>().gameObject.SendMessage(button);
            var game = Scenes.Gameplay("Untagged");
            Steps.Run(1);
            Assert.Equal(new[] { "MissionStatement" + button.Substring(7) }, game.Canvas.MissionStatement.Where(p => p.activeSelf).Select(p => p.name));
            Assert.True(Scenes.ObjectsOf(game.Vehicle).Single(o => o.name == vehicle).activeSelf);
            Assert.True(AudioListener.pause);
        }
    }

    [Fact]
    public void StayingInTheZoneParksAfter150Steps()
    {
        // With level 1 and the GetCar zone, each fixed step in contact is expected to add 0.02 to
        // the slider, so the first frame gives 0.02.
        var game = Steps.Play(1, "GetCar");
        Assert.Equal(0.02, game.Vehicle.ParkingSlider.value, 4);
        Steps.Run(148);
        // 149 steps give 2.98; the 150th must show the success panel and stop time.
        Assert.Equal(2.98, game.Vehicle.ParkingSlider.value, 4);
        Assert.False(game.Canvas.Success_Panel.activeSelf);
        Steps.Run(1);
        Assert.True(game.Canvas.Success_Panel.activeSelf);
        Assert.Equal(("Truck Parked", 0f), (game.Canvas.Parking_Text.text, Time.timeScale));
        // With timeScale 0, UnityHost runs no fixed steps and does not advance time, so pending
        // Invokes wait through these 20 frames.
        Steps.Run(20);
        Assert.Equal(0, game.Vehicle.SupposeValue);

        game.Buttons.gameObject.SendMessage("Resume");
        // After Resume the text stays through 45 frames (0.9 s) and must be cleared within 10 more
        // (by 1.1 s).
        Steps.Run(45);
        Assert.Equal("Truck Parked", game.Canvas.Parking_Text.text);
        Steps.Run(10);
        Assert.Equal("", game.Canvas.Parking_Text.text);
    }

    [Fact]
    public void AZoneNoMissionWaitsForCountsNothing()
    {
        var game = Steps.Play(1, "boxtagg");
        Steps.Run(200);
        Assert.Equal(0, game.Vehicle.ParkingSlider.value);
        Assert.False(game.Canvas.Success_Panel.activeSelf);
    }

    [Fact]
    public void PauseAndResume()
    {
        var buttons = Steps.Fresh<Scene_Manager>();
        buttons.gameObject.SendMessage("Pause");
        Assert.Equal(0, Time.timeScale);
        buttons.gameObject.SendMessage("Resume");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void NextMissionAndGameplayButtons()
    {
        var buttons = Steps.Fresh<Scene_Manager>();
        PlayerPrefs.SetInt("Selected_Level", 2);
        PlayerPrefs.SetInt("UnlockedLevel", 3);
        buttons.gameObject.SendMessage("Next_Mission");
        Assert.Equal((3, 4, "Gameplay"), (PlayerPrefs.GetInt("Selected_Level"), PlayerPrefs.GetInt("UnlockedLevel"), SceneManager.GetActiveScene().name));

        buttons = Steps.Fresh<Scene_Manager>();
        Time.timeScale = 0;
        AudioListener.volume = 0;
        buttons.gameObject.SendMessage("Gameplay");
        Assert.Equal((1f, 1f, "Gameplay"), (AudioListener.volume, Time.timeScale, SceneManager.GetActiveScene().name));
    }

    [Fact]
    public void StatementIsTypedLetterByLetter()
    {
        UnityHost.Reset();
        var text = Scenes.StatementPanel("Statement", "Park").GetComponent<UnityEngine.UI.Text>();
        // At 0.01 s a frame, a fixed step comes only about every second frame, while Update and
        // coroutines run each frame.
        var shown = Enumerable.Range(0, 30).Select(_ => { UnityHost.Frame(0.01f); return text.text; }).ToList();
        int first = shown.IndexOf("P");
        // Index 20 ends at 0.21 s; the range allows for float drift in the summed times, and after
        // the first letter one letter is added each frame.
        Assert.InRange(first, 20, 22);
        Assert.All(shown.Take(first), t => Assert.Equal("", t));
        Assert.Equal(new[] { "P", "Pa", "Par", "Park" }, shown.Skip(first).Take(4));
        Assert.Equal("Park", shown.Last());
    }

    [Fact]
    public void CameraFollowsThePlayerAndKeepsItsDepth()
    {
        var game = Steps.Play(0);
        // After one frame the camera must take the vehicle's x and y and keep its own z of -10.
        game.Camera.transform.position = new Vector3(0, 0, -10);
        game.Vehicle.transform.position = new Vector3(3, 4, 5);
        Steps.Run(1);
        Assert.Equal((3f, 4f, -10f), (game.Camera.transform.position.x, game.Camera.transform.position.y, game.Camera.transform.position.z));
    }

    [Fact]
    public void WatchedVideoPays100CoinsEachTap()
    {
        // The stub ad manager raises videocomplete at once, so each showvideo pays out within the
        // SendMessage call.
        var caller = Steps.Fresh<WatchVideoCaller>();
        PlayerPrefs.SetInt("CoinValue", 250);
        caller.gameObject.SendMessage("showvideo");
        Assert.Equal("350", caller.cointext.text);
        // The second tap must add 100, not 200, so each tap may pay only once.
        caller.gameObject.SendMessage("showvideo");
        Assert.Equal(("450", 450), (caller.cointext.text, PlayerPrefs.GetInt("CoinValue")));
    }

    [Fact]
    public void RestToCarLogsOnlyItsTag()
    {
        var log = new StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        try
        {
            var rest = Steps.Fresh<RestToCarController>().gameObject.AddComponent<Collider>();
            var other = new GameObject("Other") { tag = "Other" };
            UnityHost.Touch(rest, other.AddComponent<Collider>());
            Steps.Run(1);
            Assert.Equal("", log.ToString());
            // After retagging, the next step sends OnTriggerStay for the first pair and
            // OnTriggerEnter then OnTriggerStay for the new pair, all with the RestToCar tag, yet
            // only one line is expected.
            other.tag = "RestToCar";
            UnityHost.Touch(rest, other.AddComponent<Collider>());
            Steps.Run(1);
            Assert.Equal("collission detected", log.ToString().Trim());
        }
        finally
        {
            Console.SetOut(console);
        }
    }
}
