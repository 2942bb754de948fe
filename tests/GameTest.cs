/*
 * Base class for the host-driven tests: each instance points saves at its own temporary folder,
 * sets English, zeroes the movement axes, captures console output and starts the host; Dispose
 * restores the console and deletes the folder. Tests run one at a time because the engine objects,
 * input, environment variables and console are shared by the whole process.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the host on its own fresh save folder, in English, and drives it with
/// the host's commands.</summary>
public abstract class GameTest : IDisposable
{
    readonly string save = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        // Set before Host.Start, so every save read or written from the first frame lands in this
        // test's folder.
        Environment.SetEnvironmentVariable("GAME_SAVE_DIR", save);
        Language("en_US.UTF-8");
        // Input's axes are static and outlive a test, so a value left at 1 earlier would keep
        // moving this test's player.
        Input.SetAxis("Horizontal", 0);
        Input.SetAxis("Vertical", 0);
        Console.SetOut(output);
        Host.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        if (Directory.Exists(save)) Directory.Delete(save, true);
    }

    protected static void Language(string lang) => Environment.SetEnvironmentVariable("LANG", lang);

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines) Host.Command(line);
    }

    protected static void City() => Run("click Menu changeScene mainCity");

    /// <summary>A new launch on the same save: the menu, then the city.</summary>
    protected static void Restart()
    {
        Host.Start();
        City();
    }

    protected static GameObject Obj(string name) => Engine.Find(name);
    protected static T Of<T>(string name) => Engine.Find(name).GetComponent<T>();
    protected static MasterScript Master => Of<MasterScript>("Master");
    protected static string Text(string name) => Of<Text>(name).text;
    protected static bool Active(string name) => Engine.Find(name).activeSelf;
    protected static bool Interactable(string name) => Of<Button>(name).interactable;
    protected static object Param(string name, string parameter) => Of<Animator>(name).parameters[parameter];
    protected static object Field(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    /// <summary>
    /// Vectors closer than 0.01 units pass, which absorbs float drift from frame steps and
    /// rotations.
    /// </summary>
    protected static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.01f, expected + " != " + actual);
    protected static string Warning => Text("Master.textoAviso");
    /// <summary>
    /// Formats numbers with a dot whatever the culture, so positions built into host commands parse
    /// the same everywhere.
    /// </summary>
    protected static string Inv(FormattableString s) => FormattableString.Invariant(s);
}
