/*
 * Filter node that offsets hue and scales saturation and value of src into dst through
 * Engine.Filter.HSV. Hue is kept in degrees from 0 to 360 with a default of 180. Saturation and
 * value are percentages from 0 to 500 with a default of 100, and each is passed through
 * PercentToValue.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class HSV : FilterBase
  {
    #region public
    public HSV()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.HSV; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }

    [DoubleTypeClamp(0.0, 360.0)]
    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("ADD H")]
    public DoubleType AddH
    {
      get { return AddH_; }
      set { AddH_ = value; SetDirty(); }
    }

    [DoubleTypeClamp(0.0, 500.0)]
    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("MULT S")]
    public DoubleType MulS
    {
      get { return MulS_; }
      set { MulS_ = value; SetDirty(); }
    }

    [DoubleTypeClamp(0.0, 500.0)]
    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("MULT V")]
    public DoubleType MulV
    {
      get { return MulV_; }
      set { MulV_ = value; SetDirty(); }
    }

    #endregion

    #region override public

    public override void Execute(Image dst, Image src)
    {
      // The hue offset reaches the engine in raw degrees with no radian conversion, unlike the
      // angles in MotionBlur and RotZoom. The two factors follow the S then V order of the
      // properties.
      Engine.Filter.HSV( dst.Instance, src.Instance, AddH_.Value, ElementBase.PercentToValue(MulS_.Value), ElementBase.PercentToValue(MulV_.Value) );
    }

    public override void OnLoadProject()
    {
      AddH_.SetClamp(0.0, 360.0);
      MulS_.SetClamp(0.0, 500.0);
      MulV_.SetClamp(0.0, 500.0);
    }
    #endregion

    #region private

    private DoubleType AddH_ = new DoubleType(180.0, 0.0, 360.0);

    private DoubleType MulS_ = new DoubleType(100.0, 0.0, 500.0);

    private DoubleType MulV_ = new DoubleType(100.0, 0.0, 500.0);

    #endregion
  }
}
