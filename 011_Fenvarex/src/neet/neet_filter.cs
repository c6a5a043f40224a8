// Managed form of the filters and combiners of the engine's image library "neet" (native build absent).
using System;

namespace Fenvarex.BM.Texgen.Engine
{
  internal static partial class neet
  {
    static readonly TBpp32 Transparent = new TBpp32();

    /// <summary>Runs f on each pixel of img in place.</summary>
    static void ForEach(CImage32 img, Func<TBpp32, TBpp32> f)
    {
      for (int i = 0; i < img.pixels.Length; i++)
        img.pixels[i] = f(img.pixels[i]);
    }

    /// <summary>Each pixel of dst from f(x, y).</summary>
    static void Fill(CImage32 dst, Func<int, int, TBpp32> f)
    {
      TBpp32[] result = new TBpp32[dst.pixels.Length];
      for (int y = 0; y < dst.height; y++)
        for (int x = 0; x < dst.width; x++)
          result[y * dst.width + x] = f(x, y);
      dst.pixels = result;
    }

    /// <summary>Convolves src along x (horiz) or y with weights w[0..2r] centred on w[r].</summary>
    static void Convolve(CImage32 dst, CImage32 src, double[] w, bool horiz, TFilterClip clip, TBpp32 clipColor)
    {
      int r = w.Length / 2;
      Fill(dst, (x, y) =>
      {
        Acc acc = new Acc();
        for (int k = -r; k <= r; k++)
          if (w[k + r] != 0.0)
            acc.Add(horiz ? Sample(src, x + k, y, clip, clipColor) : Sample(src, x, y + k, clip, clipColor), w[k + r]);
        return acc.Result();
      });
    }

    public static void Filter_Mosaic(CImage32 src, CImage32 dst, int x, int y, int w, int h, int size)
    {
      Copy_c(dst, src);
      if (size <= 1)
        return;
      int x0 = Math.Max(0, x), y0 = Math.Max(0, y), x1 = Math.Min(dst.width, x + w), y1 = Math.Min(dst.height, y + h);
      for (int by = y0; by < y1; by += size)
        for (int bx = x0; bx < x1; bx += size)
        {
          Acc acc = new Acc();
          for (int j = by; j < Math.Min(y1, by + size); j++)
            for (int i = bx; i < Math.Min(x1, bx + size); i++)
              acc.Add(dst.pixels[j * dst.width + i], 1.0);
          CImage32_Clear(dst, bx, by, Math.Min(x1, bx + size) - bx, Math.Min(y1, by + size) - by, acc.Result());
        }
    }

    /// <summary>Averages along the direction rad over len pixels centred on each pixel.</summary>
    public static void Filter_MotionBlur(CImage32 src, CImage32 dst, double rad, double len)
    {
      int n = Math.Max(0, (int)Math.Ceiling(len));
      double cs = Math.Cos(rad), sn = Math.Sin(rad);
      Fill(dst, (x, y) =>
      {
        Acc acc = new Acc();
        for (int k = 0; k <= n; k++)
        {
          double t = n == 0 ? 0.0 : len * ((double)k / n - 0.5);
          acc.Add(Sample(src, x + cs * t, y + sn * t, true, TFilterClip.Clamp, Transparent), 1.0);
        }
        return acc.Result();
      });
    }

    /// <summary>Zoom blur: averages each pixel with the way towards cx, cy, len / width of that
    /// distance long.</summary>
    public static void Filter_RadialBlur(CImage32 src, CImage32 dst, int cx, int cy, double len)
    {
      double f = len / Math.Max(1, dst.width);
      Fill(dst, (x, y) =>
      {
        double vx = (cx - x) * f, vy = (cy - y) * f;
        int n = (int)Math.Ceiling(Math.Sqrt(vx * vx + vy * vy));
        Acc acc = new Acc();
        for (int k = 0; k <= n; k++)
        {
          double t = n == 0 ? 0.0 : (double)k / n;
          acc.Add(Sample(src, x + vx * t, y + vy * t, true, TFilterClip.Clamp, Transparent), 1.0);
        }
        return acc.Result();
      });
    }

