// Stand-in for UnityEngine.GameObject: components, activity, tags, lookup and messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform tr;
        internal bool active = true;
        internal bool template;      // part of a prefab template: out of the scene, never updated
        internal bool keepOnLoad;
        string tagValue = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            SetName(name);
            tr = new Transform();
            Engine.Register(this);
            Engine.Attach(this, tr);
            if (components != null) foreach (var t in components) AddComponent(t);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return tr; } }
        /// <summary>
        /// Any int is stored here, while Unity accepts only layers 0 to 31 and reports an error for
        /// other values.
        /// </summary>
        public int layer { get; set; }
        public string tag
        {
            get { return tagValue; }
            // Any string is stored here, and null or empty becomes Untagged, while Unity accepts
            // only tags defined in the project and throws for others.
            set { tagValue = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        }
        public bool CompareTag(string tag) { return tagValue == tag; }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed) return false;
                for (var t = tr; t != null; t = t.parentTr) if (!t.go.active) return false;
                return true;
            }
        }
        public void SetActive(bool value) { Engine.SetActive(this, value); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType) { return Engine.AddComponent(this, componentType); }

        internal IEnumerable<Component> Live()
        {
            foreach (var c in components.ToArray()) if (!c.destroyed) yield return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in Live()) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>()
        {
            foreach (var c in Live()) if (c is T t) return t;
            return default(T);
        }
        public Component GetComponent(string type)
        {
            foreach (var c in Live()) for (var t = c.GetType(); t != null; t = t.BaseType) if (t.Name == type) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            var list = new List<T>(); foreach (var c in Live()) if (c is T t) list.Add(t); return list.ToArray();
        }

        // Depth-first over this object and its children; inactive subtrees skipped unless includeInactive.
        internal IEnumerable<GameObject> Hierarchy(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (var child in tr.children.ToArray())
                if (!child.destroyed)
                    foreach (var g in child.go.Hierarchy(includeInactive)) yield return g;
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            foreach (var g in Hierarchy(includeInactive)) { var c = g.GetComponent<T>(); if (c != null) return c; }
            return default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            foreach (var g in Hierarchy(includeInactive)) list.AddRange(g.GetComponents<T>());
            return list.ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (var t = tr; t != null; t = t.parentTr)
                if (t.go.activeInHierarchy) { var c = t.go.GetComponent<T>(); if (c != null) return c; }
            return default(T);
        }

        public void SendMessage(string methodName) { Send(methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { Send(methodName, value, true, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { Send(methodName, value, true, options); }
        void Send(string methodName, object value, bool hasArg, SendMessageOptions options)
        {
            if (!Engine.SendMessage(this, methodName, value, hasArg) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name) { return Engine.FindGameObject(name); }
        /// <summary>
        /// An undefined tag just finds nothing in this stub, giving null here and an empty array
        /// below, while Unity throws for a tag not defined in the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (var g in Engine.SceneObjects()) if (g.activeInHierarchy && g.CompareTag(tag)) return g;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var list = new List<GameObject>();
            foreach (var g in Engine.SceneObjects()) if (g.activeInHierarchy && g.CompareTag(tag)) list.Add(g);
            return list.ToArray();
        }
    }
}
