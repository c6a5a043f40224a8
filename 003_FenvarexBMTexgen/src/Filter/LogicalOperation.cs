/*
 * Filter node that combines src with one constant color using an operator chosen from
 * Engine.LogicalOperationType, writing the result into dst. It keeps no DoubleType fields and does
 * not override OnLoadProject.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class LogicalOperation : FilterBase
  {
    #region public

    public LogicalOperation()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.LogicalOperation; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }

    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Type")]
    public Engine.LogicalOperationType Type
    {
      get { return Type_; }
      set { Type_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Color")]
    public ColorType Color
    {
      get { return Color_; }
      set { Color_ = value; SetDirty(); }
    }


    #endregion

    #region override public

    public override void Execute(Image dst, Image src)
    {
      // Type_ is handed over as the enum value itself, with none of the percentage conversion the
      // other filters apply.
      Engine.Filter.LogicalOperation( dst.Instance, src.Instance, Type_, Color_.Value );
    }
    #endregion

    #region private

    private Engine.LogicalOperationType Type_ = Engine.LogicalOperationType.Or;

    /// <summary>
    /// The default color has an alpha of 0 and red, green and blue of 255.
    /// </summary>
    private ColorType Color_ = new ColorType( System.Drawing.Color.FromArgb(0,255,255,255) );

    #endregion
  }
}
