// Stand-in for Prime31's Etcetera plugin for Android: reads an image file's size from its PNG or JPEG header.
using System.IO;
using UnityEngine;

namespace Prime31
{
    public static class EtceteraAndroid
    {
        /// <summary>The image's width and height; (0, 0) when the file is missing or not a PNG/JPEG (the caller then decodes it).</summary>
        public static Vector2 getImageSizeAtPath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return Vector2.zero;
            byte[] b = File.ReadAllBytes(filePath);

            // PNG: signature, then the IHDR chunk holding width and height (big-endian) at bytes 16..23.
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == (byte)'P' && b[2] == (byte)'N' && b[3] == (byte)'G')
                return new Vector2(BigEndian(b, 16, 4), BigEndian(b, 20, 4));

            // JPEG: walk the segments to a start-of-frame marker (C0..CF except C4, C8, CC): height, then width.
            if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < b.Length && b[i] == 0xFF)
                {
                    byte marker = b[i + 1];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return new Vector2(BigEndian(b, i + 7, 2), BigEndian(b, i + 5, 2));
                    i += 2 + BigEndian(b, i + 2, 2);
                }
            }
            return Vector2.zero;
        }

        private static int BigEndian(byte[] b, int offset, int count)
        {
            int value = 0;
            for (int i = 0; i < count; i++)
                value = (value << 8) | b[offset + i];
            return value;
        }
    }
}
