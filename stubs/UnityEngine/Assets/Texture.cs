// Stand-in for UnityEngine.Texture, Texture2D (keeps its pixels), RenderTexture, TextureFormat and ImageConversion
// (EncodeToPNG writes a real PNG).
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class Texture : Object
    {
        internal int w, h;
        public virtual int width => w;
        public virtual int height => h;
    }

    public enum TextureFormat { RGBA32 = 4 }

    /// <summary>Pixels row by row from the bottom row up, as Unity keeps them.</summary>
    public sealed class Texture2D : Texture
    {
        internal Color32[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// The format and mipChain arguments are ignored: pixels are always kept as Color32 and no
        /// mipmaps exist, where Unity honours both.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            w = width;
            h = height;
            pixels = new Color32[width * height];
        }

        public void SetPixels32(Color32[] colors)
        {
            if (colors.Length != pixels.Length) throw new ArgumentException("SetPixels32 called with invalid number of pixels in the array");
            colors.CopyTo(pixels, 0);
        }

        /// <summary>Nothing is rendered: the screen read is blank (opaque black).</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = Math.Max(destY, 0); y < Math.Min(destY + (int)source.height, h); y++)
                for (int x = Math.Max(destX, 0); x < Math.Min(destX + (int)source.width, w); x++)
                    pixels[y * w + x] = new Color32(0, 0, 0, 255);
        }

        /// <summary>
        /// Does nothing here, whereas Unity uploads the changed pixels to the GPU; the stub's pixel
        /// array is already what every reader uses.
        /// </summary>
        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        /// <summary>
        /// The depth argument is ignored; Unity uses it for the depth buffer's bit count.
        /// </summary>
        public RenderTexture(int width, int height, int depth) { w = width; h = height; }
        public int antiAliasing { get; set; } = 1;
    }

    public static class ImageConversion
    {
        /// <summary>Takes the image's size from its PNG header (nothing is drawn, so the pixels stay blank).</summary>
        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            // Only the PNG signature is checked, so JPEG data is refused here, while Unity's
            // LoadImage also decodes JPEG.
            if (data == null || data.Length < 24 || data[1] != (byte)'P' || data[2] != (byte)'N' || data[3] != (byte)'G') return false;
            tex.w = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
            tex.h = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
            tex.pixels = new Color32[tex.w * tex.h];
            return true;
        }

        /// <summary>8-bit RGBA PNG, top row first.</summary>
        public static byte[] EncodeToPNG(this Texture2D tex)
        {
            int w = tex.width, h = tex.height;
            var idat = new MemoryStream();
            using (var z = new ZLibStream(idat, CompressionLevel.Optimal, true))
            {
                var row = new byte[1 + w * 4]; // filter byte 0, then RGBA
                for (int y = h - 1; y >= 0; y--)
                {
                    for (int x = 0; x < w; x++)
                    {
                        var c = tex.pixels[y * w + x];
                        row[1 + x * 4] = c.r; row[2 + x * 4] = c.g; row[3 + x * 4] = c.b; row[4 + x * 4] = c.a;
                    }
                    z.Write(row);
                }
            }
            var hdr = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(hdr, w);
            BinaryPrimitives.WriteInt32BigEndian(hdr.AsSpan(4), h);
            hdr[8] = 8; // bit depth
            hdr[9] = 6; // colour type RGBA
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", hdr);
            Chunk(png, "IDAT", idat.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        // length, type, data, CRC-32 of type and data
        static void Chunk(Stream s, string type, byte[] data)
        {
            var b = new byte[data.Length + 12];
            BinaryPrimitives.WriteInt32BigEndian(b, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, b, 4);
            data.CopyTo(b, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < b.Length - 4; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320u & (0u - (crc & 1)));
            }
            BinaryPrimitives.WriteUInt32BigEndian(b.AsSpan(b.Length - 4), ~crc);
            s.Write(b);
        }
    }
}
