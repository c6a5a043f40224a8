/*
 * Wraps the neet image engine behind managed classes: Image owns one neet.CImage32, and the static
 * Combiner, Utility and Filter classes convert arguments and forward each Image's Instance to a
 * neet function. Colors cross into the engine through Utility.ToBpp32, which packs a
 * System.Drawing.Color into a TBpp32, and several enum arguments are cast by value to neet's own
 * enum types. Callers create Images first, pass them as dst and sources, and dispose them last.
 * After ReleaseInstance or Dispose an Image's engine reference is null, so it must not be passed
 * on.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Fenvarex.BM.Texgen.Engine
{
  public partial class Image : IDisposable
  {
    /// <summary>
    /// The engine image that owns the pixel buffer. Width, Height and every operation
    /// read through it, so the Image is unusable once the instance has been released.
    /// </summary>
    neet.CImage32 instance_;
    /// <summary>
    /// Allocates a w by h engine image; w and h are not checked here, so any limits are those of
    /// neet.CImage32.
    /// </summary>
    public Image(int w, int h)
    {
      instance_ = new neet.CImage32(w, h);
    }
    /// <summary>
    /// Drops the reference without calling anything on the engine image; afterwards instance_ is
    /// null, so Width and Height throw NullReferenceException and no operation should receive this
    /// Image.
    /// </summary>
    public void ReleaseInstance()
    {
      instance_ = null;
    }
    void PrivateDispose()
    {
      ReleaseInstance();
    }
    public unsafe int Width
    { get { return instance_.width; } }
    public unsafe int Height
    { get { return instance_.height; } }
    /// <summary>
    /// This image goes first and src second, so this image is the one written; src must still hold
    /// its instance.
    /// </summary>
    public unsafe void Copy(Image src)
    {
      neet.CImage32_Copy(instance_, src.instance_);
    }
    public unsafe void Clear(Color color)
    {
      neet.TBpp32 value = Utility.ToBpp32(color);
      neet.CImage32_Clear(instance_, value);
    }
    public unsafe void Clear()
    {
      // TBpp32_U(0x0) is the same value ToBpp32 gives for Color.FromArgb(0, 0, 0, 0), so Clear()
      // matches Clear(Color.FromArgb(0, 0, 0, 0)).
      neet.TBpp32 value = neet.TBpp32_U(0x0);
      neet.CImage32_Clear(instance_, value);
    }
    /// <summary>
    /// Lets Combiner, Utility, Filter and Painter forward the engine image; it returns null after
    /// ReleaseInstance.
    /// </summary>
    internal unsafe neet.CImage32 Instance
    { get { return instance_; } }
    /// <summary>
    /// A new 32bpp ARGB bitmap of the pixels.
    /// </summary>
    public Bitmap Bitmap
    { get { return neet.CImage32_ToBitmap(instance_); } }
    /// <summary>
    /// Puts src over this image at the top left, by src's alpha.
    /// </summary>
    public void BltNormal(Image src)
    {
      neet.CImage32_BltNormal(instance_, src.instance_);
    }
    [HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose(bool disposing)
    {
      // Both branches end in ReleaseInstance, the disposing one through PrivateDispose, so
      // disposing twice only clears an already-null field.
      if (disposing)
      {
        PrivateDispose();
        return;
      }
      ReleaseInstance();
    }
    public void Dispose()
    {
      Dispose(true);
      // Since the instance is already released, the runtime is told not to run a finalizer for
      // this object.
      GC.SuppressFinalize(this);
    }
  }
  public class Combiner
  {
    public static unsafe void Displace(Image dst, Image src0, Image src1, int amp, bool aa, FilterClipType clip, Color clipColor)
    {
      // The clip color is converted and the clip enum cast by value even when clip is not
      // FilterClipType.Color.
      neet.TBpp32 clipColor_ = Utility.ToBpp32(clipColor);
      neet.Combiner_Displace(dst.Instance, src0.Instance, src1.Instance, amp, aa, (neet.TFilterClip)clip, clipColor_);
    }
    public static unsafe void DisplaceDiff(Image dst, Image src0, Image src1, int amp, bool aa, FilterClipType clip, Color clipColor)
    {
      neet.TBpp32 clipColor_ = Utility.ToBpp32(clipColor);
      neet.Combiner_DisplaceDiff(dst.Instance, src0.Instance, src1.Instance, amp, aa, (neet.TFilterClip)clip, clipColor_);
    }
    /// <summary>
    /// src1 at (in2x, in2y) with opacity alpha2 laid by type on src0 at (in1x, in1y) with opacity alpha1.
    /// </summary>
    public static void Combine(Image dst, Image src0, Image src1, CombineType type, int in1x, int in1y, int in2x, int in2y, byte alpha1, byte alpha2)
    {
      // CombineType is passed without a cast, so its numbers as declared are what the engine
      // receives.
      neet.Combiner_Combine(dst.Instance, src0.Instance, src1.Instance, type, in1x, in1y, in2x, in2y, alpha1, alpha2);
    }
  }
  public partial class Utility
  {
    internal static neet.TBpp32 ToBpp32(Color color)
    {
      // ToArgb packs alpha, red, green and blue from high byte to low; in the default unchecked
      // context the uint cast keeps the bits, so Color.Red, whose ToArgb is -65536, becomes
      // 0xFFFF0000.
      return neet.TBpp32_U((uint)color.ToArgb());
    }
    /// <summary>
    /// Copies src into dst, scaled to dst's size.
    /// </summary>
    public static void Copy(Image dst, Bitmap src)
    {
      // dst keeps its size, so it must be allocated at the wanted size before this call.
      neet.CImage32_FromBitmap(dst.Instance, src);
    }
  }
  public class Filter
  {
    public static unsafe void Mosaic(Image dst, Image src, int x, int y, int w, int h, int size)
    {
      // The engine call takes src before dst, the reverse of the wrapper's parameters; every blur
      // below forwards in the same order.
      neet.Filter_Mosaic(src.Instance, dst.Instance, x, y, w, h, size);
    }
    public static unsafe void MotionBlur(Image dst, Image src, double rad, double len)
    {
      neet.Filter_MotionBlur(src.Instance, dst.Instance, rad, len);
    }
    public static unsafe void RadialBlur(Image dst, Image src, int cx, int cy, double len)
    {
      neet.Filter_RadialBlur(src.Instance, dst.Instance, cx, cy, len);
    }
    public static unsafe void GaussBlur(Image dst, Image src, double ar)
    {
      neet.Filter_GaussianBlur(src.Instance, dst.Instance, ar);
    }
    public static unsafe void AmpBlurX(Image dst, Image src, AmpBlurType type, int range, int amp, FilterClipType clip, Color clipColor)
    {
      neet.TBpp32 clipColor_ = Utility.ToBpp32(clipColor);
      neet.Filter_AmpBlurX(src.Instance, dst.Instance, (neet.TAmpBlur)type, range, amp, (neet.TFilterClip)clip, clipColor_);
    }
    public static unsafe void AmpBlurY(Image dst, Image src, AmpBlurType type, int range, int amp, FilterClipType clip, Color clipColor)
    {
      neet.TBpp32 clipColor_ = Utility.ToBpp32(clipColor);
      neet.Filter_AmpBlurY(src.Instance, dst.Instance, (neet.TAmpBlur)type, range, amp, (neet.TFilterClip)clip, clipColor_);
    }
    public static unsafe void AmpBlurXY(Image dst, Image src, AmpBlurType type, int range, int amp, FilterClipType clip, Color clipColor)
    {
      neet.TBpp32 clipColor_ = Utility.ToBpp32(clipColor);
      neet.Filter_AmpBlurXY(src.Instance, dst.Instance, (neet.TAmpBlur)type, range, amp, (neet.TFilterClip)clip, clipColor_);
    }
    public static unsafe void HSV(Image dst, Image src, double addH, double mulS, double mulV)
    {
      // Filter_HSV gets only dst, so src reaches the result only through this Copy_c(dst, src)
      // step; HLS, LogicalOperation and ChannelSwitch follow the same copy-then-filter order.
      neet.Copy_c(dst.Instance, src.Instance);
      neet.Filter_HSV(dst.Instance, addH, mulS, mulV);
    }
    public static unsafe void HLS(Image dst, Image src, double addH,
      double mulL, double mulS)
    {
      neet.Copy_c(dst.Instance, src.Instance);
      neet.Filter_HLS(dst.Instance, addH, mulL, mulS);
    }
    public static unsafe void LogicalOperation(Image dst, Image src, LogicalOperationType type,
      Color value)
    {
      neet.Copy_c(dst.Instance, src.Instance);
      neet.TBpp32 l_value = Utility.ToBpp32(value);
      neet.Filter_LogicalOperation(dst.Instance, (neet.TFilterType)type, l_value);
    }
    public static unsafe void RotZoom(Image dst, Image src, double rad, double zoom, bool aa, bool repeat,
       int scx, int scy)
    {
      // Passes dst before src and has no copy step.
      neet.Filter_RotZoom(dst.Instance, src.Instance, rad, zoom, aa,
        repeat, scx, scy);
    }
    public static unsafe void ChannelSwitch(Image dst, Image src, ChannelSwitchType type_r, double value_r,
       ChannelSwitchType type_g, double value_g, ChannelSwitchType type_b, double value_b,
       ChannelSwitchType type_a, double value_a)
    {
      neet.Copy_c(dst.Instance, src.Instance);
      neet.Filter_ChannelSwitch(dst.Instance, (neet.ChannelSwitchType)type_r, value_r,
        (neet.ChannelSwitchType)type_g, value_g, (neet.ChannelSwitchType)type_b, value_b,
        (neet.ChannelSwitchType)type_a, value_a);
    }
    /// <summary>
    /// r, g and b are percentages; 100 leaves the channel unchanged.
    /// </summary>
    public static void Channel(Image dst, Image src, double r, double g, double b)
    {
      // Here and in the filters below, dst goes first and src second, with no copy step.
      neet.Filter_Channel(dst.Instance, src.Instance, r, g, b);
    }
    /// <summary>
    /// r, g and b run from 0 to 512; 256 leaves the channel unchanged.
    /// </summary>
    public static void ColorBalance(Image dst, Image src, double r, double g, double b)
    {
      neet.Filter_ColorBalance(dst.Instance, src.Instance, r, g, b);
    }
    public static void Gamma(Image dst, Image src, double gamma)
    {
      neet.Filter_Gamma(dst.Instance, src.Instance, gamma);
    }
    public static void Posterization(Image dst, Image src, int steps)
    {
      neet.Filter_Posterization(dst.Instance, src.Instance, steps);
    }
    public static void NormalMap(Image dst, Image src, NormalMapWrapMode wrap, NormalMapFilter filter,
       double weight_r, double weight_g, double weight_b, double weight_a)
    {
      neet.Filter_NormalMap(dst.Instance, src.Instance, wrap, filter, weight_r, weight_g, weight_b, weight_a);
    }
  }
}
