/*
 * Draws an IMGUI color picker for a Color32: a swatch, three numeric text fields and three
 * sliders, one per red, green and blue channel. DrawColorEdit is called on each GUI pass with the
 * color by reference, and it writes edits straight back into it. The alpha channel is never
 * touched.
 */
using UnityEngine;

namespace SYRIVO
{
    public class ColorEdit
    {
        /// <summary>
        /// White base texture, so the box shows GUI.backgroundColor as its exact color.
        /// </summary>
        private static readonly Texture2D backgroundTexture = Texture2D.whiteTexture;
        private static readonly GUIStyle textureStyle;

        /// <summary>
        /// Builds the shared style once, before either drawing method first uses it.
        /// </summary>
        static ColorEdit()
        {
            textureStyle = new GUIStyle();
            textureStyle.normal = new GUIStyleState() { background = backgroundTexture };
        }

        /// <summary>
        /// Saves and restores GUI.backgroundColor so the tint reaches only this box and not the
        /// controls drawn after it.
        /// </summary>
        public static void DrawRect(Color color, float width, float height)
        {
            var previousColor = GUI.backgroundColor;
            GUI.backgroundColor = color;
            GUILayout.Box(GUIContent.none, textureStyle, GUILayout.Width(width), GUILayout.Height(height));
            GUI.backgroundColor = previousColor;
        }

        public static void DrawColorEdit(string text, ref Color32 color)
        {
            GUILayout.Box(text, GUILayout.Width(355));

            DrawRect(color, 30, 30);
            // A negative space pulls the next row up beside the 30-pixel swatch. The 45-pixel
            // indent then keeps the text fields clear of it.
            GUILayout.Space(-35);

            GUILayout.BeginHorizontal(); GUILayout.Space(45);
            // Each field takes at most 3 characters. ParseByte keeps the old value for input that
            // is not a byte, such as "300". The slider below writes the same channel afterwards,
            // so both controls stay in step.
            color.r = ParseByte(GUILayout.TextArea(color.r.ToString(), 3, GUILayout.Width(85), GUILayout.Height(30)), color.r); GUILayout.Space(10);
            color.g = ParseByte(GUILayout.TextArea(color.g.ToString(), 3, GUILayout.Width(85), GUILayout.Height(30)), color.g); GUILayout.Space(10);
            color.b = ParseByte(GUILayout.TextArea(color.b.ToString(), 3, GUILayout.Width(85), GUILayout.Height(30)), color.b);
            GUILayout.EndHorizontal();

            GUILayout.Label("R", GUILayout.Width(20), GUILayout.Height(20)); GUILayout.Space(-20);
            // The slider returns a float from 0 to 255, and the cast truncates it, so 127.9
            // becomes 127.
            GUILayout.BeginHorizontal(); GUILayout.Space(30); color.r = (byte)GUILayout.HorizontalSlider(color.r, 0, 255, GUILayout.Width(325), GUILayout.Height(20)); GUILayout.EndHorizontal();

            GUILayout.Label("G", GUILayout.Width(20), GUILayout.Height(20)); GUILayout.Space(-20);
            GUILayout.BeginHorizontal(); GUILayout.Space(30); color.g = (byte)GUILayout.HorizontalSlider(color.g, 0, 255, GUILayout.Width(325), GUILayout.Height(20)); GUILayout.EndHorizontal();

            GUILayout.Label("B", GUILayout.Width(20), GUILayout.Height(20)); GUILayout.Space(-20);
            GUILayout.BeginHorizontal(); GUILayout.Space(30); color.b = (byte)GUILayout.HorizontalSlider(color.b, 0, 255, GUILayout.Width(325), GUILayout.Height(20)); GUILayout.EndHorizontal();
        }

        /// <summary>
        /// Empty or non-numeric text fails TryParse and returns the fallback, so clearing a field
        /// leaves the channel unchanged.
        /// </summary>
        private static byte ParseByte(string text, byte fallback)
        {
            byte value;
            return byte.TryParse(text, out value) ? value : fallback;
        }
    }
}
