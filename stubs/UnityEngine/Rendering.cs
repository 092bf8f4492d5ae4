// Stand-in for UnityEngine's renderers, Camera, Canvas, Animator and ParticleSystem: they keep what is set; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        static readonly List<string> layerNames = new List<string> { "Default" };
        int layerId;
        Material mat;
        bool ownMat;

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }

        // Layer names get ids in order of first use ("Default" is 0); name and id stay paired.
        public string sortingLayerName
        {
            get { lock (layerNames) return layerId < layerNames.Count ? layerNames[layerId] : ""; }
            set
            {
                lock (layerNames)
                {
                    int i = layerNames.IndexOf(value ?? "");
                    if (i < 0) { layerNames.Add(value ?? ""); i = layerNames.Count - 1; }
                    layerId = i;
                }
            }
        }
        public int sortingLayerID { get { return layerId; } set { layerId = value; } }

        // The first read makes the renderer its own copy of the material set (or of a blank one), as Unity does.
        public Material material
        {
            get
            {
                if (!ownMat) { mat = mat != null ? new Material(mat) { name = mat.name + " (Instance)" } : new Material { name = "Default-Material (Instance)" }; ownMat = true; }
                return mat;
            }
            set { mat = value; ownMat = false; }
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[0];

        public void SetVertexCount(int count) { System.Array.Resize(ref positions, count < 0 ? 0 : count); }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= positions.Length) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
            positions[index] = position;
        }
    }

    public sealed class ParticleSystemRenderer : Renderer { }

    // Play/Stop only switch isPlaying; nothing is emitted.
    [RequireComponent(typeof(ParticleSystemRenderer))]
    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    // Keeps the parameters set; plays nothing.
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetTrigger(string name) { parameters[name] = true; }
    }

    public sealed class Canvas : Behaviour
    {
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    // A perspective camera looking along its local +z; Render draws nothing.
    public sealed class Camera : Behaviour
    {
        float? fixedAspect;

        public float fieldOfView { get; set; } = 60f;
        public int cullingMask { get; set; } = -1;
        public RenderTexture targetTexture { get; set; }

        // Width over height of the target texture, else of the screen, unless set.
        public float aspect
        {
            get
            {
                if (fixedAspect.HasValue) return fixedAspect.Value;
                if (targetTexture != null && targetTexture.height > 0) return (float)targetTexture.width / targetTexture.height;
                return Screen.height > 0 ? (float)Screen.width / Screen.height : 1f;
            }
            set { fixedAspect = value; }
        }

        // The first enabled camera tagged "MainCamera" on an active object, else the first enabled one.
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (Camera c in FindObjectsOfType<Camera>())
                {
                    if (!c.isActiveAndEnabled) continue;
                    if (c.CompareTag("MainCamera")) return c;
                    if (first == null) first = c;
                }
                return first;
            }
        }

        public void Render() { }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 c = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * c.z;
            return new Vector3(0.5f + 0.5f * c.x / (h * aspect), 0.5f + 0.5f * c.y / h, c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * position.z;
            Vector3 c = new Vector3((position.x - 0.5f) * 2f * h * aspect, (position.y - 0.5f) * 2f * h, position.z);
            return transform.position + transform.rotation * c;
        }
    }
}
