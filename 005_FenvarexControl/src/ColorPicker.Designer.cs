namespace Fenvarex.Control
{
	partial class ColorPicker
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.CirclePicker = new Fenvarex.Control.CircleColorPicker();
			this.BarPicker = new Fenvarex.Control.BarColorPicker();
			this.SuspendLayout();
			// 
			// CirclePicker
			// 
			this.CirclePicker.Location = new System.Drawing.Point(3, 79);
			this.CirclePicker.Margin = new System.Windows.Forms.Padding(0);
			this.CirclePicker.MaximumA = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.CirclePicker.MaximumB = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.CirclePicker.MaximumG = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.CirclePicker.MaximumR = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.CirclePicker.Name = "CirclePicker";
			this.CirclePicker.Size = new System.Drawing.Size(226, 176);
			this.CirclePicker.TabIndex = 1;
			this.CirclePicker.VisibleAlpha = true;
			this.CirclePicker.VisibleColorPanel = true;
			this.CirclePicker.ColorChange += new System.EventHandler(this.Circle_ColorChange);
			// 
			// BarPicker
			// 
			this.BarPicker.Location = new System.Drawing.Point(3, 3);
			this.BarPicker.MaximumA = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.BarPicker.MaximumB = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.BarPicker.MaximumG = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.BarPicker.MaximumR = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.BarPicker.MaximumSize = new System.Drawing.Size(1000, 73);
			this.BarPicker.MinimumSize = new System.Drawing.Size(140, 73);
			this.BarPicker.Name = "BarPicker";
			this.BarPicker.Size = new System.Drawing.Size(226, 73);
			this.BarPicker.TabIndex = 0;
			this.BarPicker.ViewColorSelectButton = false;
			this.BarPicker.VisibleAlpha = true;
			this.BarPicker.VisibleEdit = false;
			this.BarPicker.ColorChange += new System.EventHandler(this.Bar_ColorChange);
			// 
			// ColorPicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.CirclePicker);
			this.Controls.Add(this.BarPicker);
			this.DoubleBuffered = true;
			this.Name = "ColorPicker";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(235, 258);
			this.ResumeLayout(false);

		}

		#endregion

		private CircleColorPicker CirclePicker;
		private BarColorPicker BarPicker;
	}
}
