/*
 * Filter node that posterizes src into dst with an integer step count from 1 to 16, default 10,
 * passed to Engine.Filter.Posterization without conversion.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class Posterization : FilterBase
  {
    #region public

    public Posterization()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.Posterization; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }

    [CategoryDisplayName("Basic")]
    [IntTypeClamp(1,16 )]
    [PropertyDisplayName("StepCount")]
    public IntType Step
    {
      get { return Step_; }
      set { Step_ = value; SetDirty(); }
    }
    #endregion

    #region override public

    public override void Execute(Image dst, Image src)
    {
      Engine.Filter.Posterization( dst.Instance, src.Instance, Step_.Value );
    }

    public override void OnLoadProject()
    {
      // The step count is an IntType, so its bounds are whole numbers, and the lower bound of 1
      // keeps it from reaching zero.
      Step_.SetClamp(1,16);
    }
    #endregion

    #region private

    private IntType Step_ = new IntType( 10, 1, 16 );

    #endregion
  }
}