    /// <summary>Gaussian blur reaching radius pixels (three standard deviations).</summary>
    public static void Filter_GaussianBlur(CImage32 src, CImage32 dst, double radius)
    {
      int r = Math.Max(0, (int)Math.Ceiling(radius));
      double sigma = Math.Max(radius, 1e-6) / 3.0;
      double[] w = new double[2 * r + 1];
      for (int k = -r; k <= r; k++)
        w[k + r] = Math.Exp(-k * k / (2 * sigma * sigma));
      CImage32 tmp = new CImage32(dst.width, dst.height);
      Convolve(tmp, src, w, true, TFilterClip.Clamp, Transparent);
      Convolve(dst, tmp, w, false, TFilterClip.Clamp, Transparent);
    }

    /// <summary>The 1-D kernel of half width range, shaped by type.</summary>
    static double[] AmpKernel(TAmpBlur type, int range)
    {
      range = Math.Max(0, range);
      double[] w = new double[2 * range + 1];
      for (int k = -range; k <= range; k++)
      {
        double t = Math.Abs(k) / (range + 1.0);
        switch (type)
        {
          case TAmpBlur.Triangle: w[k + range] = 1.0 - t; break;
          case TAmpBlur.Gauss: w[k + range] = Math.Exp(-4.5 * t * t); break;
          case TAmpBlur.Top: w[k + range] = (1.0 - t) * (1.0 - t); break;
          case TAmpBlur.Bottom: w[k + range] = t * (2.0 - t); break;
          default: w[k + range] = 1.0; break;
        }
      }
      return w;
    }

    /// <summary>dst = src mixed with its blur by amp / 255.</summary>
    static void AmpBlur(CImage32 src, CImage32 dst, TAmpBlur type, int range, int amp, TFilterClip clip, TBpp32 clipColor, bool x, bool y)
    {
      double[] w = AmpKernel(type, range);
      CImage32 blur = new CImage32(dst.width, dst.height);
      if (x && y)
      {
        CImage32 tmp = new CImage32(dst.width, dst.height);
        Convolve(tmp, src, w, true, clip, clipColor);
        Convolve(blur, tmp, w, false, clip, clipColor);
      }
      else
        Convolve(blur, src, w, x, clip, clipColor);
      Fill(dst, (i, j) => Lerp(Sample(src, i, j, TFilterClip.Clamp, clipColor), blur.pixels[j * blur.width + i], amp / 255.0));
    }

    public static void Filter_AmpBlurX(CImage32 src, CImage32 dst, TAmpBlur type, int range, int amp, TFilterClip clip, TBpp32 clipColor)
    {
      AmpBlur(src, dst, type, range, amp, clip, clipColor, true, false);
    }

    public static void Filter_AmpBlurY(CImage32 src, CImage32 dst, TAmpBlur type, int range, int amp, TFilterClip clip, TBpp32 clipColor)
    {
      AmpBlur(src, dst, type, range, amp, clip, clipColor, false, true);
    }

    public static void Filter_AmpBlurXY(CImage32 src, CImage32 dst, TAmpBlur type, int range, int amp, TFilterClip clip, TBpp32 clipColor)
    {
      AmpBlur(src, dst, type, range, amp, clip, clipColor, true, true);
    }

    /// <summary>RGB (0..255) to hue (degrees), saturation and value (0..1).</summary>
    static void ToHsv(TBpp32 c, out double h, out double s, out double v)
    {
      double max = Math.Max(c.r, Math.Max(c.g, c.b)), min = Math.Min(c.r, Math.Min(c.g, c.b)), d = max - min;
      v = max / 255.0;
      s = max == 0.0 ? 0.0 : d / max;
      h = d == 0.0 ? 0.0 : max == c.r ? 60.0 * (c.g - c.b) / d : max == c.g ? 60.0 * (c.b - c.r) / d + 120.0 : 60.0 * (c.r - c.g) / d + 240.0;
    }

