// Stand-in for the maker's copy of the community TextureScale helper (MfThirdPart.wikiunity3d): resamples a texture in place.
using UnityEngine;

namespace MfThirdPart.wikiunity3d
{
    public static class TextureScale
    {
        /// <summary>Resizes the texture to width x height, each new pixel blended from the four nearest old ones.</summary>
        public static void Bilinear(Texture2D texture, int width, int height)
        {
            int oldWidth = texture.width;
            int oldHeight = texture.height;
            Color[] old = texture.GetPixels();
            texture.Resize(width, height, TextureFormat.RGB24, false);
            if (oldWidth == 0 || oldHeight == 0 || width <= 0 || height <= 0)
            {
                return;
            }
            float stepX = width > 1 ? (oldWidth - 1f) / (width - 1f) : 0f;
            float stepY = height > 1 ? (oldHeight - 1f) / (height - 1f) : 0f;
            for (int y = 0; y < height; y++)
            {
                float sy = y * stepY;
                int y0 = (int)sy;
                int y1 = Mathf.Min(y0 + 1, oldHeight - 1);
                float fy = sy - y0;
                for (int x = 0; x < width; x++)
                {
                    float sx = x * stepX;
                    int x0 = (int)sx;
                    int x1 = Mathf.Min(x0 + 1, oldWidth - 1);
                    float fx = sx - x0;
                    Color bottom = Color.Lerp(old[y0 * oldWidth + x0], old[y0 * oldWidth + x1], fx);
                    Color top = Color.Lerp(old[y1 * oldWidth + x0], old[y1 * oldWidth + x1], fx);
                    texture.SetPixel(x, y, Color.Lerp(bottom, top, fy));
                }
            }
        }
    }
}
