/*
 * Hosts a WinForms CheckBox on a ToolStrip and exposes its Checked and Appearance properties. It
 * re-raises the box's CheckedChanged with this item as sender and empty event args.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Fenvarex.BM.IdeCore
{
  [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
  public class ToolStripCheckBox : ToolStripControlHost
  {
    public event EventHandler CheckedChanged;

    public bool Checked
    {
      get { return ((CheckBox)Control).Checked; }
      set { ((CheckBox)Control).Checked = value; }
    }

    public Appearance Appearance
    {
      get { return ((CheckBox)Control).Appearance; }
      set { ((CheckBox)Control).Appearance = value; }
    }

    /// <summary>
    /// The handler is attached in the constructor, so the event also fires when Checked is set in
    /// code, not only on clicks.
    /// </summary>
    public ToolStripCheckBox() : base( new CheckBox() )
    {
      ((CheckBox)Control).CheckedChanged += new EventHandler( (s, e) => { if ( CheckedChanged != null ) { CheckedChanged( this, EventArgs.Empty ); } } );
    }
  }
}