    /// <summary>The RGB of hue h (degrees) at chroma ch, lifted by m (all 0..1).</summary>
    static TBpp32 FromHue(double h, double ch, double m, byte a)
    {
      h = ((h % 360.0) + 360.0) % 360.0 / 60.0;
      double x = ch * (1.0 - Math.Abs(h % 2.0 - 1.0)), r = 0, g = 0, b = 0;
      switch ((int)h)
      {
        case 0: r = ch; g = x; break;
        case 1: r = x; g = ch; break;
        case 2: g = ch; b = x; break;
        case 3: g = x; b = ch; break;
        case 4: r = x; b = ch; break;
        default: r = ch; b = x; break;
      }
      TBpp32 c;
      c.r = ToByte((r + m) * 255.0);
      c.g = ToByte((g + m) * 255.0);
      c.b = ToByte((b + m) * 255.0);
      c.a = a;
      return c;
    }

    public static void Filter_HSV(CImage32 img, double addH, double mulS, double mulV)
    {
      ForEach(img, c =>
      {
        double h, s, v;
        ToHsv(c, out h, out s, out v);
        s = Math.Min(1.0, s * mulS);
        v = Math.Min(1.0, v * mulV);
        return FromHue(h + addH, v * s, v - v * s, c.a);
      });
    }

    public static void Filter_HLS(CImage32 img, double addH, double mulL, double mulS)
    {
      ForEach(img, c =>
      {
        double h, s, v;
        ToHsv(c, out h, out s, out v);
        double max = v, min = v * (1.0 - s), l = (max + min) / 2.0;
        double sl = max == min ? 0.0 : (max - min) / (1.0 - Math.Abs(2.0 * l - 1.0));
        l = Math.Min(1.0, l * mulL);
        sl = Math.Min(1.0, sl * mulS);
        double ch = (1.0 - Math.Abs(2.0 * l - 1.0)) * sl;
        return FromHue(h + addH, ch, l - ch / 2.0, c.a);
      });
    }

    static byte Logical(TFilterType type, byte c, byte v)
    {
      switch (type)
      {
        case TFilterType.And: return (byte)(c & v);
        case TFilterType.Or: return (byte)(c | v);
        case TFilterType.Xor: return (byte)(c ^ v);
        default: return (byte)~c;
      }
    }

    /// <summary>And, Or or Xor each channel with value's; Not inverts each channel.</summary>
    public static void Filter_LogicalOperation(CImage32 img, TFilterType type, TBpp32 value)
    {
      ForEach(img, c =>
      {
        c.b = Logical(type, c.b, value.b);
        c.g = Logical(type, c.g, value.g);
        c.r = Logical(type, c.r, value.r);
        c.a = Logical(type, c.a, value.a);
        return c;
      });
    }

    static byte Switch(TBpp32 c, byte own, ChannelSwitchType type, double value)
    {
      switch (type)
      {
        case ChannelSwitchType.R: return c.r;
        case ChannelSwitchType.G: return c.g;
        case ChannelSwitchType.B: return c.b;
        case ChannelSwitchType.A: return c.a;
        case ChannelSwitchType.Immediate: return ToByte(value);
        case ChannelSwitchType.Add: return ToByte(own + value);
        default: return ToByte(own * value);
      }
    }

    public static void Filter_ChannelSwitch(CImage32 img, ChannelSwitchType tR, double vR, ChannelSwitchType tG, double vG,
      ChannelSwitchType tB, double vB, ChannelSwitchType tA, double vA)
    {
      ForEach(img, c =>
      {
        TBpp32 o;
        o.r = Switch(c, c.r, tR, vR);
        o.g = Switch(c, c.g, tG, vG);
        o.b = Switch(c, c.b, tB, vB);
        o.a = Switch(c, c.a, tA, vA);
        return o;
      });
    }

    /// <summary>Each pixel of dst from src, turned by rad and zoomed by zoom about cx, cy; outside
    /// src it repeats (repeat) or is transparent.</summary>
    public static void Filter_RotZoom(CImage32 dst, CImage32 src, double rad, double zoom, bool aa, bool repeat, int cx, int cy)
    {
      if (zoom <= 0.0)
      {
        CImage32_Clear(dst, Transparent);
        return;
      }
      double cs = Math.Cos(rad) / zoom, sn = Math.Sin(rad) / zoom;
      Fill(dst, (x, y) => Sample(src, cx + (x - cx) * cs + (y - cy) * sn, cy - (x - cx) * sn + (y - cy) * cs, aa,
        repeat ? TFilterClip.Loop : TFilterClip.Color, Transparent));
    }

