/*
 * A MenuStrip whose background gradient begins and ends at the system control colour, giving a
 * flat strip; the other renderer colours are inherited.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Fenvarex.Control
{
    [ToolboxBitmap( typeof( System.Windows.Forms.MenuStrip ) )]
    public class MenuStrip : System.Windows.Forms.MenuStrip
    {
        public MenuStrip()
        {
            // The renderer is set at construction, so assigning another Renderer later drops the
            // flat colours.
            Renderer = new ToolStripProfessionalRenderer( new ProfessionalColorTableEx() );
        }

        private class ProfessionalColorTableEx : ProfessionalColorTable
        {
            public override Color MenuStripGradientBegin
            {
                get
                {
                    return SystemColors.Control;
                }
            }

            public override Color MenuStripGradientEnd
            {
                get
                {
                    return SystemColors.Control;
                }
            }
        }
    }
}
