/*
 * Filled makes a new image cleared to one colour. Read copies the pixels out through the image's
 * bitmap into an array indexed [x, y]. At and Argb let tests compare single pixels as A,R,G,B
 * text, the format of their expected strings.
 */
using System.Drawing;
using EImage = Fenvarex.BM.Texgen.Engine.Image;

namespace Fenvarex.Tests.TexgenEngine
{
    /// <summary>Builds engine images and reads their pixels back through Image.Bitmap.</summary>
    internal static class TexPixels
    {
        public static EImage Filled(int w, int h, Color c)
        {
            EImage img = new EImage(w, h);
            img.Clear(c);
            return img;
        }

        public static Color[,] Read(EImage img)
        {
            Color[,] px = new Color[img.Width, img.Height];
            // The bitmap taken from the image is disposed as soon as the copy ends.
            using (Bitmap bmp = img.Bitmap)
                for (int y = 0; y < img.Height; y++)
                    for (int x = 0; x < img.Width; x++)
                        px[x, y] = bmp.GetPixel(x, y);
            return px;
        }

        public static Color At(EImage img, int x, int y)
        {
            // Copies the whole image on every call just to return one pixel.
            return Read(img)[x, y];
        }

        public static string Argb(Color c)
        {
            return c.A + "," + c.R + "," + c.G + "," + c.B;
        }
    }
}
