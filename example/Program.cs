/*
 * The engine's part of a run: loads 01-Title, runs one frame, then turns each line typed on
 * standard input into what a player's tap, key, touch or wait would do. README.md lists the
 * commands.
 */
using System;
using System.Globalization;
using StandIn;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Registers the build list before loading index 0, because the load looks the index up there.
    /// The single frame then gives the title scene's scripts, already awoken by the load, their
    /// Start and first Update before any command is read.
    /// </summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.Load(0);
        Engine.Frame();
    }

    public static void Run(string line)
    {
        // Blank lines and lines whose first word starts with # are skipped without output.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        try
        {
            switch (words[0])
            {
                // The last word is the message and every word between is the path, joined with
                // single spaces, so a path may hold spaces: "click Canvas/Retry Button OnClick"
                // sends OnClick to "Canvas/Retry Button".
                case "click" when words.Length >= 3:
                    At(string.Join(" ", words[1..^1]))?.SendMessage(words[^1]);
                    break;
                // A key name that is not a KeyCode, or a state other than down or up, falls
                // through to the unknown-command error.
                case "key" when words.Length == 3 && Enum.TryParse(words[1], out KeyCode key) && (words[2] == "down" || words[2] == "up"):
                    Engine.SetKey(key, words[2] == "down");
                    break;
                // With only three words the phase is enter.
                case "touch" when words.Length == 3 || words.Length == 4:
                    Touch(words[1], words[2], words.Length == 4 ? words[3] : "enter");
                    break;
                // Parsed with the invariant culture, so "0.5" means half a second whatever the
                // machine's locale.
                case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                    Engine.Run(seconds);
                    break;
                case "show" when words.Length >= 2:
                    Show(string.Join(" ", words[1..]));
                    break;
                default:
                    Engine.Out.WriteLine($"error unknown command: {line.Trim()}");
                    break;
            }
        }
        catch (Exception e)
        {
            // Anything a command throws, including an exception from a script method it reached,
            // is printed as an error and reading goes on with the next line.
            Engine.Out.WriteLine($"error {e.GetType().Name}: {e.Message}");
        }
    }

    static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>
    /// A name with no slash is first looked up as "/" + name, Unity's Find form for a root object,
    /// so a root object wins over a deeper one of the same name. Only when that finds nothing, or
    /// the path has a slash, is the path searched as given.
    /// </summary>
    static GameObject At(string path)
    {
        GameObject found = (path.Contains('/') ? null : GameObject.Find("/" + path)) ?? GameObject.Find(path);
        if (found == null) Engine.Out.WriteLine($"error no object at {path}");
        return found;
    }

    static void Touch(string path, string otherPath, string phase)
    {
        string callback = phase == "enter" ? "OnTriggerEnter" : phase == "stay" ? "OnTriggerStay" : phase == "exit" ? "OnTriggerExit" : null;
        if (callback == null)
        {
            Engine.Out.WriteLine($"error touch takes enter, stay or exit, not {phase}");
            return;
        }
        GameObject target = At(path), other = At(otherPath);
        if (target == null || other == null) return;
        // The Collider is taken from the other object, because the callback receives it; the
        // target needs none.
        Collider collider = other.GetComponent<Collider>();
        if (collider == null) Engine.Out.WriteLine($"error no Collider on {otherPath}");
        else Engine.Trigger(target, callback, collider);
    }

    static void Show(string path)
    {
        GameObject go = At(path);
        if (go == null) return;
        Engine.Out.WriteLine($"at {path} {go.transform.position} rot {go.transform.eulerAngles} active {go.activeSelf}");
        // The velocity line is printed only for objects that have a Rigidbody.
        Rigidbody body = go.GetComponent<Rigidbody>();
        if (body != null) Engine.Out.WriteLine($"velocity {body.velocity}");
    }
}
