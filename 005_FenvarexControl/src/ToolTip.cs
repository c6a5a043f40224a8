/*
 * A Windows Forms tooltip subclass that adds only the standard tooltip's toolbox icon.
 */
using System.Drawing;

namespace Fenvarex.Control 
{ 
    [ToolboxBitmap(typeof(System.Windows.Forms.ToolTip))]
    public class ToolTip : System.Windows.Forms.ToolTip
    {
        public ToolTip()
            :base()
        {
        }
    }
}
