/*
 * Abstract base for painter nodes, which take no inputs and generate their image from their own
 * parameters. When the node is dirty or forced, the overridden Execute clears dst to BackColor,
 * calls the subclass's single-argument Execute and caches the result in this.Image. Otherwise it
 * copies the cached image into dst.
 */
using System;
using System.ComponentModel;

namespace Fenvarex.BM.Texgen
{
  [Serializable]
  public abstract class PainterBase : ElementBase
  {

    #region public

    public PainterBase()
    {
    }

    public abstract void Execute(Image dst);
    #endregion

    #region Property
    #region public
    public override System.Drawing.Brush HeaderBrush { get { return header_brush_; } }

    [Browsable(false)]
    public override int MaxInputCount { get { return 0; } }

    [CategoryDisplayName("BackBround")]
    [PropertyDisplayName("Color")]
    public ColorType BackColor
    {
      get { return BackColor_; }
      set { BackColor_ = value; SetDirty(); }
    }
    #endregion
    #region private

    /// <summary>
    /// A single static brush is shared by every painter's header.
    /// </summary>
    private static System.Drawing.Brush header_brush_ = new System.Drawing.SolidBrush(
      System.Drawing.Color.FromArgb(0xff, 0x33, 0x73, 0xc6));

    private ColorType BackColor_ = new ColorType(System.Drawing.Color.FromArgb(0,0,0,0));
    #endregion
    #endregion
  
    #region override public
    public override bool Execute(Image dst, Node[] in_list, bool is_force_execute)
    {
      bool is_dirty = IsDirty;
      if (is_dirty || is_force_execute)
      {
        dst.Instance.Clear(BackColor.Value);
        Execute(dst);
        this.Image.Instance.Copy(dst.Instance);
        this.Image.UpdateBitmap();
      }
      else
      {
        dst.Instance.Copy(this.Image.Instance);
      }
      // Dirty state is cleared on both paths. The method returns true if the node was dirty and
      // otherwise returns is_force_execute, which tells the caller whether fresh pixels were
      // drawn.
      ResetDirty();

      if (!is_dirty)
        return is_force_execute;
      return true;
    }
    public override void OnLoadProject()
    {
    }
    #endregion
  }
}
