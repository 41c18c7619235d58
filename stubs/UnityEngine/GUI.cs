// Stand-in for Unity's engine (UnityEngine): immediate-mode GUI. There is no renderer here: the
// controls drawn in the last OnGUI pass are kept as lines of text for the host to print. As in
// Unity, a control drawn outside an OnGUI pass throws.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIContent
    {
        public string text;
        public string tooltip;

        public GUIContent(string text, string tooltip)
        {
            this.text = text;
            this.tooltip = tooltip;
        }
    }

    public static class GUI
    {
        // The tooltip of the control under the pointer, empty when there is none.
        public static string tooltip = string.Empty;

        public static readonly List<string> aControls = new List<string>();

        // Set by the engine while it runs an OnGUI pass.
        internal static bool bInOnGUI;

        private static void CheckInOnGUI()
        {
            if (!bInOnGUI)
            {
                throw new System.ArgumentException("GUI controls can only be drawn during an OnGUI pass.");
            }
        }

        // Nothing clicks IMGUI controls here, so a button is never pressed.
        public static bool Button(Rect position, GUIContent content)
        {
            CheckInOnGUI();
            aControls.Add("Button " + position + ": " + content.text);
            if (position.Contains(Input.mousePosition))
            {
                tooltip = content.tooltip;
            }
            return false;
        }

        public static void Label(Rect position, string text)
        {
            CheckInOnGUI();
            aControls.Add("Label " + position + ": " + text);
        }
    }
}
