// Stand-in for Unity UI (UnityEngine.UI): components keep what is set; nothing is laid out or drawn. Button.onClick.Invoke() presses a button.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Each control only stores its properties. Slider and Scrollbar keep their clamping, and Text
    /// and InputField turn null text into an empty string.
    /// </summary>
    public abstract class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        /// <summary>
        /// material stays null when unset, whereas Unity's Graphic.material returns the default UI
        /// material in that case.
        /// </summary>
        public Material material { get; set; }
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        string value = "";
        public string text { get { return value; } set { this.value = value ?? ""; } }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
        // The Image on this object; one is added if there is none, as a default Unity control has one.
        public Image image
        {
            // Unity's Selectable.image returns targetGraphic cast to Image, which may be null, and
            // never adds a component.
            get { Image own = GetComponent<Image>(); return own != null ? own : gameObject.AddComponent<Image>(); }
        }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class InputField : Selectable
    {
        string value = "";
        public string text { get { return value; } set { this.value = value ?? ""; } }
    }

    // value stays within [minValue, maxValue].
    [RequireComponent(typeof(RectTransform))]
    public class Slider : Selectable
    {
        float min, max = 1f, current;
        public float minValue { get { return min; } set { min = value; current = Clamp(current); } }
        public float maxValue { get { return max; } set { max = value; current = Clamp(current); } }
        public float value { get { return current; } set { current = Clamp(value); } }
        float Clamp(float v) { return Mathf.Clamp(v, min, max); }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Scrollbar : Selectable
    {
        float sizeValue = 0.2f;
        public float size { get { return sizeValue; } set { sizeValue = Mathf.Clamp01(value); } }
    }

    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour { }

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
    }

    public class HorizontalLayoutGroup : LayoutGroup { }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
        public Vector2 spacing { get; set; }
    }

    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UIBehaviour { }

    [RequireComponent(typeof(RectTransform))]
    public class AspectRatioFitter : UIBehaviour
    {
        public enum AspectMode { None, WidthControlsHeight, HeightControlsWidth, FitInParent, EnvelopeParent }

        public AspectMode aspectMode { get; set; }
        public float aspectRatio { get; set; } = 1f;
    }
}
