/*
 * Filter node that blurs src into dst along one direction with Engine.Filter.MotionBlur. It uses
 * an angle in degrees, from 0 to 360 with a default of 30, and a length percentage, from 0 to 100
 * with a default of 50.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class MotionBlur : FilterBase
  {
    #region public

    public MotionBlur()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.MotionBlur; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }

    [DoubleTypeClamp(0.0, 360.0)]
    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Angle")]
    public DoubleType Angle
    {
      get { return Angle_; }
      set { Angle_ = value; SetDirty(); }
    }

    [DoubleTypeClamp(0.0, 100.0)]
    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Lenght")]
    public DoubleType Length
    {
      get { return Length_; }
      set { Length_ = value; SetDirty(); }
    }


    #endregion
    #region override public
    public override void Execute(Image dst, Image src)
    {
      // The angle is converted to radians with ElementBase.AngleToRadian, and the length is
      // converted against dst's width and passed as a double. Both conversions happen on every
      // Execute, so the stored fields always hold degrees and percentages.
      Engine.Filter.MotionBlur( dst.Instance, src.Instance, ElementBase.AngleToRadian(Angle_.Value), ElementBase.ImageWidthPercentToImageWidth(Length_.Value, dst) );
    }


    public override void OnLoadProject()
    {
      Angle_.SetClamp(0.0, 360.0);
      Length_.SetClamp(0.0, 100.0);
    }

    #endregion

    #region private
    
    private DoubleType Angle_ = new DoubleType(30.0, 0.0, 360.0);

    private DoubleType Length_ = new DoubleType(50.0, 0.0, 100.0);
    #endregion
  }
}
