// Stand-in for the Unity engine (not Unity): the immediate-mode GUI that OnGUI calls. Nothing is
// drawn; GUI.labels (a host member) holds the texts that Label drew in the latest frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static Color color
        {
            get { return Engine.world.guiColor; }
            set { Engine.world.guiColor = value; }
        }

        public static List<string> labels
        {
            get { return Engine.world.labels; }
        }

        /// <summary>
        /// True in the frame that Mouse0 went down with the mouse inside position; GUI y runs down
        /// from the top of the screen.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            Vector3 mouse = Input.mousePosition;
            return Input.GetKeyDown(KeyCode.Mouse0) && position.Contains(mouse.x, Screen.height - mouse.y);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            labels.Add(text);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }

    public class GUIStyle
    {
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; }
    }

    public enum TextAnchor
    {
        UpperLeft
    }
}
