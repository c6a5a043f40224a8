/*
 * A bordered user control with a dark grey header strip docked along its top, holding a label kept
 * horizontally centred; setting HeaderText or resizing the control recomputes the label position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Fenvarex.Control
{
    [ToolboxBitmap("res\\GroupPanel.bmp")]
    public class GroupPanel : UserControl
    {
        #region Members

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.Label HeaderLabel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GroupPanel class.
        /// </summary>
        public GroupPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Colour of the header strip, not of the control body.
        /// </summary>
        public System.Drawing.Color HeaderColor
        {
            get
            {
                return this.HeaderPanel.BackColor;
            }
            set
            {
                this.HeaderPanel.BackColor = value;
            }
        }

        public string HeaderText
        {
            get
            {
                return this.HeaderLabel.Text;
            }
            set
            {
                this.HeaderLabel.Text = value;

                // The label auto-sizes to its text, so its width, and with it the centred
                // position, is recomputed after each text change.
                UpdateHeaderLabelLocation();
            }
        }

        void UpdateHeaderLabelLocation()
        {
            // Centres horizontally and keeps the current vertical position; with the designer
            // sizes, (191 - 39) / 2 = 76, the initial X.
            this.HeaderLabel.Location = new Point((HeaderPanel.Size.Width - HeaderLabel.Size.Width) / 2, HeaderLabel.Location.Y);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The header is docked to the top, so its width follows the control and the label must
            // be recentred.
            UpdateHeaderLabelLocation();
        }

        #endregion

        #region Protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Non-public methods

        private void InitializeComponent()
        {
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.HeaderLabel = new System.Windows.Forms.Label();
            this.HeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.BackColor = System.Drawing.Color.DarkGray;
            this.HeaderPanel.Controls.Add(this.HeaderLabel);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(191, 18);
            this.HeaderPanel.TabIndex = 0;
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.AutoSize = true;
            this.HeaderLabel.Location = new System.Drawing.Point(76, 3);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size(39, 12);
            this.HeaderLabel.TabIndex = 0;
            this.HeaderLabel.Text = "header";
            // 
            // GroupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.HeaderPanel);
            this.DoubleBuffered = true;
            this.Name = "GroupPanel";
            this.Size = new System.Drawing.Size(191, 104);
            this.HeaderPanel.ResumeLayout(false);
            this.HeaderPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
