// Stand-in for UnityEngine.Input and KeyCode: keys are down only when the host presses them.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only ten members are declared here, with the same numbers Unity gives them; Unity's KeyCode
    /// has many more.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> toPress = new HashSet<KeyCode>(), toRelease = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        internal static void Press(KeyCode key) { toPress.Add(key); toRelease.Remove(key); }
        internal static void Release(KeyCode key) { toRelease.Add(key); toPress.Remove(key); }
        internal static void BeginFrame()
        {
            down.Clear();
            foreach (var k in toPress) if (held.Add(k)) down.Add(k);
            foreach (var k in toRelease) held.Remove(k);
            toPress.Clear(); toRelease.Clear();
        }
        internal static void Reset() { held.Clear(); toPress.Clear(); toRelease.Clear(); down.Clear(); }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
    }
}
