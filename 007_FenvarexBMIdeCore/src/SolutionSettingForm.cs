/*
 * A fixed-size dialog for bmsln settings where the user picks a unit from a combo box. The OK and
 * Cancel buttons close it through their DialogResult values, and the caller then reads Range to
 * get the scale for the chosen unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// BmslnGenerate設定FORM
    /// </summary>
    public class SolutionSettingForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button SsfOkButton;
        private Button SsfCancelButton;
        private GroupBox SsfBmslnGroup;
        private ComboBox RangeEdit;
        private Label label1;

        public SolutionSettingForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// ダイアログのスケール
        /// </summary>
        public decimal Range
        {
            get
            {
                // The combo box is editable, so any typed text that is not one of the listed units
                // returns 0.0m. Each listed step is a factor of ten; for example, the default
                // "10m" gives 1.0m and "1m" gives 0.1m.
                switch (this.RangeEdit.Text)
                {
                    case "1cm": return 0.001m;
                    case "10cm": return 0.01m;
                    case "1m": return 0.1m;
                    case "10m": return 1.0m;
                }
                return 0.0m;
            }
        }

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
            this.SsfOkButton = new Button();
            this.SsfCancelButton = new Button();
            this.SsfBmslnGroup = new GroupBox();
            this.RangeEdit = new ComboBox();
            this.label1 = new Label();
            this.SsfBmslnGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // SsfOkButton
            // 
            this.SsfOkButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.SsfOkButton.DialogResult = DialogResult.OK;
            this.SsfOkButton.Location = new Point(124, 138);
            this.SsfOkButton.Name = "SsfOkButton";
            this.SsfOkButton.Size = new Size(75, 23);
            this.SsfOkButton.TabIndex = 0;
            this.SsfOkButton.Text = "OK";
            this.SsfOkButton.UseVisualStyleBackColor = true;
            // 
            // SsfCancelButton
            // 
            this.SsfCancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.SsfCancelButton.DialogResult = DialogResult.Cancel;
            this.SsfCancelButton.Location = new Point(205, 138);
            this.SsfCancelButton.Name = "SsfCancelButton";
            this.SsfCancelButton.Size = new Size(75, 23);
            this.SsfCancelButton.TabIndex = 1;
            this.SsfCancelButton.Text = "キャンセル";
            this.SsfCancelButton.UseVisualStyleBackColor = true;
            // 
            // SsfBmslnGroup
            // 
            this.SsfBmslnGroup.Controls.Add(this.RangeEdit);
            this.SsfBmslnGroup.Controls.Add(this.label1);
            this.SsfBmslnGroup.Location = new Point(12, 15);
            this.SsfBmslnGroup.Name = "SsfBmslnGroup";
            this.SsfBmslnGroup.Size = new Size(268, 61);
            this.SsfBmslnGroup.TabIndex = 2;
            this.SsfBmslnGroup.TabStop = false;
            this.SsfBmslnGroup.Text = "bmslnの設定";
            // 
            // RangeEdit
            // 
            this.RangeEdit.FormattingEnabled = true;
            this.RangeEdit.Items.AddRange(new object[] {
            "1cm",
            "10cm",
            "1m",
            "10m"});
            this.RangeEdit.Location = new Point(55, 24);
            this.RangeEdit.Name = "RangeEdit";
            this.RangeEdit.Size = new Size(207, 20);
            this.RangeEdit.TabIndex = 1;
            this.RangeEdit.Text = "10m";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "単位";
            // 
            // SolutionSettingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.SsfCancelButton;
            this.ClientSize = new Size(292, 173);
            this.Controls.Add(this.SsfBmslnGroup);
            this.Controls.Add(this.SsfCancelButton);
            this.Controls.Add(this.SsfOkButton);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(99999, 383);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(300, 200);
            this.Name = "SolutionSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ソリューション設定";
            this.SsfBmslnGroup.ResumeLayout(false);
            this.SsfBmslnGroup.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
