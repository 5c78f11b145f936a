/*
 * xUnit tests for the colour editor, both hotkey kinds and the notices; each test drives the
 * stub's Event, Time and GUI statics by hand and checks the lines that GUI.Shown records. xUnit
 * builds a new instance per test, so the constructor resets the shared statics before each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYRIVO;
using UnityEngine;
using Xunit;

namespace SYRIVO.Tests
{
    /// <summary>
    /// One class, since the stand-in's state is static. Each test plays the host as the example does.
    /// </summary>
    public class ControlTests
    {
        public ControlTests()
        {
            // A short list, so a Mouse2 press can stand for a key that is not listed.
            HotKey.KeyCodeList = new[] { KeyCode.G, KeyCode.Mouse0, KeyCode.Mouse1 };
            Event.current = new Event();
            GUI.backgroundColor = Color.white;
        }

        /// <summary>
        /// Answers go to controls by their 1-based position in the pass. The list returned is
        /// GUI.Shown itself, so the next Pass empties it.
        /// </summary>
        private static List<string> Pass(Action draw, params (int number, object answer)[] answers)
        {
            GUI.Shown.Clear();
            GUI.Answers.Clear();
            foreach (var (number, answer) in answers)
            {
                GUI.Answers.Add(number, answer);
            }
            draw();
            return GUI.Shown;
        }

        private static void Press(EventType type, KeyCode keyCode = KeyCode.None, int button = 0)
        {
            Event.current = new Event { type = type, keyCode = keyCode, button = button };
        }

        [Fact]
        public void DrawRectTintsTheBoxAndGivesTheColourBack()
        {
            var shown = Pass(() => ColorEdit.DrawRect(new Color(0.2f, 0.4f, 0.6f, 1), 30, 40));

            Assert.Equal("Box \"\" Width=30 Height=40 tint RGBA(0.2, 0.4, 0.6, 1)", shown.Single());
            Assert.Equal(Color.white, GUI.backgroundColor);
        }

        [Fact]
        public void DrawColorEditTakesValidTextAndSliders()
        {
            var color = new Color32(10, 20, 30, 255);

            // Answers 3 to 5 are the R, G and B text areas. 200 is taken, while 300 and the empty
            // text leave G and B unchanged. Control 7, the R slider, is drawn later in the same
            // pass and already shows 200.
            var shown = Pass(() => ColorEdit.DrawColorEdit("Tint", ref color), (3, "200"), (4, "300"), (5, ""));
            Assert.Equal((200, 20, 30), (color.r, color.g, color.b));
            Assert.StartsWith("HorizontalSlider \"200\"", shown[6]);

            // Non-numeric G text is ignored, and a slider value of 127.9 becomes 127, not 128.
            Pass(() => ColorEdit.DrawColorEdit("Tint", ref color), (4, "abc"), (7, 127.9f));
            Assert.Equal((127, 20, 30), (color.r, color.g, color.b));
        }

        [Fact]
        public void HotKeyButtonBindsTheNextPress()
        {
            var button = new HotKey.HotKeyButton(KeyCode.F);
            // A click shows the prefix joined to the key; the next pass shows "..." while the
            // button waits for a key.
            Assert.Equal("Button \"Menu: F\"", Pass(() => button.hotKey("Menu: "), (1, true)).Single());
            Assert.Equal("Button \"...\"", Pass(() => button.hotKey("Menu: ")).Single());

            // A listed key binds on the next pass, with no click needed.
            Press(EventType.KeyDown, KeyCode.G);
            Pass(() => button.hotKey("Menu: "));
            Assert.Equal(KeyCode.G, button._keyCode);

            Press(EventType.MouseDown, button: 1);
            // The click and the right-button press come in one pass, and Mouse1 is expected to be
            // bound by its end.
            Pass(() => button.hotKey("Menu: "), (1, true));
            Assert.Equal(KeyCode.Mouse1, button._keyCode);

            // Mouse2 is not listed: the press still ends capture.
            Press(EventType.MouseDown, button: 2);
            Pass(() => button.hotKey("Menu: "), (1, true));
            Assert.Equal("Button \"Menu: None\"", Pass(() => button.hotKey("Menu: ")).Single());
        }

        [Fact]
        public void HotKeyToggleFlipsOnItsCheckboxAndRebinds()
        {
            var toggle = new HotKey.HotKeyToggle(false, KeyCode.F);

            // Control 1 is the key button and control 2 the 41-wide checkbox; clicking both turns
            // the value on and leaves the button waiting.
            var shown = Pass(() => toggle.hotKey("Fly"), (1, true), (2, true));
            Assert.Equal("Toggle \"[ ] Fly\" Width=41", shown[1]);
            Assert.True(toggle._value);

            // The waiting toggle takes G on this pass, and the next pass shows it on the 80-wide
            // button.
            Press(EventType.KeyDown, KeyCode.G);
            Pass(() => toggle.hotKey("Fly"));
            Assert.Equal("Button \"G\" Width=80", Pass(() => toggle.hotKey("Fly"))[0]);
        }

        [Fact]
        public void UpdateCheckFlipsOnItsKeyAndShowsANotice()
        {
            var toggle = new HotKey.HotKeyToggle(false, KeyCode.F);
            // This first flip comes before hotKey has drawn the toggle, and the test expects no
            // notice from it.
            Time.time = 100;
            Press(EventType.KeyDown, KeyCode.F);
            toggle.UpdateCheck();
            Assert.True(toggle._value);
            Assert.Empty(Pass(NotificationSystem.Instance.OnGUI));

            // After a draw pass, flips at times 100 and 101 add OFF then ON, drawn oldest first in
            // red and then green.
            Pass(() => toggle.hotKey("Fly"));
            toggle.UpdateCheck();
            Time.time = 101;
            toggle.UpdateCheck();
            Assert.Equal(new[] { "Box \"FlyOFF\" tint RGBA(1, 0, 0, 1)", "Box \"FlyON\" tint RGBA(0, 1, 0, 1)" }, Pass(NotificationSystem.Instance.OnGUI));
            Assert.Equal(Color.white, GUI.backgroundColor);

            Time.time = 103;
            Assert.Equal("Box \"FlyON\" tint RGBA(0, 1, 0, 1)", Pass(NotificationSystem.Instance.OnGUI).Single());
            Time.time = 104;
            Assert.Empty(Pass(NotificationSystem.Instance.OnGUI));
        }
    }
}
