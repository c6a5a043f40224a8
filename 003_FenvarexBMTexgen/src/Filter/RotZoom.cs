/*
 * Filter node that rotates and scales src into dst around a center point through
 * Engine.Filter.RotZoom. The angle is stored in degrees, from 0 to 360 with a default of 45. The
 * scale is a percentage, from 0 to 400 with a default of 50. The center is an offset from -100 to
 * 100 on each axis. Two flags, both on by default, select antialiasing and repeat. Execute
 * converts every value at call time, and OnLoadProject restores the four numeric bounds.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class RotZoom : FilterBase
  {
    #region public

    public RotZoom()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.RotZoom; } }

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

    [DoubleTypeClamp(0.0, 400.0)]
    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Scale")]
    public DoubleType Scale
    {
      get { return Scale_; }
      set { Scale_ = value; SetDirty(); }
    }

    [DoubleTypeClamp(-100.0, 100.0)]
    [CategoryDisplayName("Position")]
    [PropertyDisplayName("X")]
    public DoubleType X
    {
      get { return X_; }
      set { X_ = value; SetDirty(); }
    }

    [DoubleTypeClamp(-100.0, 100.0)]
    [CategoryDisplayName("Position")]
    [PropertyDisplayName("Y")]
    public DoubleType Y
    {
      get { return Y_; }
      set { Y_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("AntiAliasing")]
    public bool Antialiasing
    {
      get { return Antialiasing_; }
      set { Antialiasing_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Repeat")]
    public bool Repeat
    {
      get { return Repeat_; }
      set { Repeat_ = value; SetDirty(); }
    }
    #endregion

    #region override public
    public override void Execute(Image dst, Image src)
    {
      // The angle goes through AngleToRadian and the scale through PercentToValue. The center
      // offsets are shifted by 50, so the default 0 becomes 50 and the range -100 to 100 becomes
      // -50 to 150 before conversion against dst and truncation to int. The two flags sit between
      // the scale and the center in the engine's argument order.
      Engine.Filter.RotZoom( dst.Instance, src.Instance, ElementBase.AngleToRadian( Angle_.Value ), ElementBase.PercentToValue(Scale_.Value),
                                                         Antialiasing_, Repeat_,
                                                        (int)ElementBase.ImageWidthPercentToImageWidth( X_.Value + 50.0,dst),
                                                        (int)ElementBase.ImageHeightPercentToImageHeight( Y_.Value + 50.0,dst ) );
    }

    public override void OnLoadProject()
    {
      Angle_.SetClamp(0.0, 360.0);
      Scale_.SetClamp(0.0, 400.0);
      X_.SetClamp(-100.0, 100.0);
      Y_.SetClamp(-100.0, 100.0);
    }

    #endregion
    #region private

    private DoubleType Angle_ = new DoubleType(45.0, 0.0, 360.0);

    private DoubleType Scale_ = new DoubleType(50.0, 0.0, 400.0);

    private DoubleType X_ = new DoubleType(0.0, -100.0, 100.0);

    private DoubleType Y_ = new DoubleType(0.0, -100.0, 100.0);

    private bool Antialiasing_ = true;

    private bool Repeat_ = true;

    #endregion    
  }
}
