// Managed form of the painters of the engine's image library "neet" (native build absent).
using System;

namespace Fenvarex.BM.Texgen.Engine
{
  internal static partial class neet
  {
    public static void Painter_Checker(CImage32 img, TBpp32 c1, TBpp32 c2, int cell)
    {
      cell = Math.Max(1, cell);
      for (int j = 0; j < img.height; j++)
        for (int i = 0; i < img.width; i++)
          img.pixels[j * img.width + i] = ((i / cell + j / cell) & 1) == 0 ? c1 : c2;
    }

    /// <summary>Signed distance to a convex polygon (max of the edges' half-plane distances).</summary>
    static void FillPolygon(CImage32 img, double[] px, double[] py, TBpp32 c)
    {
      int n = px.Length;
      double area = 0.0;
      for (int i = 0; i < n; i++)
        area += px[i] * py[(i + 1) % n] - px[(i + 1) % n] * py[i];
      if (Math.Abs(area) < 1e-9)
        return;
      double s = area > 0.0 ? 1.0 : -1.0;
      double[] nx = new double[n], ny = new double[n];
      for (int i = 0; i < n; i++)
      {
        double ex = px[(i + 1) % n] - px[i], ey = py[(i + 1) % n] - py[i];
        double len = Math.Sqrt(ex * ex + ey * ey);
        if (len > 0.0)
        {
          nx[i] = s * ey / len;
          ny[i] = -s * ex / len;
        }
      }
      double x0 = double.MaxValue, y0 = double.MaxValue, x1 = double.MinValue, y1 = double.MinValue;
      for (int i = 0; i < n; i++)
      {
        x0 = Math.Min(x0, px[i]); x1 = Math.Max(x1, px[i]);
        y0 = Math.Min(y0, py[i]); y1 = Math.Max(y1, py[i]);
      }
      FillShape(img, x0, y0, x1, y1, (x, y) =>
      {
        double d = double.MinValue;
        for (int i = 0; i < n; i++)
          if (nx[i] != 0.0 || ny[i] != 0.0)
            d = Math.Max(d, (x - px[i]) * nx[i] + (y - py[i]) * ny[i]);
        return d;
      }, c, 1.0, true);
    }

    /// <summary>Filled ellipse of width dw and height dh, centred at dx, dy and turned by rad.</summary>
    public static void Painter_Ellipse(CImage32 img, double dx, double dy, double dw, double dh, double rad, TBpp32 c)
    {
      double a = dw / 2.0, b = dh / 2.0, cs = Math.Cos(rad), sn = Math.Sin(rad), r = Math.Max(a, b);
      if (a <= 0.0 || b <= 0.0)
        return;
      FillShape(img, dx - r, dy - r, dx + r, dy + r, (x, y) =>
      {
        double qx = ((x - dx) * cs + (y - dy) * sn) / a, qy = (-(x - dx) * sn + (y - dy) * cs) / b;
        double k0 = Math.Sqrt(qx * qx + qy * qy), k1 = Math.Sqrt(qx * qx / (a * a) + qy * qy / (b * b));
        return k1 == 0.0 ? -Math.Min(a, b) : k0 * (k0 - 1.0) / k1;
      }, c, 1.0, true);
    }

    /// <summary>Regular n-gon of circumradius dr centred at dx, dy, its first corner straight up
    /// when rad is 0.</summary>
    public static void Painter_NAngle(CImage32 img, double dx, double dy, int n, double dr, double rad, TBpp32 c)
    {
      if (n < 3)
        return;
      double[] px = new double[n], py = new double[n];
      for (int i = 0; i < n; i++)
      {
        double t = rad - Math.PI / 2.0 + 2.0 * Math.PI * i / n;
        px[i] = dx + dr * Math.Cos(t);
        py[i] = dy + dr * Math.Sin(t);
      }
      FillPolygon(img, px, py, c);
    }

    /// <summary>Line from x1, y1 (width w1) to x2, y2 (width w2), tapering between them.</summary>
    public static void Painter_Line(CImage32 img, double x1, double y1, double w1, double x2, double y2, double w2, TBpp32 c)
    {
      double len = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
      if (len == 0.0)
        return;
      double nx = -(y2 - y1) / len, ny = (x2 - x1) / len;
      FillPolygon(img,
        new double[] { x1 + nx * w1 / 2, x2 + nx * w2 / 2, x2 - nx * w2 / 2, x1 - nx * w1 / 2 },
        new double[] { y1 + ny * w1 / 2, y2 + ny * w2 / 2, y2 - ny * w2 / 2, y1 - ny * w1 / 2 }, c);
    }

