// The host's part for one mission: `dotnet run --project example -- <mission button 1-10> <zone tag>`.
// It clicks the level button, builds the Gameplay scene in code as the scene would hold it, runs
// frames with the vehicle in the zone until a panel shows, and prints what a player would see.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

int mission = int.Parse(args[0]);
var levelSelection = Scenes.Build<Scene_Manager>("LevelSelection");
UnityHost.Frame(Scenes.FrameTime);
levelSelection.gameObject.SendMessage($"Mission{mission:00}");
Console.WriteLine($"Scene: {SceneManager.GetActiveScene().name}, Selected_Level: {PlayerPrefs.GetInt("Selected_Level")}");

var game = Scenes.Gameplay(args[1]);
for (int i = 0; i < 75; i++) UnityHost.Frame(Scenes.FrameTime);
foreach (var panel in game.Canvas.MissionStatement.Where(p => p.activeSelf))
    Console.WriteLine($"Mission statement: {panel.name} \"{panel.GetComponent<Text>().text}\"");
Console.WriteLine("Active: " + string.Join(", ", new object[] { game.Vehicle, game.Canvas }.SelectMany(Scenes.ObjectsOf).Where(o => o.activeSelf).Select(o => o.name)));
Console.WriteLine($"Camera: distance {game.Camera.TPSDistance}, height {game.Camera.TPSHeight}");

while (!game.Canvas.Success_Panel.activeSelf && !game.Canvas.Time_Out_Panel.activeSelf) UnityHost.Frame(Scenes.FrameTime);
Console.WriteLine($"Slider: {game.Vehicle.ParkingSlider.value}, timer: {game.Timer.timer.text}, Parking_Text: \"{game.Canvas.Parking_Text.text}\"");
Console.WriteLine(game.Canvas.Success_Panel.activeSelf ? "Success_Panel shows" : "Time_Out_Panel shows");

/// <summary>The Gameplay scene's scripts, as Scenes.Gameplay builds them.</summary>
public class Gameplay
{
    public Canvas_Working Canvas;
    public VehicalController Vehicle;
    public TimeCountDown Timer;
    public RCC_Camera Camera;
    public Scene_Manager Buttons;
}

/// <summary>Builds in code what the scenes would hold.</summary>
public static class Scenes
{
    public const float FrameTime = UnityHost.FixedStep;

    /// <summary>
    /// A new active object carrying T, whose empty public object fields are each filled with a new
    /// inactive object named after the field.
    /// </summary>
    public static T Build<T>(string name) where T : MonoBehaviour
    {
        var component = new GameObject(name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(component) == null))
        {
            var filled = new GameObject(field.Name);
            filled.SetActive(false);
            if (field.FieldType == typeof(GameObject)) field.SetValue(component, filled);
            else if (typeof(Component).IsAssignableFrom(field.FieldType)) field.SetValue(component, filled.AddComponent(field.FieldType));
        }
        return component;
    }

    /// <summary>The objects held in a script's GameObject fields.</summary>
    public static GameObject[] ObjectsOf(object script) => script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
        .Where(f => f.FieldType == typeof(GameObject)).Select(f => (GameObject)f.GetValue(script)).ToArray();

    /// <summary>A mission statement panel that types the given text.</summary>
    public static GameObject StatementPanel(string name, string text)
    {
        var panel = Build<TextAnimation>(name);
        panel.gameObject.AddComponent<Text>();
        panel.gameObject.AddComponent<AudioSource>();
        panel.Text = new[] { text };
        return panel.gameObject;
    }

    /// <summary>The Gameplay scene, with the vehicle in contact with a parking zone tagged zoneTag.</summary>
    public static Gameplay Gameplay(string zoneTag)
    {
        var statements = Enumerable.Range(1, 10).Select(n => StatementPanel($"MissionStatement{n:00}", $"Mission {n}: park in the marked zone")).ToArray();
        foreach (var panel in statements) panel.SetActive(false);
        var game = new Gameplay { Canvas = Build<Canvas_Working>("Canvas"), Vehicle = Build<VehicalController>("Vehicle") };
        game.Canvas.MissionStatement = statements;
        Build<Mission_Statement>("Mission_Statement").MissionStatement = statements;
        foreach (var vehicle in new[] { game.Vehicle.Truck, game.Vehicle.ShipCar })
        {
            vehicle.AddComponent<Rigidbody>();
            vehicle.AddComponent<RCC_CarControllerV3>();
            vehicle.AddComponent<RCC_CameraConfig>();
        }
        game.Canvas.Dummy_Truck2.AddComponent<bl_MiniMapItem>();
        game.Vehicle.gameObject.tag = "Player";
        game.Camera = Build<RCC_Camera>("Camera");
        game.Camera.gameObject.AddComponent<Camera_Script>();
        game.Timer = Build<TimeCountDown>("TimeCountDown");
        game.Buttons = Build<Scene_Manager>("Buttons");
        var zone = new GameObject("ParkingZone") { tag = zoneTag };
        UnityHost.Touch(game.Vehicle.gameObject.AddComponent<Collider>(), zone.AddComponent<Collider>());
        return game;
    }
}
