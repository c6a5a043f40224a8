/*
 * Filter node that builds a normal map from src into dst with Engine.Filter.NormalMap. The wrap
 * mode and filter are engine enums that are passed through unchanged. Four per-channel weights,
 * percentages from 0 to 100, are each converted with PercentToValue. The weights default to 30 for
 * red, green and blue and to 0 for alpha. Every setter marks the node dirty, and OnLoadProject
 * restores the 0 to 100 bounds on the four weights.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class NormalMap : FilterBase
  {
    #region public

    public NormalMap()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.NormalMap; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }

    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Repeat")]
    public Engine.NormalMapWrapMode WrapMode
    {
      get { return WrapMode_; }
      set { WrapMode_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Filter")]
    public Engine.NormalMapFilter Filter
    {
      get { return Filter_; }
      set { Filter_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Weight")]
    [PropertyDisplayName("R")]
    public DoubleType WeightR
    {
      get { return WeightR_; }
      set { WeightR_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Weight")]
    [PropertyDisplayName("G")]
    public DoubleType WeightG
    {
      get { return WeightG_; }
      set { WeightG_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Weight")]
    [PropertyDisplayName("B")]
    public DoubleType WeightB
    {
      get { return WeightB_; }
      set { WeightB_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Weight")]
    [PropertyDisplayName("A")]
    public DoubleType WeightA
    {
      get { return WeightA_; }
      set { WeightA_ = value; SetDirty(); }
    }
    #endregion

    #region override public

    public override void Execute(Image dst, Image src)
    {
      // Arguments go in this order: wrap mode, filter, then the R, G, B and A weights. Reordering
      // them would give one channel's weight to another.
      Engine.Filter.NormalMap( dst.Instance, src.Instance, WrapMode_, Filter_, ElementBase.PercentToValue(WeightR_.Value),
                                                                          ElementBase.PercentToValue(WeightG_.Value),
                                                                          ElementBase.PercentToValue(WeightB_.Value),
                                                                          ElementBase.PercentToValue(WeightA_.Value) ); 
    }

    public override void OnLoadProject()
    {
      WeightR_.SetClamp(0.0,100.0);
      WeightG_.SetClamp(0.0,100.0);
      WeightB_.SetClamp(0.0,100.0);
      WeightA_.SetClamp(0.0,100.0);
    }
    #endregion

    #region private
    
    /// <summary>
    /// Loop and Fine are the defaults behind the Repeat and Filter properties shown to the user.
    /// </summary>
    private Engine.NormalMapWrapMode WrapMode_ = Engine.NormalMapWrapMode.Loop;

    private Engine.NormalMapFilter Filter_ = Engine.NormalMapFilter.Fine;

    private DoubleType WeightR_ = new DoubleType( 30.0, 0.0, 100.0 );

    private DoubleType WeightG_ = new DoubleType(30.0, 0.0, 100.0);

    private DoubleType WeightB_ = new DoubleType(30.0, 0.0, 100.0);

    /// <summary>
    /// The alpha weight starts at 0, unlike the other three, which start at 30.
    /// </summary>
    private DoubleType WeightA_ = new DoubleType(0.0, 0.0, 100.0);
    #endregion
  }
}
