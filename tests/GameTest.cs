// Starts the game the way the example does and plays it through the example's commands.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test and disposes it afterwards, so each test gets its own
/// temporary data folder and a freshly started game. The assembly attribute runs tests one at a
/// time, because the engine is reached through static members that every test shares.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string Data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter printed = new StringWriter();
    /// <summary>
    /// Count of printed characters already handed out by Take.
    /// </summary>
    int taken;

    protected GameTest() { Restart(); }

    /// <summary>Quits and starts the game again on the same saved data.</summary>
    protected void Restart()
    {
        Engine.Reset(Data);
        Engine.Out = printed;
        // Clears Singleton's private static existsInstance field by reflection, so the flag from
        // the previous run does not carry into Program.Start.
        typeof(Singleton).GetField("existsInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Program.Start();
    }

    public void Dispose()
    {
        // Deletes the folder with everything under it, only if the game created it.
        if (Directory.Exists(Data)) Directory.Delete(Data, true);
    }

    protected void Play(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    /// <summary>The lines printed since the last call.</summary>
    protected string[] Take()
    {
        string all = printed.ToString();
        // Slices off what was already taken, splits on '\n', drops empty lines and trims '\r'. For
        // example, with "a\nb\n" printed and taken 0, this gives ["a", "b"] and moves taken to 4.
        string[] lines = all.Substring(taken).Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
        taken = all.Length;
        return lines;
    }

    protected void Saw(params string[] lines)
    {
        string[] seen = Take();
        foreach (string line in lines) Assert.Contains(line, seen);
        // Extra lines are allowed, but every expected line must appear and no new line may start
        // with "error". The lines are consumed either way.
        Assert.DoesNotContain(seen, l => l.StartsWith("error"));
    }

    protected void SawNothing() { Assert.Empty(Take()); }

    protected static GameObject At(string path) { return GameObject.Find(path); }
    protected static T On<T>(string path) { return At(path).GetComponent<T>(); }
    protected static Vector3 Pos(string path) { return At(path).transform.position; }
    protected static Vector3 Velocity(string path) { return On<Rigidbody>(path).velocity; }

    protected static T Field<T>(object script, string name)
    {
        // Reads an instance field, public or not. An unknown name makes GetField return null, and
        // the GetValue call then throws.
        return (T)script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(script);
    }

    /// <summary>
    /// -1 stands for a key that was never saved.
    /// </summary>
    protected int Saved(string key) { return PlayerPrefs.GetInt(key, -1); }

    protected void ToStageSelect() { Play("click TitleManager Title_Fadeout", "wait 2.1"); }

    /// <summary>From stage select into stage n, its scripts started.</summary>
    protected void ToStage(int n) { Play($"click StageSelectManager Stage_{n:000}", "wait 1.6"); }

    /// <summary>Stage select, stage n, past the fade and the first move.</summary>
    protected void Begin(int n)
    {
        ToStageSelect();
        ToStage(n);
        // Pressing and releasing R is the first move. The final Take discards the output, so each
        // test's Saw sees only its own steps.
        Play("wait 1", "click ImputManager PushDown_R", "click ImputManager PushUp_R");
        Take();
    }

    protected void Die() { Play("touch UIManager/Player/RightMoveFoot Hole", "wait 1.1"); }

    protected void Retry() { Play("click ImputManager PushDown_Retry", "wait 1.1"); }

    /// <summary>Clears the stage and goes back to stage select.</summary>
    protected void ClearToStageSelect() { Play("touch UIManager/Player/RightMoveFoot GoalBlock", "wait 1.1", "click UIManager StageSelect_UI", "wait 1.1"); }

    /// <summary>
    /// The range is inclusive: anything within 0.01 of expected passes.
    /// </summary>
    protected static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.01f, expected + 0.01f); }
}
