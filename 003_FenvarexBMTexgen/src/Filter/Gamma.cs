/*
 * Filter node that applies gamma correction from src to dst, driven by a single percentage that is
 * bounded to 1 through 1000 and defaults to 100.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class Gamma : FilterBase
  {
    #region public

    public Gamma()
      :base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.Gamma; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }

    [DoubleTypeClamp(1.0,1000.0)]
    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("GammaValue")]
    public DoubleType Value
    {
      get { return Value_; }
      set { Value_ = value; SetDirty(); }
    }

    #endregion

    #region override public
    
    public override void Execute(Image dst, Image src)
    {
      // The stored percentage goes into PercentToValue unscaled, and its lower bound of 1 keeps it
      // above zero.
      Engine.Filter.Gamma( dst.Instance, src.Instance, ElementBase.PercentToValue(Value_.Value) );
    }

    public override void OnLoadProject()
    {
      Value_.SetClamp(1.0, 1000.0);
    }
    #endregion

    #region private

    private DoubleType Value_ = new DoubleType(100.0, 1.0, 1000.0);

    #endregion
  }
}