    /// <summary>Diamond from x1, y1 to x2, y2, pointed at both ends and width wide at ratio
    /// (0..1) of the way.</summary>
    public static void Painter_LineDia(CImage32 img, double x1, double y1, double x2, double y2, double width, double ratio, TBpp32 c)
    {
      double len = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
      if (len == 0.0)
        return;
      double nx = -(y2 - y1) / len * width / 2, ny = (x2 - x1) / len * width / 2;
      double mx = x1 + (x2 - x1) * ratio, my = y1 + (y2 - y1) * ratio;
      FillPolygon(img, new double[] { x1, mx + nx, x2, mx - nx }, new double[] { y1, my + ny, y2, my - ny }, c);
    }

    /// <summary>Rectangle dw by dh centred at dx, dy and turned by rad; its corners are rounded
    /// with roundRate (0..1) of half the shorter side.</summary>
    public static void Painter_RotRoundRect(CImage32 img, double dx, double dy, double dw, double dh, double rad, double roundRate, TBpp32 c)
    {
      double hx = dw / 2.0, hy = dh / 2.0, cs = Math.Cos(rad), sn = Math.Sin(rad);
      if (hx <= 0.0 || hy <= 0.0)
        return;
      double r = Math.Max(0.0, Math.Min(1.0, roundRate)) * Math.Min(hx, hy), reach = Math.Sqrt(hx * hx + hy * hy);
      FillShape(img, dx - reach, dy - reach, dx + reach, dy + reach, (x, y) =>
      {
        double qx = Math.Abs((x - dx) * cs + (y - dy) * sn) - (hx - r);
        double qy = Math.Abs(-(x - dx) * sn + (y - dy) * cs) - (hy - r);
        double ox = Math.Max(qx, 0.0), oy = Math.Max(qy, 0.0);
        return Math.Sqrt(ox * ox + oy * oy) + Math.Min(Math.Max(qx, qy), 0.0) - r;
      }, c, 1.0, true);
    }

    /// <summary>Repeatable hash of a lattice point to 0..1.</summary>
    static double Hash01(int x, int y, int o, int seed)
    {
      uint h = (uint)x * 0x8da6b343u ^ (uint)y * 0xd8163841u ^ (uint)o * 0xcb1ab31fu ^ (uint)(seed + 1) * 0x165667b1u;
      h ^= h >> 13;
      h *= 0x5bd1e995u;
      h ^= h >> 15;
      h *= 0x27d4eb2du;
      h ^= h >> 16;
      return (h & 0xffffff) / 16777216.0;
    }

    /// <summary>Smooth value noise at pixel i, j for cells of about unit pixels; the lattice
    /// wraps with the image, so the result tiles.</summary>
    static double ValueNoise(CImage32 img, int i, int j, double unit, int o, int seed)
    {
      int cx = Math.Max(1, (int)Math.Round(img.width / unit)), cy = Math.Max(1, (int)Math.Round(img.height / unit));
      double x = (i + 0.5) * cx / img.width, y = (j + 0.5) * cy / img.height;
      int x0 = (int)Math.Floor(x), y0 = (int)Math.Floor(y);
      double fx = x - x0, fy = y - y0;
      fx = fx * fx * (3 - 2 * fx);
      fy = fy * fy * (3 - 2 * fy);
      int xa = x0 % cx, xb = (x0 + 1) % cx, ya = y0 % cy, yb = (y0 + 1) % cy;
      double top = Hash01(xa, ya, o, seed) * (1 - fx) + Hash01(xb, ya, o, seed) * fx;
      double bottom = Hash01(xa, yb, o, seed) * (1 - fx) + Hash01(xb, yb, o, seed) * fx;
      return top * (1 - fy) + bottom * fy;
    }

    /// <summary>Fractal noise between c1 and c2: octaves from cells of unit pixels down to one
    /// pixel, each weighted blend times the one before.</summary>
    public static void Painter_Cloud(CImage32 img, int seed, TBpp32 c1, TBpp32 c2, int unit, double blend)
    {
      for (int j = 0; j < img.height; j++)
        for (int i = 0; i < img.width; i++)
        {
          double sum = 0.0, total = 0.0, amp = 1.0, cell = Math.Max(1, unit);
          for (int o = 0; o < 8 && (o == 0 || cell >= 1.0); o++, cell /= 2.0, amp *= blend)
          {
            sum += ValueNoise(img, i, j, cell, o, seed) * amp;
            total += amp;
          }
          img.pixels[j * img.width + i] = Lerp(c1, c2, sum / total);
        }
    }

