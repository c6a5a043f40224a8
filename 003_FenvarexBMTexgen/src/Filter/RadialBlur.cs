/*
 * Filter node that blurs src into dst radially around a center point with
 * Engine.Filter.RadialBlur. The center is stored as an offset from -100 to 100 on each axis,
 * default 0. The blur length is a percentage from 0 to 100, default 50. All three values are
 * converted against dst when Execute runs.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class RadialBlur : FilterBase
  {
    #region public
    public RadialBlur()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.RadialBlur; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }

    [CategoryDisplayName("Position")]
    [DoubleTypeClamp(-100.0, 100.0)]
    [PropertyDisplayName("X")]
    public DoubleType X
    {
      get { return X_; }
      set { X_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Position")]
    [DoubleTypeClamp(-100.0, 100.0)]
    [PropertyDisplayName("Y")]
    public DoubleType Y
    {
      get { return Y_; }
      set { Y_ = value; SetDirty(); }
    }

    [DoubleTypeClamp(0.0, 100.0)]
    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Length")]
    public DoubleType Length
    {
      get { return Length_; }
      set { Length_ = value; SetDirty(); }
    }


    #endregion

    #region override public
    
    public override void Execute(Image dst, Image src)
    {
      // Adding 50 shifts each offset so that the default 0 becomes 50, and the stored range of
      // -100 to 100 reaches the helpers as -50 to 150. Only the two center coordinates are
      // truncated to int; the length stays a double.
      Engine.Filter.RadialBlur( dst.Instance, src.Instance, (int)ElementBase.ImageWidthPercentToImageWidth( X_.Value + 50.0,dst),
                                                            (int)ElementBase.ImageHeightPercentToImageHeight( Y_.Value+50.0,dst),
                                                            ElementBase.ImageWidthPercentToImageWidth( Length_.Value,dst));

    }

    public override void OnLoadProject()
    {
      X_.SetClamp(-100.0, 100.0);
      Y_.SetClamp(-100.0, 100.0);
      Length_.SetClamp(0.0, 100.0);
    }

    #endregion
    #region private
    
    private DoubleType X_ = new DoubleType(0.0,-100.0,100.0);

    private DoubleType Y_ = new DoubleType(0.0,-100.0,100.0);

    private DoubleType Length_ = new DoubleType( 50.0, 0.0, 100.0 );

    #endregion
  }
}
