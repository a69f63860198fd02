using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state and the scripts' statics are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh at a scene and reads what the scripts did.</summary>
static class Play
{
    /// <summary>The scripts' static fields, read before any scene has run.</summary>
    static readonly (FieldInfo field, object value)[] launch = typeof(PlayerFire).Assembly.GetTypes()
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsInitOnly && !field.IsLiteral)
        .Select(field => (field, field.GetValue(null)))
        .ToArray();

    /// <summary>
    /// As a new start of the program: fresh PlayerPrefs, the scripts' static fields as at
    /// launch, then scene n built and no frame run yet.
    /// </summary>
    public static void Start(int scene)
    {
        foreach (var (field, value) in launch)
            field.SetValue(null, value);
        Engine.Reset();
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadScene(scene);
    }

    public static T Find<T>() where T : Component => Engine.Live.Select(o => o.GetComponent<T>()).First(c => c != null);

    public static bool Drawn(string what) => Engine.Gui.Any(entry => entry.what == what);

    public static string Label(string start) => Engine.Gui.Select(entry => entry.what).First(what => what != null && what.StartsWith(start));

    public static int Logged(string line) => Engine.Log.Count(entry => entry == line);
}