    /// <summary>Applies f to R, G and B of every pixel of src into dst.</summary>
    static void PerChannel(CImage32 dst, CImage32 src, Func<byte, int, byte> f)
    {
      Fill(dst, (x, y) =>
      {
        TBpp32 c = Sample(src, x, y, TFilterClip.Clamp, Transparent);
        c.r = f(c.r, 0);
        c.g = f(c.g, 1);
        c.b = f(c.b, 2);
        return c;
      });
    }

    /// <summary>Scales R, G and B by r, g and b percent.</summary>
    public static void Filter_Channel(CImage32 dst, CImage32 src, double r, double g, double b)
    {
      PerChannel(dst, src, (c, ch) => ToByte(c * (ch == 0 ? r : ch == 1 ? g : b) / 100.0));
    }

    /// <summary>Shifts R, G and B by r, g and b less 256 (0..512, 256 keeps the channel).</summary>
    public static void Filter_ColorBalance(CImage32 dst, CImage32 src, double r, double g, double b)
    {
      PerChannel(dst, src, (c, ch) => ToByte(c + (ch == 0 ? r : ch == 1 ? g : b) - 256.0));
    }

    /// <summary>Channel = 255 (channel / 255)^(1 / gamma): above 1 brightens.</summary>
    public static void Filter_Gamma(CImage32 dst, CImage32 src, double gamma)
    {
      PerChannel(dst, src, (c, ch) => ToByte(255.0 * Math.Pow(c / 255.0, 1.0 / gamma)));
    }

    /// <summary>Rounds each channel to steps + 1 even levels from 0 to 255.</summary>
    public static void Filter_Posterization(CImage32 dst, CImage32 src, int steps)
    {
      steps = Math.Max(1, steps);
      PerChannel(dst, src, (c, ch) => ToByte(Math.Round(c * steps / 255.0) * 255.0 / steps));
    }

    /// <summary>
    /// Normal map of the height wR R + wG G + wB B + wA A: the slope from a kernel reaching 1 (Fine,
    /// Medium), 2 (Large) or 3 (VeryLarge) pixels, smoothed across except for Fine; the normal
    /// (-dx, -dy, 1) normalised goes into R, G, B as 0..255.
    /// </summary>
    public static void Filter_NormalMap(CImage32 dst, CImage32 src, NormalMapWrapMode wrap, NormalMapFilter filter, double wR, double wG, double wB, double wA)
    {
      TFilterClip clip = wrap == NormalMapWrapMode.Loop ? TFilterClip.Loop : wrap == NormalMapWrapMode.Mirror ? TFilterClip.Mirror : TFilterClip.Clamp;
      int r = filter == NormalMapFilter.VeryLarge ? 3 : filter == NormalMapFilter.Large ? 2 : 1, across = filter == NormalMapFilter.Fine ? 0 : r;
      Func<int, int, double> height = (x, y) =>
      {
        TBpp32 c = Sample(src, x, y, clip, Transparent);
        return wR * c.r + wG * c.g + wB * c.b + wA * c.a;
      };
      double norm = 0.0;
      for (int j = -across; j <= across; j++)
        for (int i = 1; i <= r; i++)
          norm += (across + 1 - Math.Abs(j)) * 2.0 * i;
      Fill(dst, (x, y) =>
      {
        double dx = 0.0, dy = 0.0;
        for (int j = -across; j <= across; j++)
          for (int i = 1; i <= r; i++)
          {
            double w = across + 1 - Math.Abs(j);
            dx += w * (height(x + i, y + j) - height(x - i, y + j));
            dy += w * (height(x + j, y + i) - height(x + j, y - i));
          }
        dx /= norm;
        dy /= norm;
        double len = Math.Sqrt(dx * dx + dy * dy + 1.0);
        TBpp32 n;
        n.r = ToByte((-dx / len + 1.0) * 127.5);
        n.g = ToByte((-dy / len + 1.0) * 127.5);
        n.b = ToByte((1.0 / len + 1.0) * 127.5);
        n.a = 255;
        return n;
      });
    }

