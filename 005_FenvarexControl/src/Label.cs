/*
 * Subclass of the standard WinForms label with an empty constructor and no added members.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Label))]
    public class Label : System.Windows.Forms.Label
    {
        public Label() 
        {
        }

    }

}