    /// <summary>Grain between c1 and c2: noise of cells of unit pixels, mixed with per-pixel grain
    /// by blend (0..1).</summary>
    public static void Painter_Sand(CImage32 img, int seed, TBpp32 c1, TBpp32 c2, int unit, double blend)
    {
      for (int j = 0; j < img.height; j++)
        for (int i = 0; i < img.width; i++)
        {
          double t = ValueNoise(img, i, j, Math.Max(1, unit), 0, seed) * (1.0 - blend) + Hash01(i, j, 99, seed) * blend;
          img.pixels[j * img.width + i] = Lerp(c1, c2, t);
        }
    }

    /// <summary>
    /// The k-th of count random points in the rectangle: Normal draws each freely,
    /// UniformDistribution puts one in each cell of a grid over the rectangle, NormalDistribution
    /// gathers them round its centre (standard deviation a sixth of its size).
    /// </summary>
    static void RandomPoint(Random rnd, RandomType type, int k, int count, int x, int y, int w, int h, out double px, out double py)
    {
      double u = rnd.NextDouble(), v = rnd.NextDouble();
      if (type == RandomType.UniformDistribution)
      {
        int cols = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(count * (double)w / Math.Max(1, h))));
        int rows = Math.Max(1, (count + cols - 1) / cols);
        px = x + (k % cols + u) * w / cols;
        py = y + (k / cols + v) * h / rows;
      }
      else if (type == RandomType.NormalDistribution)
      {
        double g = Math.Sqrt(-2.0 * Math.Log(1.0 - u));
        px = x + w / 2.0 + g * Math.Cos(2 * Math.PI * v) * w / 6.0;
        py = y + h / 2.0 + g * Math.Sin(2 * Math.PI * v) * h / 6.0;
        px = Math.Max(x, Math.Min(x + w - 1e-6, px));
        py = Math.Max(y, Math.Min(y + h - 1e-6, py));
      }
      else
      {
        px = x + u * w;
        py = y + v * h;
      }
    }

    public static void Painter_PointNoize(CImage32 img, int x, int y, int w, int h, TBpp32 c1, TBpp32 c2, int count, int seed, RandomType type)
    {
      Random rnd = new Random(seed);
      for (int k = 0; k < count; k++)
      {
        double px, py;
        RandomPoint(rnd, type, k, count, x, y, w, h, out px, out py);
        TBpp32 c = Lerp(c1, c2, rnd.NextDouble());
        int i = (int)Math.Floor(px), j = (int)Math.Floor(py);
        if (i >= 0 && j >= 0 && i < img.width && j < img.height)
          Over(ref img.pixels[j * img.width + i], c, 1.0);
      }
    }

    public static void Painter_CircleNoize(CImage32 img, int x, int y, int w, int h, TBpp32 c1, TBpp32 c2, int count, double dr1, double dr2, int seed, RandomType type)
    {
      Random rnd = new Random(seed);
      for (int k = 0; k < count; k++)
      {
        double px, py;
        RandomPoint(rnd, type, k, count, x, y, w, h, out px, out py);
        TBpp32 c = Lerp(c1, c2, rnd.NextDouble());
        double r = dr1 + (dr2 - dr1) * rnd.NextDouble();
        CImage32_Circle(img, px, py, r, c, 255, true);
      }
    }

    /// <summary>
    /// count rays from dx, dy spread over angleRange from angleBegin (distance jitters each ray's
    /// angle, in shares of the spacing). Each ray is a diamond width wide at lineFat (0..1) of its
    /// length; it starts offset percent of length out (plus up to offsetRand tenths of length at
    /// random), is length long (varied by lengthRand shares at random) and swells with waveCount
    /// waves of waveAmp round the circle.
    /// </summary>
    public static void Painter_RadialLight(CImage32 img, double dx, double dy, TBpp32 c, double width,
      double angleBegin, double angleRange, double distance, int count, double offset, double offsetRand,
      double length, double lengthRand, double lineFat, int waveCount, double waveAmp, int seed)
    {
      Random rnd = new Random(seed);
      for (int k = 0; k < count; k++)
      {
        double a = angleBegin + angleRange * (k + 0.5 + (rnd.NextDouble() - 0.5) * distance) / count;
        double len = length * Math.Max(0.0, 1.0 + lengthRand * (rnd.NextDouble() - 0.5));
        double r0 = length * (offset / 100.0 + offsetRand * rnd.NextDouble() / 10.0);
        if (waveCount > 0)
          len *= 1.0 + waveAmp * Math.Sin(waveCount * a);
        double cs = Math.Cos(a), sn = Math.Sin(a);
        Painter_LineDia(img, dx + cs * r0, dy + sn * r0, dx + cs * (r0 + len), dy + sn * (r0 + len), width, lineFat, c);
      }
    }
  }
}
