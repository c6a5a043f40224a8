// Managed form of the engine's image library "neet", whose native build is absent: the types and
// functions that the wrapper classes (Image, Painter, Filter, Combiner) call, doing the pixel work.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Fenvarex.BM.Texgen.Engine
{
  internal static partial class neet
  {
    /// <summary>One 32-bit pixel, stored B, G, R, A as in a 32bpp ARGB bitmap.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TBpp32
    {
      public byte b, g, r, a;
    }

    /// <summary>width by height pixels, row by row from the top left.</summary>
    public class CImage32
    {
      public int width;
      public int height;
      public TBpp32[] pixels;
      public CImage32(int w, int h)
      {
        width = w;
        height = h;
        pixels = new TBpp32[w * h];
      }
    }

    // Same values as the engine's enums, which the wrappers cast to these.
    public enum TFilterClip { Color = 0, Loop = 1, Clamp = 2, Mirror = 3 }
    public enum TAmpBlur { Square = 0, Triangle = 1, Gauss = 2, Top = 3, Bottom = 4 }
    public enum TFilterType { And = 0, Or = 1, Xor = 2, Not = 3 }
    public enum ChannelSwitchType { R = 0, G = 1, B = 2, A = 3, Immediate = 4, Add = 5, Mul = 6 }
    public enum SphereLightType { Pow = 0, Cos = 1 }

    /// <summary>A pixel from a packed 0xAARRGGBB value.</summary>
    public static TBpp32 TBpp32_U(uint v)
    {
      TBpp32 c;
      c.b = (byte)v;
      c.g = (byte)(v >> 8);
      c.r = (byte)(v >> 16);
      c.a = (byte)(v >> 24);
      return c;
    }

    static byte ToByte(double v)
    {
      return v <= 0.0 ? (byte)0 : v >= 255.0 ? (byte)255 : (byte)(v + 0.5);
    }

    static TBpp32 Lerp(TBpp32 c1, TBpp32 c2, double t)
    {
      TBpp32 c;
      c.b = ToByte(c1.b + (c2.b - c1.b) * t);
      c.g = ToByte(c1.g + (c2.g - c1.g) * t);
      c.r = ToByte(c1.r + (c2.r - c1.r) * t);
      c.a = ToByte(c1.a + (c2.a - c1.a) * t);
      return c;
    }

    /// <summary>
    /// Puts s over d (straight alpha); k in 0..1 scales s's alpha (coverage or opacity).
    /// </summary>
    static void Over(ref TBpp32 d, TBpp32 s, double k)
    {
      double sa = s.a * k / 255.0;
      if (sa <= 0.0)
        return;
      double oa = sa + d.a / 255.0 * (1.0 - sa);
      double f = sa / oa;
      d.b = ToByte(s.b * f + d.b * (1.0 - f));
      d.g = ToByte(s.g * f + d.g * (1.0 - f));
      d.r = ToByte(s.r * f + d.r * (1.0 - f));
      d.a = ToByte(oa * 255.0);
    }

    /// <summary>Sums weighted pixels with their colours weighted by alpha, so that transparent
    /// pixels add no colour.</summary>
    struct Acc
    {
      double b, g, r, a, w;
      public void Add(TBpp32 c, double k)
      {
        double ka = k * c.a;
        b += c.b * ka; g += c.g * ka; r += c.r * ka; a += ka; w += k;
      }
      public TBpp32 Result()
      {
        TBpp32 c = new TBpp32();
        if (w == 0.0)
          return c;
        c.a = ToByte(a / w);
        if (a != 0.0)
        {
          c.b = ToByte(b / a); c.g = ToByte(g / a); c.r = ToByte(r / a);
        }
        return c;
      }
    }

    /// <summary>
    /// Maps v onto 0..n-1 by the clip mode; -1 means outside (Color mode only).
    /// </summary>
    static int ClipIndex(int v, int n, TFilterClip clip)
    {
      if (v >= 0 && v < n)
        return v;
      switch (clip)
      {
        case TFilterClip.Loop:
          return ((v % n) + n) % n;
        case TFilterClip.Clamp:
          return v < 0 ? 0 : n - 1;
        case TFilterClip.Mirror:
          int m = ((v % (2 * n)) + 2 * n) % (2 * n);
          return m < n ? m : 2 * n - 1 - m;
        default:
          return -1;
      }
    }

    /// <summary>The one sampler of every filter that clips: the pixel at x, y, or by the clip
    /// mode when that lies outside the image.</summary>
    static TBpp32 Sample(CImage32 img, int x, int y, TFilterClip clip, TBpp32 clipColor)
    {
      int ix = ClipIndex(x, img.width, clip);
      int iy = ClipIndex(y, img.height, clip);
      if (ix < 0 || iy < 0)
        return clipColor;
      return img.pixels[iy * img.width + ix];
    }

    /// <summary>Samples at a fractional position (pixel centres at whole numbers): bilinear when
    /// aa, else the nearest pixel.</summary>
    static TBpp32 Sample(CImage32 img, double x, double y, bool aa, TFilterClip clip, TBpp32 clipColor)
    {
      if (!aa)
        return Sample(img, (int)Math.Floor(x + 0.5), (int)Math.Floor(y + 0.5), clip, clipColor);
      int x0 = (int)Math.Floor(x), y0 = (int)Math.Floor(y);
      double fx = x - x0, fy = y - y0;
      Acc acc = new Acc();
      acc.Add(Sample(img, x0, y0, clip, clipColor), (1 - fx) * (1 - fy));
      acc.Add(Sample(img, x0 + 1, y0, clip, clipColor), fx * (1 - fy));
      acc.Add(Sample(img, x0, y0 + 1, clip, clipColor), (1 - fx) * fy);
      acc.Add(Sample(img, x0 + 1, y0 + 1, clip, clipColor), fx * fy);
      return acc.Result();
    }

    /// <summary>dst becomes a copy of src, taking its size.</summary>
    public static void CImage32_Copy(CImage32 dst, CImage32 src)
    {
      if (dst == src)
        return;
      dst.width = src.width;
      dst.height = src.height;
      dst.pixels = (TBpp32[])src.pixels.Clone();
    }

    /// <summary>Copies the part of src that overlaps dst, keeping dst's size.</summary>
    public static void Copy_c(CImage32 dst, CImage32 src)
    {
      if (dst == src)
        return;
      int w = Math.Min(dst.width, src.width);
      for (int y = 0; y < Math.Min(dst.height, src.height); y++)
        Array.Copy(src.pixels, y * src.width, dst.pixels, y * dst.width, w);
    }

    public static void CImage32_Clear(CImage32 img, TBpp32 c)
    {
      for (int i = 0; i < img.pixels.Length; i++)
        img.pixels[i] = c;
    }

    public static void CImage32_Clear(CImage32 img, int x, int y, int w, int h, TBpp32 c)
    {
      for (int j = Math.Max(0, y); j < Math.Min(img.height, y + h); j++)
        for (int i = Math.Max(0, x); i < Math.Min(img.width, x + w); i++)
          img.pixels[j * img.width + i] = c;
    }

    /// <summary>Fills the rectangle with the bilinear blend of the four corner colours.</summary>
    public static void CImage32_GradationRect(CImage32 img, int x, int y, int w, int h,
      TBpp32 lt, TBpp32 rt, TBpp32 lb, TBpp32 rb)
    {
      for (int j = Math.Max(0, y); j < Math.Min(img.height, y + h); j++)
      {
        double v = h > 1 ? (double)(j - y) / (h - 1) : 0.0;
        TBpp32 left = Lerp(lt, lb, v), right = Lerp(rt, rb, v);
        for (int i = Math.Max(0, x); i < Math.Min(img.width, x + w); i++)
          img.pixels[j * img.width + i] = Lerp(left, right, w > 1 ? (double)(i - x) / (w - 1) : 0.0);
      }
    }

    /// <summary>
    /// Paints c over the pixels of the box x0..x1, y0..y1, each by its coverage from sd, the signed
    /// distance (in pixels, negative inside) of the pixel centre to the shape's edge.
    /// </summary>
    static void FillShape(CImage32 img, double x0, double y0, double x1, double y1,
      Func<double, double, double> sd, TBpp32 c, double k, bool aa)
    {
      int i0 = Math.Max(0, (int)Math.Floor(x0) - 1), i1 = Math.Min(img.width - 1, (int)Math.Ceiling(x1) + 1);
      int j0 = Math.Max(0, (int)Math.Floor(y0) - 1), j1 = Math.Min(img.height - 1, (int)Math.Ceiling(y1) + 1);
      for (int j = j0; j <= j1; j++)
        for (int i = i0; i <= i1; i++)
        {
          double d = sd(i + 0.5, j + 0.5);
          double cover = aa ? Math.Max(0.0, Math.Min(1.0, 0.5 - d)) : (d <= 0.0 ? 1.0 : 0.0);
          if (cover > 0.0)
            Over(ref img.pixels[j * img.width + i], c, cover * k);
        }
    }

    public static void CImage32_Circle(CImage32 img, double dx, double dy, double dr, TBpp32 c, byte alpha, bool aa)
    {
      FillShape(img, dx - dr, dy - dr, dx + dr, dy + dr,
        (px, py) => Math.Sqrt((px - dx) * (px - dx) + (py - dy) * (py - dy)) - dr, c, alpha / 255.0, aa);
    }

    /// <summary>
    /// A light filling the ellipse inside the rectangle: full at the centre, falling to nothing at
    /// the rim as (1 - d)^gamma (Pow) or cos(d * PI / 2)^gamma (Cos), d being the elliptic distance.
    /// </summary>
    public static void CImage32_ShphereLight(CImage32 img, SphereLightType type, int x, int y, int w, int h, TBpp32 c, double gamma)
    {
      double rx = w / 2.0, ry = h / 2.0, cx = x + rx, cy = y + ry;
      if (rx <= 0.0 || ry <= 0.0)
        return;
      for (int j = Math.Max(0, y); j < Math.Min(img.height, y + h); j++)
        for (int i = Math.Max(0, x); i < Math.Min(img.width, x + w); i++)
        {
          double ex = (i + 0.5 - cx) / rx, ey = (j + 0.5 - cy) / ry;
          double d = Math.Sqrt(ex * ex + ey * ey);
          if (d >= 1.0)
            continue;
          double light = type == SphereLightType.Cos ? Math.Pow(Math.Cos(d * Math.PI / 2.0), gamma) : Math.Pow(1.0 - d, gamma);
          Over(ref img.pixels[j * img.width + i], c, light);
        }
    }

    /// <summary>Puts src over dst at the top left, each pixel by its alpha.</summary>
    public static void CImage32_BltNormal(CImage32 dst, CImage32 src)
    {
      for (int j = 0; j < Math.Min(dst.height, src.height); j++)
        for (int i = 0; i < Math.Min(dst.width, src.width); i++)
          Over(ref dst.pixels[j * dst.width + i], src.pixels[j * src.width + i], 1.0);
    }

    /// <summary>A new 32bpp ARGB bitmap holding the pixels.</summary>
    public static unsafe Bitmap CImage32_ToBitmap(CImage32 img)
    {
      Bitmap bmp = new Bitmap(img.width, img.height, PixelFormat.Format32bppArgb);
      BitmapData data = bmp.LockBits(new Rectangle(0, 0, img.width, img.height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
      fixed (TBpp32* p = img.pixels)
        for (int y = 0; y < img.height; y++)
          Buffer.MemoryCopy(p + y * img.width, (byte*)data.Scan0 + y * data.Stride, data.Stride, img.width * 4);
      bmp.UnlockBits(data);
      return bmp;
    }

    /// <summary>Reads bmp, scaled to img's size, into img.</summary>
    public static unsafe void CImage32_FromBitmap(CImage32 img, Bitmap bmp)
    {
      if (img.width <= 0 || img.height <= 0)
        return;
      using (Bitmap tmp = new Bitmap(img.width, img.height, PixelFormat.Format32bppArgb))
      {
        using (Graphics g = Graphics.FromImage(tmp))
        {
          g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
          g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
          g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
          using (ImageAttributes attr = new ImageAttributes())
          {
            attr.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
            g.DrawImage(bmp, new Rectangle(0, 0, img.width, img.height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, attr);
          }
        }
        BitmapData data = tmp.LockBits(new Rectangle(0, 0, img.width, img.height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        fixed (TBpp32* p = img.pixels)
          for (int y = 0; y < img.height; y++)
            Buffer.MemoryCopy((byte*)data.Scan0 + y * data.Stride, p + y * img.width, img.width * 4, img.width * 4);
        tmp.UnlockBits(data);
      }
    }
  }
}
