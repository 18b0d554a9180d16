// Stands in for the Unity player: opens the build's scenes, creates their scripts and sends them
// their messages, one frame for each line of standard input ("click X Y", "key Escape", or none).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Opens the start scene named in the arguments, then runs one frame per input line until input
// ends or a script quits, swapping in a new scene's scripts when one is asked for.
var scenes = new Dictionary<string, Type> { ["Main_Menu"] = typeof(MainMenu), ["Load Levels"] = typeof(MenuLevelLock), ["AboutUS"] = typeof(About_Us) };
var scene = "Main_Menu";
var attached = new List<Type>();
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "-screen-width") Screen.width = int.Parse(args[++i]);
    else if (args[i] == "-screen-height") Screen.height = int.Parse(args[++i]);
    else if (i == 0) scene = args[i];
    else attached.Add(typeof(MainMenu).Assembly.GetType(args[i]) ?? throw new ArgumentException("no script " + args[i]));
}

var scripts = Open(scene, attached);
string line;
while ((line = Console.ReadLine()) != null)
{
    var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Anything but exactly "click X Y" leaves no click, so a blank line runs a frame with no
    // input.
    GUI.click = w.Length == 3 && w[0] == "click" && float.TryParse(w[1], out var x) && float.TryParse(w[2], out var y) ? new Vector3(x, y, 0) : null;
    Input.key = w.Length == 2 && w[0] == "key" && Enum.TryParse<KeyCode>(w[1], out var k) ? k : KeyCode.None;
    Application.requestedLevel = null;
    Frame(scripts);
    // Quit is checked first, so it wins over a level asked for in the same frame.
    if (Application.quit) { Console.WriteLine("Quit"); return; }
    var next = Application.requestedLevel;
    if (next == null) continue;
    if (scenes.ContainsKey(next)) scripts = Open(next, []);
    else Console.WriteLine($"Level \"{next}\" is not in this build");
}

List<MonoBehaviour> Open(string name, List<Type> extra)
{
    Console.WriteLine($"Scene \"{name}\"");
    var opened = extra.Prepend(scenes[name]).Select(t => (MonoBehaviour)Activator.CreateInstance(t)).ToList();
    opened.ForEach(s => s.SendMessage("Main"));
    opened.ForEach(s => s.SendMessage("Start"));
    // Cleared so the opening frame does not see the click or key that asked for this scene.
    Input.key = KeyCode.None;
    GUI.click = null;
    Frame(opened);
    return opened;
}

static void Frame(List<MonoBehaviour> scripts) => scripts.ForEach(s => { s.SendMessage("Update"); s.SendMessage("OnGUI"); });
