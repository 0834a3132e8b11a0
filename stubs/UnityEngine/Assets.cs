// Stand-in for the game engine (not the engine itself): the asset types. Art and sound are not
// here, so textures are blank (their size kept, no pixels; a JPEG of one is plain grey), clips
// silent, text assets empty. The one camera device films nothing: its texture is blank.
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

        // No pixels are kept: the PNG encoder gives nothing.
        public byte[] EncodeToPNG() { return new byte[0]; }

        // The blank picture as a baseline grey JPEG: one component, every 8x8 block's
        // coefficients zero, so each block is the two one-bit codes "DC 0" and "end of block".
        public byte[] EncodeToJPG()
        {
            int w = Math.Max(width, 1), h = Math.Max(height, 1);
            var jpg = new System.Collections.Generic.List<byte> { 0xFF, 0xD8, 0xFF, 0xDB, 0, 67, 0 };
            for (int i = 0; i < 64; i++) jpg.Add(1);
            jpg.AddRange(new byte[] { 0xFF, 0xC0, 0, 11, 8, (byte)(h >> 8), (byte)h, (byte)(w >> 8), (byte)w, 1, 1, 0x11, 0 });
            foreach (byte table in new byte[] { 0x00, 0x10 })
            {
                jpg.AddRange(new byte[] { 0xFF, 0xC4, 0, 20, table, 1 });
                jpg.AddRange(new byte[16]);
            }
            jpg.AddRange(new byte[] { 0xFF, 0xDA, 0, 8, 1, 1, 0, 0, 63, 0 });
            int bits = ((w + 7) / 8) * ((h + 7) / 8) * 2;
            jpg.AddRange(new byte[bits / 8]);
            if (bits % 8 != 0) jpg.Add((byte)(0xFF >> (bits % 8)));
            jpg.AddRange(new byte[] { 0xFF, 0xD9 });
            return jpg.ToArray();
        }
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

    // One camera device, which delivers 1280x720 frames; its texture stays blank.
    public class WebCamTexture : Texture
    {
        public static WebCamDevice[] devices { get { return new[] { new WebCamDevice { name = "Camera" } }; } }

        public WebCamTexture(string deviceName) { width = 1280; height = 720; }

        public int requestedWidth { get; set; }
        public int requestedHeight { get; set; }
        public float requestedFPS { get; set; }
        public int videoRotationAngle { get { return 0; } }
        public bool isPlaying { get; private set; }
        public bool didUpdateThisFrame { get { return isPlaying; } }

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