    /// <summary>
    /// src0 read at each pixel moved by an offset (ox, oy) in pixels; the sampler is clip's, smooth
    /// when aa.
    /// </summary>
    static void Displace(CImage32 dst, CImage32 src0, bool aa, TFilterClip clip, TBpp32 clipColor, Func<int, int, Tuple<double, double>> offset)
    {
      Fill(dst, (x, y) =>
      {
        Tuple<double, double> o = offset(x, y);
        return Sample(src0, x + o.Item1, y + o.Item2, aa, clip, clipColor);
      });
    }

    /// <summary>Offset from src1: (R - 128) / 128 * amp pixels across, (G - 128) / 128 * amp down.</summary>
    public static void Combiner_Displace(CImage32 dst, CImage32 src0, CImage32 src1, int amp, bool aa, TFilterClip clip, TBpp32 clipColor)
    {
      Displace(dst, src0, aa, clip, clipColor, (x, y) =>
      {
        TBpp32 m = Sample(src1, x, y, TFilterClip.Clamp, Transparent);
        return Tuple.Create((m.r - 128) / 128.0 * amp, (m.g - 128) / 128.0 * amp);
      });
    }

    /// <summary>Offset from the slope of src1's brightness (0..255 per pixel) times amp / 255.</summary>
    public static void Combiner_DisplaceDiff(CImage32 dst, CImage32 src0, CImage32 src1, int amp, bool aa, TFilterClip clip, TBpp32 clipColor)
    {
      TFilterClip edge = clip == TFilterClip.Color ? TFilterClip.Clamp : clip;
      Func<int, int, double> height = (x, y) =>
      {
        TBpp32 m = Sample(src1, x, y, edge, Transparent);
        return 0.299 * m.r + 0.587 * m.g + 0.114 * m.b;
      };
      Displace(dst, src0, aa, clip, clipColor, (x, y) => Tuple.Create(
        (height(x + 1, y) - height(x - 1, y)) / 2.0 * amp / 255.0,
        (height(x, y + 1) - height(x, y - 1)) / 2.0 * amp / 255.0));
    }

    static byte Mix(CombineType type, byte b, byte l)
    {
      switch (type)
      {
        case CombineType.Add: return ToByte(b + l);
        case CombineType.Sub: return ToByte(b - l);
        case CombineType.Mul: return ToByte(b * l / 255.0);
        default: return ToByte(b + l - 2.0 * b * l / 255.0);
      }
    }

    /// <summary>
    /// s1 (moved by in2x, in2y, opacity a2) laid on s0 (moved by in1x, in1y, opacity a1); both
    /// repeat. Normal puts it over, SubAlpha takes its alpha away from s0's, Add, Sub, Mul and Inv
    /// (exclusion) mix the colours by s1's alpha.
    /// </summary>
    public static void Combiner_Combine(CImage32 dst, CImage32 s0, CImage32 s1, CombineType type, int in1x, int in1y, int in2x, int in2y, byte a1, byte a2)
    {
      Fill(dst, (x, y) =>
      {
        TBpp32 b = Sample(s0, x - in1x, y - in1y, TFilterClip.Loop, Transparent);
        TBpp32 l = Sample(s1, x - in2x, y - in2y, TFilterClip.Loop, Transparent);
        b.a = ToByte(b.a * a1 / 255.0);
        l.a = ToByte(l.a * a2 / 255.0);
        if (type == CombineType.Normal)
        {
          Over(ref b, l, 1.0);
          return b;
        }
        if (type == CombineType.SubAlpha)
        {
          b.a = ToByte(b.a * (1.0 - l.a / 255.0));
          return b;
        }
        double s = l.a / 255.0;
        TBpp32 o;
        o.r = ToByte(b.r + (Mix(type, b.r, l.r) - b.r) * s);
        o.g = ToByte(b.g + (Mix(type, b.g, l.g) - b.g) * s);
        o.b = ToByte(b.b + (Mix(type, b.b, l.b) - b.b) * s);
        o.a = ToByte(b.a + (255 - b.a) * s);
        return o;
      });
    }
  }
}
