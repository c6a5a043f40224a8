namespace Fenvarex.BM.IdeCore
{
    partial class DebugForm
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabPage GcTabPage;
        private System.Windows.Forms.TextBox MaxGenerationTextBox;
        private System.Windows.Forms.TextBox GetTotalMemoryTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ReloadButton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage LogTabPage;
        private System.Windows.Forms.ListBox Log;

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.GcTabPage = new System.Windows.Forms.TabPage();
            this.MaxGenerationTextBox = new System.Windows.Forms.TextBox();
            this.GetTotalMemoryTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ReloadButton = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.LogTabPage = new System.Windows.Forms.TabPage();
            this.Log = new System.Windows.Forms.ListBox();
            this.GcTabPage.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.LogTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GcTabPage
            // 
            this.GcTabPage.AccessibleDescription = null;
            this.GcTabPage.AccessibleName = null;
            resources.ApplyResources(this.GcTabPage, "GcTabPage");
            this.GcTabPage.BackgroundImage = null;
            this.GcTabPage.Controls.Add(this.MaxGenerationTextBox);
            this.GcTabPage.Controls.Add(this.GetTotalMemoryTextBox);
            this.GcTabPage.Controls.Add(this.label2);
            this.GcTabPage.Controls.Add(this.label1);
            this.GcTabPage.Controls.Add(this.ReloadButton);
            this.GcTabPage.Font = null;
            this.GcTabPage.Name = "GcTabPage";
            this.GcTabPage.UseVisualStyleBackColor = true;
            // 
            // MaxGenerationTextBox
            // 
            this.MaxGenerationTextBox.AccessibleDescription = null;
            this.MaxGenerationTextBox.AccessibleName = null;
            resources.ApplyResources(this.MaxGenerationTextBox, "MaxGenerationTextBox");
            this.MaxGenerationTextBox.BackgroundImage = null;
            this.MaxGenerationTextBox.Font = null;
            this.MaxGenerationTextBox.Name = "MaxGenerationTextBox";
            this.MaxGenerationTextBox.ReadOnly = true;
            // 
            // GetTotalMemoryTextBox
            // 
            this.GetTotalMemoryTextBox.AccessibleDescription = null;
            this.GetTotalMemoryTextBox.AccessibleName = null;
            resources.ApplyResources(this.GetTotalMemoryTextBox, "GetTotalMemoryTextBox");
            this.GetTotalMemoryTextBox.BackgroundImage = null;
            this.GetTotalMemoryTextBox.Font = null;
            this.GetTotalMemoryTextBox.Name = "GetTotalMemoryTextBox";
            this.GetTotalMemoryTextBox.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // ReloadButton
            // 
            this.ReloadButton.AccessibleDescription = null;
            this.ReloadButton.AccessibleName = null;
            resources.ApplyResources(this.ReloadButton, "ReloadButton");
            this.ReloadButton.BackgroundImage = null;
            this.ReloadButton.Font = null;
            this.ReloadButton.Name = "ReloadButton";
            this.ReloadButton.UseVisualStyleBackColor = true;
            this.ReloadButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.GcTabPage);
            this.tabControl1.Controls.Add(this.LogTabPage);
            this.tabControl1.Font = null;
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // LogTabPage
            // 
            this.LogTabPage.AccessibleDescription = null;
            this.LogTabPage.AccessibleName = null;
            resources.ApplyResources(this.LogTabPage, "LogTabPage");
            this.LogTabPage.BackgroundImage = null;
            this.LogTabPage.Controls.Add(this.Log);
            this.LogTabPage.Font = null;
            this.LogTabPage.Name = "LogTabPage";
            this.LogTabPage.UseVisualStyleBackColor = true;
            // 
            // Log
            // 
            this.Log.AccessibleDescription = null;
            this.Log.AccessibleName = null;
            resources.ApplyResources(this.Log, "Log");
            this.Log.BackgroundImage = null;
            this.Log.Font = null;
            this.Log.FormattingEnabled = true;
            this.Log.Name = "Log";
            // 
            // DebugForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Font = null;
            this.HideOnClose = true;
            this.Name = "DebugForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ToolTipText = null;
            this.GcTabPage.ResumeLayout(false);
            this.GcTabPage.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.LogTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
