// Stand-in for UnityEngine's asset types: Sprite, Texture, Texture2D, RenderTexture, Material, TextAsset.
using System.Text;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    public enum TextureFormat { RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height;
        }
        /// <summary>
        /// Copies nothing, unlike Unity, which reads screen pixels into the texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        /// <summary>
        /// Returns fixed bytes whatever the pixels, and EncodeToJPG ignores quality; Unity encodes
        /// the actual image.
        /// </summary>
        public byte[] EncodeToPNG() { return new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }; }
        public byte[] EncodeToJPG(int quality) { return new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }; }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public void Release() { }
    }

    public class Sprite : Object
    {
        internal Sprite() { }
    }

    public class Material : Object
    {
        public Material(Material source) { if (source != null) name = source.name; }
        internal Material() { }
        public void SetTexture(string propertyName, Texture texture) { }
        public void SetTextureOffset(string propertyName, Vector2 offset) { }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() { data = new byte[0]; }
        internal TextAsset(byte[] data) { this.data = data; }
        public byte[] bytes { get { return (byte[])data.Clone(); } }
        public string text { get { return Encoding.UTF8.GetString(data); } }
    }
}
