// Stand-in for UnityEngine's immediate-mode GUI: records what OnGUI draws; buttons press only when the host says.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        static readonly List<string> drawing = new List<string>();
        static readonly HashSet<string> pressNext = new HashSet<string>(), pressing = new HashSet<string>();

        /// <summary>What the last frame's OnGUI drew: "Box: text", "Label: text", "Button: text".</summary>
        public static IReadOnlyList<string> Drawn { get; private set; } = new List<string>();

        internal static void Press(string text) { pressNext.Add(text); }
        internal static void BeginFrame()
        {
            drawing.Clear(); pressing.Clear();
            foreach (var t in pressNext) pressing.Add(t);
            pressNext.Clear();
        }
        internal static void EndFrame() { Drawn = drawing.ToArray(); pressing.Clear(); }
        internal static void Reset() { drawing.Clear(); pressNext.Clear(); pressing.Clear(); Drawn = new List<string>(); }

        public static void Box(Rect position, string text) { drawing.Add("Box: " + text); }
        public static void Label(Rect position, string text) { drawing.Add("Label: " + text); }
        public static bool Button(Rect position, string text)
        {
            drawing.Add("Button: " + text);
            return pressing.Remove(text);
        }
    }
}
