/*
 * Wraps a Slider in a user control that exposes its Value and re-raises its ValueChanged. The
 * slider is kept vertically centered when the control is resized.
 */
using Fenvarex.Control;
using System;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    public partial class TimelineScaleSlider : UserControl
    {
        public event EventHandler ValueChanged;

        public TimelineScaleSlider()
        {
            InitializeComponent();
        }

        public decimal Value
        {
            get { return Slider.Value; }
            set { Slider.Value = value; }
        }

        private void TimelineScaleSlider_SizeChanged(object sender, EventArgs e)
        {
            // For example, a height of 44 with a slider 13 high gives Top = 31 / 2 = 15 by integer
            // division.
            Slider.Top = (this.Height - Slider.Height) / 2;
        }

        private void Slider_ValueChanged(object sender, EventArgs e)
        {
            // The sender becomes this control, the event args are passed through, and nothing
            // happens when there are no subscribers.
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }
}
