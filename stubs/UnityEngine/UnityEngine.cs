// Stands in for Unity's engine (UnityEngine), which can't run here: only the members that SYRIVO, its
// example and its tests call. It draws nothing and lays nothing out; each control drawn adds a line to GUI.Shown.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None, F, G, H, Mouse0, Mouse1, Mouse2 }

    public enum EventType { Repaint, MouseDown, KeyDown }

    public class Event
    {
        public static Event current = new Event();
        public EventType type;
        public KeyCode keyCode;
        public int button;
    }

    public static class Input
    {
        /// <summary>
        /// Unity reads the key state for the whole frame, but this stub looks only at
        /// Event.current: a KeyDown of that key, or a MouseDown whose button, counted on from
        /// Mouse0, matches.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => Event.current.type == EventType.KeyDown ? Event.current.keyCode == key
            : Event.current.type == EventType.MouseDown && key == KeyCode.Mouse0 + Event.current.button;
    }

    public static class Time
    {
        /// <summary>
        /// Writable here so the host can set the clock; in Unity it is read-only.
        /// </summary>
        public static float time;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color red => new Color(1, 0, 0, 1);
        /// <summary>
        /// Drops trailing zeros after up to three decimals, whereas Unity always prints three.
        /// </summary>
        public override string ToString() => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public class Texture2D
    {
        public static readonly Texture2D whiteTexture = new Texture2D();
    }

    public class GUIContent
    {
        public static readonly GUIContent none = new GUIContent("");
        public string text;
        public GUIContent(string text) { this.text = text; }
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        /// <summary>
        /// Gives seven units per character by a fixed 20, whereas Unity measures the text with the
        /// style's font.
        /// </summary>
        public Vector2 CalcSize(GUIContent content) => new Vector2(content.text.Length * 7, 20);
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    public class GUILayoutOption
    {
        internal readonly string text;
        internal GUILayoutOption(string text) { this.text = text; }
    }

    public static class GUI
    {
        public static Color backgroundColor = Color.white;
        public static GUISkin skin = new GUISkin();
        /// <summary>The pass's controls, a line each; the host clears it before the pass.</summary>
        public static readonly List<string> Shown = new List<string>();
        /// <summary>The host's answers by control number from 1: true for a click on a Button or Toggle,
        /// a string for a TextArea, a float for a HorizontalSlider.</summary>
        public static readonly Dictionary<int, object> Answers = new Dictionary<int, object>();

        internal static T Draw<T>(string kind, string text, GUILayoutOption[] options, T given, string tint = "")
        {
            Shown.Add($"{kind} \"{text}\"{string.Concat(options.Select(o => " " + o.text))}{tint}");
            return Answers.TryGetValue(Shown.Count, out var answer) ? (T)answer : given;
        }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) => new GUILayoutOption("Width=" + width);
        public static GUILayoutOption Height(float height) => new GUILayoutOption("Height=" + height);
        public static void Space(float pixels) { }
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
        /// <summary>
        /// The style is ignored here, whereas Unity draws the box with it.
        /// </summary>
        public static void Box(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => Box(content.text, options);
        public static void Box(string text, params GUILayoutOption[] options) => GUI.Draw("Box", text, options, false, " tint " + GUI.backgroundColor);
        public static void Label(string text, params GUILayoutOption[] options) => GUI.Draw("Label", text, options, false);
        public static bool Button(string text, params GUILayoutOption[] options) => GUI.Draw("Button", text, options, false);
        public static bool Toggle(bool value, GUIContent content, params GUILayoutOption[] options)
            => GUI.Draw("Toggle", (value ? "[x] " : "[ ] ") + content.text, options, false) ? !value : value;
        public static string TextArea(string text, int maxLength, params GUILayoutOption[] options) => GUI.Draw("TextArea", text, options, text);
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
            => GUI.Draw("HorizontalSlider", value.ToString(), options, value);
    }
}
