/*
 * Pass-through filter that copies src into dst unchanged. It has no parameters, so it has no
 * dirty-marking setters and no OnLoadProject override.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Filter
{
  [Serializable]
  public class Nop : FilterBase
  {
    #region public

    public Nop()
      : base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.Nop; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }
    #endregion
    #region override public
    
    public override void Execute(Image dst, Image src)
    {
      dst.Instance.Copy( src.Instance );
    }

    #endregion
  }
}
