/*
 * Wraps a colour picker in a user control. Value reads and writes the picker's colour as a
 * System.Drawing.Color, and each picker ColorChange is raised again as ValueChanged with this
 * control as the sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.BM.Texgen
{
    public partial class CTRL_Color : UserControl
    {
        public event EventHandler ValueChanged;
        public CTRL_Color()
        {
            InitializeComponent();
        }

        public Color Value
        {
            get {
                return ColorPicker.Color.Color;
            }
            set {
                ColorPicker.Color = new Fenvarex.Control.DecimalColor(value);
            }
        }

        private void ColorPicker_ColorChange(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
