/*
 * Shows a double as a horizontal slider with a text label. The slider holds a decimal, so Value
 * converts on every read and write. The label shows two decimals through DoubleType.ToStringPoint.
 * Each slider change refreshes the label and is passed on as ValueChanged.
 */
using System;
using System.Windows.Forms;

namespace Fenvarex.BM.Texgen
{
    public partial class CTRL_DoubleType : UserControl
    {
        public event EventHandler ValueChanged;

        public CTRL_DoubleType()
        {
            InitializeComponent();
            // Default range of -10000..10000; DoubleTypeEditor overwrites both bounds before it
            // sets Value.
            Minimum = -10000;
            Maximum = 10000;
        }

        public double Value {
            get {
                return (double)Slider.Value;
            }
            set {
                // The explicit double-to-decimal cast throws OverflowException for NaN, for
                // infinities and for magnitudes beyond decimal's range.
                Slider.Value = (decimal)value;
                ValueLabel.Text = DoubleType.ToStringPoint((double)Slider.Value);
            }
        }

        public double Minimum {
            get {
                return (double)Slider.Minimum;
            }
            set {
                Slider.Minimum = (decimal)value;
            }
        }

        public double Maximum {
            get {
                return (double)Slider.Maximum;
            }
            set {
                Slider.Maximum = (decimal)value;
            }
        }

        private void Slider_ValueChanged(object sender, EventArgs e)
        {
            ValueLabel.Text = DoubleType.ToStringPoint(Value);
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
