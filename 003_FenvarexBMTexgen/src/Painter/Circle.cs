/*
 * Painter node that draws one circle into dst with Engine.Painter.Circle. Its center is an offset
 * from -100 to 100 on each axis, default 0. Its radius is a percentage from 0 to 100, default 50.
 * The color defaults to white and antialiasing defaults to on. Conversion to the size of dst
 * happens in Execute, and OnLoadProject restores the three numeric bounds.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen.Painter
{
  [Serializable]
  public class Circle : PainterBase
  {
    #region public
    public Circle()
      :base()
    {
    }

    [Browsable(false)]
    public static string Name { get { return Resources.String.Circle; } }

    [Browsable(false)]
    public override string HeaderCaption { get { return Name; } }
    #endregion

    #region Property
    #region public
    
    [CategoryDisplayName("Position")]
    [PropertyDisplayName("X")]
    [DoubleTypeClamp(-100.0, 100.0)]
    public DoubleType X
    {
      get { return X_; }
      set { X_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Position")]
    [PropertyDisplayName("Y")]
    [DoubleTypeClamp(-100.0, 100.0)]
    public DoubleType Y
    {
      get { return Y_; }
      set { Y_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Radius")]
    [DoubleTypeClamp(0.0, 100.0)]
    public DoubleType Radius
    {
      get { return Radius_; }
      set { Radius_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("Color")]
    public ColorType Color
    {
      get { return Color_; }
      set { Color_ = value; SetDirty(); }
    }

    [CategoryDisplayName("Basic")]
    [PropertyDisplayName("AntiAliasing")]
    [DoubleTypeClamp(0.0, 100.0)]
    public bool Antialiasing
    {
      get { return Antialiasing_; }
      set { Antialiasing_ = value; SetDirty(); }
    }
    #endregion
    #region private

    private DoubleType X_ = new DoubleType(0.0, -100.0, 100.0);

    private DoubleType Y_ = new DoubleType(0.0, -100.0, 100.0);

    private DoubleType Radius_ = new DoubleType(50.0, 0.0, 100.0);

    private ColorType Color_ = new ColorType(System.Drawing.Color.White);

    private bool Antialiasing_ = true;
    #endregion
    #endregion

    #region override public

    public override void Execute(Image dst)
    {
      // The center offsets are shifted by 50, so the default 0 is converted as 50. The radius is
      // halved first, so the default 50 is converted as 25, and the radius uses the width helper
      // just as X does. All values stay doubles, and a separate alpha argument is fixed at 255.
      Engine.Painter.Circle( dst.Instance, ElementBase.ImageWidthPercentToImageWidth(X_.Value + 50.0,dst),
                                           ElementBase.ImageHeightPercentToImageHeight(Y_.Value + 50.0,dst),
                                           ElementBase.ImageWidthPercentToImageWidth( Radius_.Value/2.0,dst ),
                                           Color_.Value, (byte)255, Antialiasing_ );
    }

    public override void OnLoadProject()
    {
      // Keep these bounds matched to the DoubleTypeClamp attributes and the field initializers.
      X_.SetClamp(-100.0, 100.0);
      Y_.SetClamp(-100.0, 100.0);
      Radius_.SetClamp(0.0, 100.0);
    }
    #endregion

  }
}
