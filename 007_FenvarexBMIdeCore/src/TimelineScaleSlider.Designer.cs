namespace Fenvarex.BM.IdeCore
{
    partial class TimelineScaleSlider
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Slider = new Fenvarex.Control.Slider();
            this.SuspendLayout();
            // 
            // Slider
            // 
            this.Slider.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Slider.Location = new System.Drawing.Point(3, 3);
            this.Slider.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.Slider.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.Slider.Name = "Slider";
            this.Slider.Orientation = Fenvarex.Control.Slider.OrientationType.Horizonal;
            this.Slider.Position = new decimal(new int[] {
            690262601,
            -1542810889,
            154886024,
            1835008});
            this.Slider.Size = new System.Drawing.Size(236, 13);
            this.Slider.TabIndex = 0;
            this.Slider.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Slider.ValueChanged += new System.EventHandler(this.Slider_ValueChanged);
            // 
            // TimelineScaleSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Slider);
            this.Name = "TimelineScaleSlider";
            this.Size = new System.Drawing.Size(242, 44);
            this.SizeChanged += new System.EventHandler(this.TimelineScaleSlider_SizeChanged);
            this.ResumeLayout(false);
        }

        private Fenvarex.Control.Slider Slider;
    }
}
