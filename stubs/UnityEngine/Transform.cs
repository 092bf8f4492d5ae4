// Stand-in for UnityEngine.Transform and RectTransform: a plain position/rotation/scale hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentTr;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos = Vector3.zero;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;

        internal Transform() { }

        internal void CopyLocal(Transform from)
        {
            localPos = from.localPos; localRot = from.localRot; localScl = from.localScl;
        }

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = Valid(value); } }

        // A zero quaternion (a default-initialised one) is no rotation: it is taken as identity.
        static Quaternion Valid(Quaternion q) { return q.x == 0f && q.y == 0f && q.z == 0f && q.w == 0f ? Quaternion.identity : q; }
        public Vector3 localScale { get { return localScl; } set { localScl = value; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return parentTr == null ? localPos : parentTr.TransformPoint(localPos); }
            set { localPos = parentTr == null ? value : parentTr.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentTr == null ? localRot : parentTr.rotation * localRot; }
            set { value = Valid(value); localRot = parentTr == null ? value : Quaternion.Inverse(parentTr.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return parentTr == null ? localScl : Vector3.Scale(parentTr.lossyScale, localScl); } }

        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        static Vector3 Div(Vector3 v, Vector3 s)
        {
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 q = localPos + localRot * Vector3.Scale(localScl, p);
            return parentTr == null ? q : parentTr.TransformPoint(q);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 q = parentTr == null ? p : parentTr.InverseTransformPoint(p);
            return Div(Quaternion.Inverse(localRot) * (q - localPos), localScl);
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public void Rotate(float xAngle, float yAngle, float zAngle) { localRot = localRot * Quaternion.Euler(xAngle, yAngle, zAngle); }
        public void LookAt(Transform target) { if (target != null) LookAt(target.position, Vector3.up); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, worldUp);
        }

        public Transform parent { get { return parentTr; } set { SetParent(value, true); } }
        public void SetParent(Transform parent) { SetParent(parent, true); }
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == this) { Debug.LogError("Cannot make a Transform its own parent"); return; }
            for (var p = parent; p != null; p = p.parentTr)
                if (p == this) { Debug.LogError("Cannot make a Transform a child of its own descendant"); return; }
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            bool wasActive = go.activeInHierarchy;
            if (parentTr != null) parentTr.children.Remove(this);
            parentTr = parent;
            if (parent != null) parent.children.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                localScl = parent == null ? ws : Div(ws, parent.lossyScale);
            }
            Engine.HierarchyChanged(go, wasActive);
        }

        public Transform root { get { var t = this; while (t.parentTr != null) t = t.parentTr; return t; } }
        public int childCount { get { return LiveChildren().Count; } }
        internal List<Transform> LiveChildren()
        {
            var l = new List<Transform>(); foreach (var c in children) if (!c.destroyed) l.Add(c); return l;
        }
        public Transform GetChild(int index)
        {
            var l = LiveChildren();
            if (index < 0 || index >= l.Count) throw new UnityException("Transform child out of bounds");
            return l[index];
        }
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (var part in name.Split('/'))
            {
                Transform next = null;
                foreach (var c in t.LiveChildren()) if (c.go.GetName() == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string name) { return Find(name); }
        public IEnumerator GetEnumerator() { return LiveChildren().GetEnumerator(); }
    }

    public sealed class RectTransform : Transform
    {
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }

        Vector2 anchoredPos = Vector2.zero;
        /// <summary>
        /// Changing the anchors here leaves localPosition where it is; in Unity the anchored
        /// position and size stay fixed, so the object moves with the new anchors.
        /// </summary>
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        internal void CopyRect(RectTransform from)
        {
            anchoredPos = from.anchoredPos; anchorMin = from.anchorMin; anchorMax = from.anchorMax; pivot = from.pivot; sizeDelta = from.sizeDelta;
        }

        // Moving the anchored position moves the local position by the same amount, as in Unity.
        public Vector2 anchoredPosition
        {
            // Only the anchoredPosition setter keeps this field and localPosition in step: setting
            // localPosition or position directly leaves it unchanged, whereas in Unity
            // anchoredPosition follows them.
            get { return anchoredPos; }
            set
            {
                Vector2 d = value - anchoredPos; anchoredPos = value;
                localPosition = localPosition + new Vector3(d.x, d.y, 0);
            }
        }
        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
            set
            {
                Vector2 o = value - offsetMin;
                sizeDelta -= o;
                anchoredPosition += Vector2.Scale(o, Vector2.one - pivot);
            }
        }
        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
            set
            {
                Vector2 o = value - offsetMax;
                sizeDelta += o;
                anchoredPosition += Vector2.Scale(o, pivot);
            }
        }

        Vector2 ParentSize()
        {
            if (parentTr is RectTransform p) return p.rect.size;
            return new Vector2(Screen.width, Screen.height);
        }
        public Rect rect
        {
            get
            {
                Vector2 size = sizeDelta + Vector2.Scale(anchorMax - anchorMin, ParentSize());
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }

        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
        {
            int axis = edge == Edge.Top || edge == Edge.Bottom ? 1 : 0;
            bool end = edge == Edge.Top || edge == Edge.Right;
            float anchor = end ? 1f : 0f;
            var min = anchorMin; min[axis] = anchor; anchorMin = min;
            var max = anchorMax; max[axis] = anchor; anchorMax = max;
            var sd = sizeDelta; sd[axis] = size; sizeDelta = sd;
            var ap = anchoredPosition;
            ap[axis] = end ? -inset - size * (1f - pivot[axis]) : inset + size * pivot[axis];
            anchoredPosition = ap;
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
