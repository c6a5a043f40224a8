/*
 * Filter node that blurs src into dst with Engine.Filter.GaussBlur, using one length bounded to 1
 * through 20 with a default of 1.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class GaussBlur : FilterBase
  {
    #region public

    public GaussBlur()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.GaussBlur; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }

    [DoubleTypeClamp(1.0, 20.0)]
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
      // The length is converted against dst rather than src, so the blur follows the destination
      // image. It is passed as a double, with no truncation to int.
      Engine.Filter.GaussBlur( dst.Instance, src.Instance ,ElementBase.ImageWidthPercentToImageWidth(Length_.Value, dst) );
    }

    public override void OnLoadProject()
    {
      Length_.SetClamp(1.0, 20.0);
    }
    #endregion

    #region private

    private DoubleType Length_ = new DoubleType(1.0, 1.0, 20.0);

    #endregion
  }
}
