/*
 * Button that shortens text that does not fit with an ellipsis and paints with BackColor instead
 * of the visual style color.
 */
using System.Windows.Forms;

namespace Fenvarex.Control
{
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Button))]
    public class Button : System.Windows.Forms.Button
    {
        public Button()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Button
            // 
            this.AutoEllipsis = true;
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);

        }
    }
}
