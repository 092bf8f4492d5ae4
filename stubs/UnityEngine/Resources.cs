// Stand-in for UnityEngine.Resources: data files under Resources folders, host-registered prefabs, else blank art.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        internal static void Reset() { cache.Clear(); }

        static IEnumerable<string> Roots()
        {
            string env = Environment.GetEnvironmentVariable("BELBEREN_RESOURCES");
            if (!string.IsNullOrEmpty(env)) yield return env;
            yield return Path.Combine(AppContext.BaseDirectory, "Resources");
        }

        static TextAsset LoadText(string path)
        {
            if (cache.TryGetValue("text:" + path, out var hit) && !hit.destroyed) return (TextAsset)hit;
            foreach (var root in Roots())
                foreach (var ext in new[] { ".bytes", ".txt" })
                {
                    string file = Path.Combine(root, path.Replace('/', Path.DirectorySeparatorChar) + ext);
                    if (!File.Exists(file)) continue;
                    var asset = new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
                    cache["text:" + path] = asset;
                    return asset;
                }
            return null;
        }

        internal static Object Blank(Type type, string name)
        {
            Object asset;
            if (type == typeof(Sprite)) asset = new Sprite();
            else if (type == typeof(Texture2D) || type == typeof(Texture)) asset = new Texture2D(4, 4);
            else if (type == typeof(Material)) asset = new Material();
            else if (type.IsAbstract || type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
            else asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            var type = systemTypeInstance ?? typeof(Object);
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                var text = LoadText(path);
                if (text != null) return text;
            }
            if (type.IsAssignableFrom(typeof(GameObject)))
            {
                var prefab = Engine.Template(path);
                if (prefab != null) return prefab;
            }
            if (type == typeof(Object) || type == typeof(GameObject) || type == typeof(TextAsset) || !typeof(Object).IsAssignableFrom(type)) return null;
            string key = type.FullName + ":" + path;
            if (cache.TryGetValue(key, out var hit) && !hit.destroyed) return hit;
            // A missing Sprite, texture, material or other constructible asset gives a new blank
            // one named after the file, cached by type and path, where Unity returns null.
            var blank = Blank(type, Path.GetFileName(path));
            if (blank != null) cache[key] = blank;
            return blank;
        }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
    }
}
