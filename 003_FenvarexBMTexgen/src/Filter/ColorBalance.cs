/*
 * Filter node that adjusts the red, green and blue balance of src into dst through
 * Engine.Filter.ColorBalance. Each channel is a percentage from 0 to 100 that starts at 50.
 * Execute scales each one by 512 and passes it through ElementBase.PercentToValue before the call.
 * OnLoadProject restores the same 0 to 100 bounds on the stored values.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class ColorBalance : FilterBase
  {
    #region public

    public ColorBalance()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.ColorBalance; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }

    [DoubleTypeClamp(0.0, 100.0)]
    [CategoryDisplayName("Color")]
    [PropertyDisplayName("R")]
    public DoubleType R
    {
      get { return R_; }
      set { R_ = value; SetDirty(); }
    }

    [DoubleTypeClamp(0.0, 100.0)]
    [CategoryDisplayName("Color")]
    [PropertyDisplayName("G")]
    public DoubleType G
    {
      get { return G_; }
      set { G_ = value; SetDirty(); }
    }

    [DoubleTypeClamp(0.0, 100.0)]
    [CategoryDisplayName("Color")]
    [PropertyDisplayName("B")]
    public DoubleType B
    {
      get { return B_; }
      set { B_ = value; SetDirty(); }
    }
    #endregion

    #region override public

    public override void Execute(Image dst, Image src)
    {
      // Each percentage is multiplied by 512 before conversion, so the default 50 enters
      // PercentToValue as 25600 and the maximum 100 enters it as 51200.
      Engine.Filter.ColorBalance( dst.Instance, src.Instance, ElementBase.PercentToValue(R_.Value * 512.0),
                                                              ElementBase.PercentToValue(G_.Value * 512.0),
                                                              ElementBase.PercentToValue(B_.Value * 512.0) );
    }

    public override void OnLoadProject()
    {
      R_.SetClamp(0.0,100.0);
      G_.SetClamp(0.0,100.0);
      B_.SetClamp(0.0,100.0);
    }

    #endregion

    #region private

    private DoubleType R_ = new DoubleType(50.0, 0.0, 100.0);

    private DoubleType G_ = new DoubleType(50.0, 0.0, 100.0);

    private DoubleType B_ = new DoubleType(50.0, 0.0, 100.0);

    #endregion
  }
}
