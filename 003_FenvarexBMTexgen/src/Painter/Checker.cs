/*
 * Painter node that draws a checkerboard of two colors into dst with Engine.Painter.Checker. The
 * square size comes from a width percentage from 0 to 100, default 16. The node takes no input
 * image, and PainterBase clears dst to the background color before this Execute runs.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Painter
{
  [Serializable]
  public class Checker : PainterBase
  {
    #region public
    public Checker()
      :base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.Checker; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }
    #endregion
    #region Property
    #region public
    [CategoryDisplayName("Color")]
    [PropertyDisplayName("Color1")]
    public ColorType Color1
    {
      get { return Color1_; }
      set { Color1_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Color")]
    [PropertyDisplayName("Color2")]
    public ColorType Color2
    {
      get { return Color2_; }
      set { Color2_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Size")]
    [PropertyDisplayName("Width")]
    [DoubleTypeClamp(0.0, 100.0)]
    public DoubleType Width
    {
      get { return Width_; }
      set { Width_ = value; SetDirty(); }
    }
    #endregion
    #region private
    /// <summary>
    /// The default colors are an opaque light gray and an opaque lighter gray.
    /// </summary>
    private ColorType Color1_ = new ColorType(System.Drawing.Color.FromArgb(0xff, 0xc0, 0xc0, 0xc0 ));

    private ColorType Color2_ = new ColorType(System.Drawing.Color.FromArgb(0xff, 0xf0, 0xf0, 0xf0));

    private DoubleType Width_ = new DoubleType(16.0, 0.0, 100.0);
    #endregion
    #endregion

    #region override public

    public override void Execute(Image dst)
    {
      // The width is converted against dst and truncated to int, so any fractional pixel count is
      // dropped toward zero.
      Engine.Painter.Checker( dst.Instance, Color1_.Value, Color2_.Value ,(int)ElementBase.ImageWidthPercentToImageWidth(Width_.Value, dst) );
    }

    #endregion

    public override void OnLoadProject()
    {
      // Restores the 0 to 100 bound on the width after a project is loaded.
      Width_.SetClamp(0.0,100.0);
    }
  }
}
