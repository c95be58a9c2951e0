// The host's part: builds the scene, runs the engine stand-in's frames and turns each typed line
// into the engine's events (button clicks, mouse clicks, triggers, moves).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Builds the scene once, then runs each input line until input ends or Application.Quit sets
    /// Engine.Quitting. That can happen through the quit command or through a script, even in the
    /// middle of a wait. Each result is printed on its own line.
    /// </summary>
    public static void Main()
    {
        Scene.Build();
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
            Console.WriteLine(Run(line));
    }

    /// <summary>The active scene object of that name, else an inactive one.</summary>
    static GameObject Named(string name) => GameObject.Find(name) ?? Engine.Scene.FirstOrDefault(o => o.name == name);

    /// <summary>
    /// Gives null only when no active object has that name. A hidden HUD or clock therefore shows
    /// as an empty value in the show command. A found object must carry a Text component.
    /// </summary>
    static string Text(string objectName) => GameObject.Find(objectName)?.GetComponent<Text>().text;

    /// <summary>
    /// Parses with the invariant culture, so "1.5" reads the same whatever the machine's locale. A
    /// malformed word throws FormatException, which Run turns into "cannot read".
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>Runs one command and tells what it did.</summary>
    public static string Run(string line)
    {
        // Removing empty entries keeps doubled spaces from making empty words. A blank line gives
        // zero words and an empty answer.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return "";
        try
        {
            switch (words[0])
            {
                case "wait":
                    // Turns seconds into a count of frames. With deltaTime 0.02, "wait 1" runs 50
                    // frames. "wait 0.01" gives Math.Round(0.5), which rounds to even and so runs
                    // no frames.
                    for (int n = (int)Math.Round(Number(words[1]) / Time.deltaTime); n > 0 && !Engine.Quitting; n--)
                        Engine.Frame();
                    return FormattableString.Invariant($"time {Time.time:0.00}");
                case "click":
                    return Click(words[1]);
                case "mouse":
                    var clicked = GameObject.Find(words[1]);
                    // Reaches only the scripts on that one active object. An object with no such
                    // method accepts the message silently.
                    clicked?.SendMessage("OnMouseUpAsButton");
                    return clicked == null ? "no such object: " + words[1] : "clicked " + words[1];
                case "enter":
                case "exit":
                    // Without a third word, the mover is FPSController, the player object that
                    // Scene.Build creates.
                    return Trigger(words[0], words[1], words.Length > 2 ? words[2] : "FPSController");
                case "move":
                    var moved = Named(words[1]);
                    if (moved == null)
                        return "no such object: " + words[1];
                    // Named also finds inactive objects, so move can place an object that is still
                    // hidden.
                    moved.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                    return words[1] + " at " + moved.transform.position;
                case "show":
                    // One frame runs first so that Labels holds what OnGUI drew just now. Clearing
                    // Played afterwards means each show lists only the sounds heard since the
                    // previous show.
                    Engine.Frame();
                    var shown = $"HUD: {Text("HUD")}\nclock: {Text("Laiks")}\nlabels: {string.Join(" | ", Engine.Labels)}\n" +
                        $"sounds: {string.Join(", ", Engine.Played)}\nscreen: {Screen.width}x{Screen.height}, quality {QualitySettings.currentLevel}";
                    Engine.Played.Clear();
                    return shown;
                case "find":
                    return Find(words[1]);
                case "objects":
                    return string.Join(", ", Engine.Scene.Where(o => o.activeSelf).Select(o => o.name));
                case "quit":
                    Application.Quit();
                    return "quit";
                default:
                    return "unknown command: " + words[0];
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            // A missing word raises IndexOutOfRangeException through words[1], and a bad number
            // raises FormatException. Any other exception leaves Run and reaches Main, which does
            // not catch it.
            return "cannot read: " + line;
        }
    }

    /// <summary>A UI button: the public method of the scene's script of that type, unless its button is hidden.</summary>
    static string Click(string button)
    {
        // The button is written "Type.Method", for example "Pirksanas.LVL3". A word without a dot
        // leaves parts with one entry and so no method.
        var parts = button.Split('.');
        // Looks the type up by its bare, case-sensitive name in the assembly that holds laiks,
        // where the game's scripts live.
        var type = typeof(laiks).Assembly.GetType(parts[0]);
        // Takes the first script of that type on any scene object, active or not. Prefabs are
        // skipped because they are not in the scene.
        var script = type == null ? null : Engine.Scene.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        // Only a public, parameterless instance method qualifies. That matches what a UI button
        // can call.
        var method = parts.Length < 2 ? null : type?.GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
        if (script == null || method == null)
            return "no such button: " + button;
        // Only handlers registered through Scene.Button are refused when the button or any panel
        // around it is inactive. Unregistered methods can be clicked at any time.
        if (Scene.Buttons.TryGetValue(button, out var shownWith) && shownWith.Any(o => !o.activeSelf))
            return "hidden button: " + button;
        method.Invoke(script, null);
        return "clicked " + button;
    }

    /// <summary>By enters or leaves the trigger of Name; a trigger needs both colliders on.</summary>
    static string Trigger(string command, string name, string by)
    {
        // GameObject.Find sees only active objects, so both the trigger and the mover must be
        // shown.
        var target = GameObject.Find(name);
        var other = GameObject.Find(by);
        if (target == null || other == null)
            return "no such object: " + (target == null ? name : by);
        // A missing collider counts as switched off.
        if (target.GetComponent<Collider>()?.enabled != true || other.GetComponent<Collider>()?.enabled != true)
            return $"no trigger: {name} and {by} need their colliders on";
        // The mover's collider is passed as the message argument, as a trigger callback receives
        // the other collider.
        target.SendMessage(command == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>());
        return $"{by} {(command == "enter" ? "entered" : "left")} {name}";
    }

    static string Find(string name)
    {
        var o = Named(name);
        if (o == null)
            return "no such object: " + name;
        // Named can return an inactive object, so Find can report hidden objects as well.
        var found = $"{o.name}: {(o.activeSelf ? "active" : "inactive")}, position {o.transform.position}, rotation {o.transform.eulerAngles}";
        if (o.GetComponent<Light>() is Light light)
            found += ", light " + (light.enabled ? "on" : "off");
        if (o.GetComponent<Collider>() is Collider collider)
            found += ", collider " + (collider.enabled ? "on" : "off");
        if (o.GetComponent<Renderer>() is Renderer renderer)
            found += FormattableString.Invariant($", alpha {renderer.material.color.a:0.0}, texture {renderer.material.mainTexture?.name ?? "none"}");
        return found;
    }
}
