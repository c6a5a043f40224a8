/*
 * A docking form that hosts a single DatabaseView filling its client area. The constructor runs
 * the designer setup and then adds the view. InitializeComponent wires Load, which refreshes the
 * view, and RefreshDatabase lets callers trigger the same refresh later. Dispose calls the view's
 * OnClosing before the base class tears down the child controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    //=====================================================//
    // Public class definitions
    //=====================================================//

    public class DatabaseViewForm : DockingFormBase
    {
        public DatabaseViewForm()
        {
            // Call initializer
            this.InitializeComponent();
            
            // Create inside view
            view_ = new DatabaseView();
            // Fill makes the view take the whole client area and resize with the form.
            view_.Dock = DockStyle.Fill;

            // Add view into form
            this.Controls.Add(view_);
        }

        public void RefreshDatabase()
        {
            // Refresh database view
            view_.RefreshDatabase();
        }

        /// <summary>
        /// The dictionary is never read, so this behaves exactly like the parameterless
        /// constructor, even when passed null.
        /// </summary>
        public DatabaseViewForm(Dictionary<string, string> param_dict)
            : this()
        {

        }

        //=====================================================//
        // Private members
        //=====================================================//

        private DatabaseView view_;

        //=====================================================//
        // Private/protected virtual member functions
        //=====================================================//
        #region Virtual member functions

        private void DatabaseViewForm_Load(object sender, EventArgs e)
        {
            // Refresh database
            view_.RefreshDatabase();
        }

        /// <summary>
        /// OnClosing runs on every Dispose call, whether disposing is true or false. It runs before
        /// base.Dispose, so the view has not been disposed yet.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean up
            this.view_.OnClosing();

            // Call base method
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Control.Dispose disposes the child controls, including view_.
            base.Dispose(disposing);
        }

        #endregion

        //=====================================================//
        // Component class member definitions
        //=====================================================//
        #region Windows forms designer code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// REQUIRED METHOD FOR DESIGNER SUPPORT - DO NOT MODIFY
        /// THE CONTENTS OF THIS METHOD WITH THE CODE EDITOR.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseViewForm));
            this.SuspendLayout();
            // 
            // DatabaseViewForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "DatabaseViewForm";
            this.ToolTipText = null;
            this.Load += new System.EventHandler(this.DatabaseViewForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
