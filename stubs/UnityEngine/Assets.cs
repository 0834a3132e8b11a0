// Stand-in for the game engine (not the engine itself): the asset types. Art and sound are not
// here, so textures are blank (their size kept, no pixels), clips silent, text assets empty.
using System;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        internal Texture2D() { }

        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        // No pixels are kept: the encoders give nothing.
        public byte[] EncodeToPNG() { return new byte[0]; }
        public byte[] EncodeToJPG() { return new byte[0]; }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public bool generateMips { get; set; }

        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public struct WebCamDevice
    {
        public string name { get; internal set; }
    }

    // No camera device is present: devices is empty, and the texture stays blank.
    public class WebCamTexture : Texture
    {
        public static WebCamDevice[] devices { get { return new WebCamDevice[0]; } }

        public WebCamTexture(string deviceName) { }

        public int requestedWidth { get; set; }
        public int requestedHeight { get; set; }
        public float requestedFPS { get; set; }
        public int videoRotationAngle { get { return 0; } }
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioClip : Object
    {
        internal AudioClip() { }
    }

    public class TextAsset : Object
    {
        internal byte[] m_Bytes = new byte[0];

        public TextAsset() { }

        public string text { get { return System.Text.Encoding.UTF8.GetString(m_Bytes); } }
        public byte[] bytes { get { return m_Bytes; } }
    }
}
