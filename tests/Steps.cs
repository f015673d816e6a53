using UnityEngine;

/// <summary>Fresh scenes and frames for the tests, through the example's scene building.</summary>
static class Steps
{
    public static T Fresh<T>() where T : MonoBehaviour
    {
        UnityHost.Reset();
        var script = Scenes.Build<T>(typeof(T).Name);
        Run(1);
        return script;
    }

    /// <summary>The Gameplay scene of the given level, after its first frame.</summary>
    public static Gameplay Play(int level, string zoneTag = "Untagged")
    {
        UnityHost.Reset();
        PlayerPrefs.SetInt("Selected_Level", level);
        var game = Scenes.Gameplay(zoneTag);
        Run(1);
        return game;
    }

    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++) UnityHost.Frame(Scenes.FrameTime);
    }
}
