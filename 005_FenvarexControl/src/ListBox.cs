/*
 * Subclass of the standard WinForms list box with an empty constructor and no added members.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Fenvarex.Control
{
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.ListBox))]
    public class ListBox :　System.Windows.Forms.ListBox
    {
        public ListBox()
        {
        }
    }
}
