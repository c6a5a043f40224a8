/*
 * Filter node that shifts hue and scales lightness and saturation of src into dst through
 * Engine.Filter.HLS. The hue offset is kept in degrees from 0 to 360 with a default of 180. The
 * saturation and lightness factors are percentages, from 0 to 500 and from 1 to 200 respectively,
 * both defaulting to 100, and each is converted with PercentToValue.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class HLS : FilterBase
  {
    #region public
    public HLS()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.HLS; } }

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

    [DoubleTypeClamp(1.0, 200.0)]
    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("MULT L")]
    public DoubleType MulL
    {
      get { return MulL_; }
      set { MulL_ = value; SetDirty(); }
    }

    #endregion

    #region override public

    public override void Execute(Image dst, Image src)
    {
      // The hue offset goes in as raw degrees. The lightness factor is passed before the
      // saturation factor, which matches the H-L-S order of the name rather than the order in
      // which the properties are declared, so keep this order when editing.
      Engine.Filter.HLS( dst.Instance, src.Instance, AddH_.Value, ElementBase.PercentToValue(MulL_.Value), ElementBase.PercentToValue(MulS_.Value) );
    }

    public override void OnLoadProject()
    {
      AddH_.SetClamp(0.0, 360.0);
      MulS_.SetClamp(0.0, 500.0);
      MulL_.SetClamp(1.0, 200.0);
    }
    #endregion

    #region private

    private DoubleType AddH_ = new DoubleType(180.0, 0.0, 360.0);

    private DoubleType MulS_ = new DoubleType(100.0, 0.0, 500.0);

    private DoubleType MulL_ = new DoubleType(100.0, 1.0, 200.0);


    #endregion
  }
}
