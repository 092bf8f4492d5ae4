// Stand-in for UnityEngine.PlayerPrefs: kept in playerprefs.txt in Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static readonly object gate = new object();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        // One entry a line: kind (s/i/f), tab, key, tab, value, with \ \t \n escaped.
        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var parts = line.Split('\t');
                        if (parts.Length == 3) values[Unescape(parts[1])] = parts[0] + Unescape(parts[2]);
                    }
                return values;
            }
        }

        internal static void Reload() { lock (gate) values = null; }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        static void Write()
        {
            var sb = new StringBuilder();
            foreach (var kv in Values) sb.Append(kv.Value[0]).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value.Substring(1))).Append('\n');
            File.WriteAllText(FilePath, sb.ToString());
        }

        /// <summary>
        /// Every set rewrites the whole file at once, whereas Unity keeps changes in memory until
        /// Save or a normal quit.
        /// </summary>
        static void Set(string key, char kind, string value) { lock (gate) { Values[key] = kind + value; Write(); } }
        static bool TryGet(string key, char kind, out string value)
        {
            lock (gate)
            {
                value = null;
                if (key == null || !Values.TryGetValue(key, out var v) || v[0] != kind) return false;
                value = v.Substring(1); return true;
            }
        }

        public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }
        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return TryGet(key, 's', out var v) ? v : defaultValue; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return TryGet(key, 'i', out var v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return TryGet(key, 'f', out var v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }
        public static bool HasKey(string key) { lock (gate) return key != null && Values.ContainsKey(key); }
        /// <summary>
        /// Deleting a key likewise rewrites the file at once, unlike Unity, which writes only on
        /// Save or quit.
        /// </summary>
        public static void DeleteKey(string key) { lock (gate) { if (key != null && Values.Remove(key)) Write(); } }
        public static void Save() { lock (gate) Write(); }
    }
}
