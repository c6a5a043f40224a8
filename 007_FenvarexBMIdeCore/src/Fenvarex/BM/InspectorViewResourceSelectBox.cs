/*
 * A composite control made of a text box and a "..." button that fills in a resource name, either
 * from an open-file dialog or from a file dropped onto the control. The public properties and the
 * TextChanged event all forward to the inner text box, so callers read and watch the text box
 * itself. The dialog path and the drop path work the same way: they check the database directory
 * first, let DatabaseManager turn the chosen path into a resource name for the current
 * ResourceType, and then URL-decode that name.
 */
using System;
using System.Drawing;
using System.Windows;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web;
using Fenvarex.BM.IdeCore;
using Fenvarex.BM.Enums;
using Fenvarex.Control;

namespace Fenvarex.BM
{
    public class InspectorViewResourceSelectBox : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Fenvarex.Control.TextBox NameTextBox;
        private System.Windows.Forms.Button FileopenButton;

		/// <summary>
		/// リソースの種類
		/// </summary>
        public ResourceType ResourceType { get; set; }

        /// <summary>
        /// This hides the inherited Text property, so setting it here changes the inner text box
        /// and raises that box's TextChanged.
        /// </summary>
        public String Text
        {
            get { return this.NameTextBox.Text; }
            set { this.NameTextBox.Text = value; }
        }

        public String DifferentValue
        {
            get { return this.NameTextBox.DifferentValue; }
            set { this.NameTextBox.DifferentValue = value; }
        }

        public Boolean DifferentValueDraw
        {
            get { return this.NameTextBox.DifferentValueDraw; }
            set { this.NameTextBox.DifferentValueDraw = value; }
        }

        public ValueValidateType ValueValidate
        {
            get { return this.NameTextBox.ValueValidate; }
            set { this.NameTextBox.ValueValidate = value; }
        }

        /// <summary>
        /// Handlers attach to the inner text box, so they also fire when the dialog or a drop sets
        /// Text.
        /// </summary>
        public event EventHandler TextChanged
        {
            add { this.NameTextBox.TextChanged += value; }
            remove { this.NameTextBox.TextChanged -= value; }
        }

        public InspectorViewResourceSelectBox()
        {
            this.InitializeComponent();
            // Texture is the default until a caller sets ResourceType. That type picks the dialog
            // folder, the file filter, the name conversion and the drop check.
            this.ResourceType = ResourceType.Texture;

            // Without AllowDrop, OnDragEnter and OnDragDrop are never raised.
            this.AllowDrop = true;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, false);
        }

        void FileopenButton_Click(object sender, EventArgs e)
        {
            // If the database directory check fails, the method returns without opening a dialog
            // and Text stays unchanged.
            if (DatabaseManager.Instance.CheckDatabaseDir() == false)
            {
                return;
            }

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
				dialog.InitialDirectory = DatabaseManager.Instance.ResourceDatabaseDir(this.ResourceType);
                dialog.Filter = DatabaseManager.Instance.ResourceOpenDialogFilter( this.ResourceType );
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Text is assigned twice, once with the converted name and once with the
                    // decoded name, so TextChanged may fire twice for one pick.
                    this.Text = DatabaseManager.Instance.ResourceName( this.ResourceType, dialog.FileName );
                    this.Text = HttpUtility.UrlDecode( this.Text );
                }
            }
        }

        protected override void OnDragDrop( DragEventArgs e )
        {
            base.OnDragDrop(e);
            
            if (DatabaseManager.Instance.CheckDatabaseDir() == false)
            {
                return;
            }

            // Only the first dropped file is used and any others are ignored.
            var files = (String[])e.Data.GetData( DataFormats.FileDrop, false );
            this.Text = DatabaseManager.Instance.ResourceName( this.ResourceType, files[0]);
            this.Text = HttpUtility.UrlDecode( this.Text );
        }

        protected override void OnDragEnter( DragEventArgs e )
        {
            base.OnDragEnter(e);

            if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
            {
                var files = (String[])e.Data.GetData( DataFormats.FileDrop, false );
                // Only the first file decides the effect. Copy allows the drop, and None rejects
                // it so OnDragDrop is not reached.
                e.Effect = DatabaseManager.Instance.IsResourceFilename( this.ResourceType, files[0] ) ? DragDropEffects.Copy : DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.None;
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
            this.NameTextBox = new Fenvarex.Control.TextBox();
            this.FileopenButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // NameTextBox
            // 
            this.NameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.NameTextBox.BackColor = SystemColors.Window;
            this.NameTextBox.DifferentValue = null;
            this.NameTextBox.DifferentValueDraw = false;
            this.NameTextBox.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.NameTextBox.Location = new Point(0, 0);
            this.NameTextBox.Margin = new Padding(0);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new Size(131, 18);
            this.NameTextBox.TabIndex = 0;
            this.NameTextBox.UseDifferentValueReset = true;
            this.NameTextBox.ValueValidate = ValueValidateType.Validate;
            // 
            // FileopenButton
            // 
            this.FileopenButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.FileopenButton.Location = new Point(131, 0);
            this.FileopenButton.Name = "FileopenButton";
            this.FileopenButton.Size = new Size(19, 17);
            this.FileopenButton.TabIndex = 1;
            this.FileopenButton.Text = "...";
            this.FileopenButton.UseVisualStyleBackColor = true;
            this.FileopenButton.Click += new EventHandler(this.FileopenButton_Click);
            // 
            // InspectorViewResourceSelectBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 11F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.FileopenButton);
            this.Controls.Add(this.NameTextBox);
            this.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Name = "InspectorViewResourceSelectBox";
            this.Size = new Size(150, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
