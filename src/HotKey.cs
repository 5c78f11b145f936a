/*
 * Rebinds keys through IMGUI buttons and flips a boolean when its bound key is pressed. Both
 * nested classes capture a new key the same way: a click arms capture, and the next key or mouse
 * event picks the key. Binding and drawing happen in hotKey during GUI passes, while
 * HotKeyToggle.UpdateCheck polls input. KeyCodeList is static and shared, and it must be assigned
 * before any capture runs.
 */
using UnityEngine;

namespace SYRIVO
{
    public class HotKey
    {
        /// <summary>
        /// Candidate keys scanned during capture by both nested classes.
        /// </summary>
        public static KeyCode[] KeyCodeList;
        
        public class HotKeyButton
        {

            public KeyCode _keyCode;

            /// <summary>
            /// True from the button click until the next key or mouse event. While it is set, the
            /// button shows "...".
            /// </summary>
            private bool _setKey;

            public HotKeyButton(KeyCode keyCode)
            {
                _keyCode = keyCode;
            }

            public void hotKey(string buttonText)
            {
                if (GUILayout.Button(_setKey ? "..." : string.Concat(buttonText, _keyCode.ToString()))) _setKey = true;
                if (_setKey)
                {
                    // Starts from the event's keyCode, which is None for a mouse click. It then
                    // lets any key in KeyCodeList reported by Input.GetKeyDown override it, and
                    // the last match in array order wins.
                    if (Event.current.type == EventType.KeyDown || Event.current.type == EventType.MouseDown)
                    {
                        _keyCode = Event.current.keyCode;
                        for (int i = 0; i < KeyCodeList.Length; i++)
                        {

                            if(Input.GetKeyDown(KeyCodeList[i]))
                            {
                                _keyCode = KeyCodeList[i];
                            }
                        }
                        // Capture ends after one event even if no key matched, so None can end up
                        // bound.
                        _setKey = false;
                    }
                }

            }
        }

        public class HotKeyToggle
        {
            public bool _value;
            public KeyCode _keyCode;

            private bool _setKey;

            /// <summary>
            /// Set by hotKey, so it stays empty and UpdateCheck shows no notification until the
            /// toggle has been drawn once.
            /// </summary>
            private string _displayName;

            public HotKeyToggle(bool value, KeyCode keyCode)
            {
                _value = value;
                _keyCode = keyCode;
                _displayName = string.Empty;
            }

            /// <summary>
            /// GetKeyDown is true only on the frame of the press, so one press flips the value
            /// once. The message is the display name followed by ON or OFF.
            /// </summary>
            public void UpdateCheck()
            {
                if(Input.GetKeyDown(_keyCode))
                {
                    _value = !_value;
                    if (!string.IsNullOrEmpty(_displayName)) 
                    {
                        NotificationSystem.Instance.Show($"{_displayName}{(_value ? "ON": "OFF")}", _value ? NotificationType.Green : NotificationType.Red, 3);
                    }
                    
                }
            }

            /// <summary>
            /// Draws the bind button and the labeled toggle on one horizontal row.
            /// </summary>
            public void hotKey(GUIContent toggleText)
            {
                _displayName = toggleText.text;

                GUILayout.BeginHorizontal();
                if (GUILayout.Button(_setKey ? "..." : _keyCode.ToString(), GUILayout.Width(80f))) _setKey = true;
                if (_setKey)
                {
                    if (Event.current.type == EventType.KeyDown || Event.current.type == EventType.MouseDown)
                    {
                        _keyCode = Event.current.keyCode;
                        for (int i = 0; i < KeyCodeList.Length; i++)
                        {
                            if(Input.GetKeyDown(KeyCodeList[i])) 
                            {
                                _keyCode = KeyCodeList[i];
                            }

                        }
                        _setKey = false;
                    }
                }

                // Sizes the toggle to its label plus 20 pixels for the checkbox, so a label 100
                // pixels wide gets a 120-pixel toggle.
                var size = GUI.skin.label.CalcSize(toggleText);

                _value = GUILayout.Toggle(_value, toggleText, GUILayout.Width(size.x + 20));
                GUILayout.EndHorizontal();
            }

            /// <summary>
            /// Wraps plain text in a GUIContent so both overloads share one path.
            /// </summary>
            public void hotKey(string toggleText)
            {
                this.hotKey(new GUIContent(toggleText));
            }
        }
    }
}
