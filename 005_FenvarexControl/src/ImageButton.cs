/*
 * Derives from the ellipsis-trimming Button above and adds nothing of its own.
 */
using System.Windows.Forms;

namespace Fenvarex.Control
{
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Button))]
    public class ImageButton : Fenvarex.Control.Button
    {
        public ImageButton()
        {
        }
    }
}
