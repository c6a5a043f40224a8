/*
 * Filter node that applies a mosaic to a rectangle of src and writes the result into dst. The
 * rectangle's position and size and the cell size are all stored as percentages. Before the call
 * to Engine.Filter.Mosaic, each one is converted against dst by width or height and truncated to
 * int. The area defaults to 100 by 100 and the cell size defaults to 2.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class Mosaic : FilterBase
  {
    #region public

    public Mosaic()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.Mosaic; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }

    [CategoryDisplayName("Position")]
    [DoubleTypeClamp(0.0, 100.0)]
    [PropertyDisplayName("X")]
    public DoubleType X
    {
      get { return X_; }
      set { X_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Position")]
    [DoubleTypeClamp(0.0, 100.0)]
    [PropertyDisplayName("Y")]
    public DoubleType Y
    {
      get { return Y_; }
      set { Y_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Area")]
    [DoubleTypeClamp(0.0, 100.0)]
    [PropertyDisplayName("Width")]
    public DoubleType AreaWidth
    {
      get { return AreaWidth_; }
      set { AreaWidth_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Area")]
    [DoubleTypeClamp(0.0, 100.0)]
    [PropertyDisplayName("Height")]
    public DoubleType AreaHeight
    {
      get { return AreaHeight_; }
      set { AreaHeight_ = value; SetDirty(); }
    }
    
    [CategoryDisplayName("Basic")]
    [DoubleTypeClamp(0.0, 100.0)]
    [PropertyDisplayName("Size")]
    public DoubleType Width
    {
      get { return Width_; }
      set { Width_ = value; SetDirty(); }
    }
    #endregion

    #region override public
    public override void Execute(Image dst, Image src)
    {
      // X, the area width and the cell size use the width helper, while Y and the area height use
      // the height helper, so on a non-square dst the cell size follows the horizontal dimension
      // only. Each (int) cast drops the fractional part toward zero.
      Engine.Filter.Mosaic( dst.Instance, src.Instance, (int)ElementBase.ImageWidthPercentToImageWidth( X_.Value, dst),
                                                              (int)ElementBase.ImageHeightPercentToImageHeight( Y_.Value, dst),
                                                              (int)ElementBase.ImageWidthPercentToImageWidth( AreaWidth_.Value , dst),
                                                              (int)ElementBase.ImageHeightPercentToImageHeight(AreaHeight_.Value, dst),
                                                              (int)ElementBase.ImageWidthPercentToImageWidth(Width_.Value, dst) );
    }

    public override void OnLoadProject()
    {
      // Bounds are restored on load for all five values; keep them in step with the
      // DoubleTypeClamp attributes above.
      X_.SetClamp(0.0, 100.0);
      Y_.SetClamp(0.0, 100.0);
      AreaWidth_.SetClamp(0.0, 100.0);
      AreaHeight_.SetClamp(0.0, 100.0);
      Width_.SetClamp(0.0, 100.0);
    }
    #endregion

    #region private

    private DoubleType X_ = new DoubleType(0.0,-100.0,100.0);

    private DoubleType Y_ = new DoubleType(0.0,-100.0,100.0);

    /// <summary>
    /// The area width and height both start at the top of their 0 to 100 range.
    /// </summary>
    private DoubleType AreaWidth_ = new DoubleType(100.0,0.0,100.0);

    private DoubleType AreaHeight_ = new DoubleType(100.0,0.0,100.0);

    /// <summary>
    /// The cell size, shown to the user as Size, defaults to 2.
    /// </summary>
    private DoubleType Width_ = new DoubleType(2.0, 0.0, 100.0);

    #endregion
  }
}
