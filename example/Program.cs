// Plays Unity's part for a mod's menu: each frame runs the mod's Update, then its OnGUI, and prints what the pass shows.
using System;
using SYRIVO;
using UnityEngine;

// Runs six scripted frames through the stub's static Event, Time and GUI state; each frame gives a
// clock time, an event, and GUI answers keyed by control number. Control numbers count controls in
// the order they are drawn, so the answers only hold while the draw calls below keep this order.
// The colour and both hotkeys carry over from one frame to the next.
HotKey.KeyCodeList = (KeyCode[])Enum.GetValues(typeof(KeyCode));
var color = new Color32(10, 20, 30, 255);
var fly = new HotKey.HotKeyToggle(false, KeyCode.F);
var menu = new HotKey.HotKeyButton(KeyCode.G);

var frames = new (string what, float time, EventType type, KeyCode key, (int number, object answer)[] answers)[]
{
    ("R typed as 200, G as 300", 0, EventType.Repaint, KeyCode.None, new (int, object)[] { (3, "200"), (4, "300") }),
    ("F pressed, R slider dragged to 127.9", 1, EventType.KeyDown, KeyCode.F, new (int, object)[] { (7, 127.9f) }),
    ("Menu button clicked", 2, EventType.Repaint, KeyCode.None, new (int, object)[] { (14, true) }),
    ("H pressed", 3, EventType.KeyDown, KeyCode.H, new (int, object)[0]),
    ("nothing", 4.5f, EventType.Repaint, KeyCode.None, new (int, object)[0]),
    ("F pressed, Fly checkbox clicked", 5, EventType.KeyDown, KeyCode.F, new (int, object)[] { (13, true) }),
};

foreach (var frame in frames)
{
    // Set before UpdateCheck because the stub's Input.GetKeyDown reads Event.current; this is how
    // the F presses reach Fly.
    Event.current = new Event { type = frame.type, keyCode = frame.key };
    Time.time = frame.time;
    fly.UpdateCheck();

    GUI.Shown.Clear();
    GUI.Answers.Clear();
    foreach (var (number, answer) in frame.answers)
    {
        GUI.Answers.Add(number, answer);
    }
    ColorEdit.DrawColorEdit("Colour", ref color);
    fly.hotKey("Fly");
    // The click at time 2 makes this button wait for a key, and the H press at time 3 becomes its
    // binding.
    menu.hotKey("Menu: ");
    NotificationSystem.Instance.OnGUI();

    Console.WriteLine($"Time {frame.time}: {frame.what}");
    for (int i = 0; i < GUI.Shown.Count; i++)
    {
        Console.WriteLine($"  {i + 1}: {GUI.Shown[i]}");
    }
    Console.WriteLine($"  then: colour {color.r}, {color.g}, {color.b}; Fly {fly._value}; Menu key {menu._keyCode}");
}
