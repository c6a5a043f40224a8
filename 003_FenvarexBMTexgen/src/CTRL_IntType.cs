/*
 * Shows an int as a horizontal slider with a text label. Value reads the slider's decimal back
 * with an explicit cast, which truncates toward zero, so a slider value of 2.7 reads as 2. Each
 * slider change refreshes the label with that int and is passed on as ValueChanged.
 */
using System;
using System.Windows.Forms;

namespace Fenvarex.BM.Texgen
{
    public partial class CTRL_IntType : UserControl
    {
        public event EventHandler ValueChanged;
        public CTRL_IntType()
        {
            InitializeComponent();
            // Default range of -10000..10000; IntTypeEditor overwrites both bounds before it sets
            // Value.
            Minimum = -10000;
            Maximum = 10000;
        }

        public int Value {
            get {
                return (int)Slider.Value;
            }
            set {
                Slider.Value = (decimal)value;
                ValueLabel.Text = Slider.Value.ToString();
            }
        }

        public int Minimum {
            get {
                return (int)Slider.Minimum;
            }
            set {
                Slider.Minimum = (decimal)value;
            }
        }

        public int Maximum {
            get {
                return (int)Slider.Maximum;
            }
            set {
                Slider.Maximum = (decimal)value;
            }
        }

        private void Slider_ValueChanged(object sender, EventArgs e)
        {
            ValueLabel.Text = Value.ToString();
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
