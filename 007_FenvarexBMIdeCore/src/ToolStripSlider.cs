/*
 * Hosts a TimelineScaleSlider on a ToolStrip and exposes its decimal Value. It re-raises the
 * slider's ValueChanged with this item as sender, so handlers see the ToolStrip item rather than
 * the inner control.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Fenvarex.BM.IdeCore
{
  [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
  public class ToolStripSlider : ToolStripControlHost
  {
    public event EventHandler ValueChanged;

    public decimal Value
    {
      get { return ((TimelineScaleSlider)Control).Value; }
      set { ((TimelineScaleSlider)Control).Value = value; }
    }

    public ToolStripSlider()
      : base( new TimelineScaleSlider() )
    {
      ((TimelineScaleSlider)Control).ValueChanged += new EventHandler( (s, e) => { if ( ValueChanged != null ) { ValueChanged( this, EventArgs.Empty ); } } );
    }
  }
}
