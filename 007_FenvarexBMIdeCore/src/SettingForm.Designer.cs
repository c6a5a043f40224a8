namespace Fenvarex.BM.IdeCore
{
    partial class SettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.FormCancelButton = new System.Windows.Forms.Button();
            this.FormOkButton = new System.Windows.Forms.Button();
            this.OpenM3dgConvExeOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.WarningLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SubdivisionTextBox = new System.Windows.Forms.TextBox();
            this.GridCellSizeTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ClearDepthCheckBox = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ViewSizeEditBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.FogColorEdit = new Fenvarex.BM.IdeCore.CustomColorSelectButton();
            this.FogEndEdit = new Fenvarex.Control.NumberEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.FogStartEdit = new Fenvarex.Control.NumberEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LanguageComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.OnlinemanualDefaultButton = new System.Windows.Forms.Button();
            this.OnlinemanualUrlTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.OnlinemanualLanguageMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OnlinemanualLanguageMenuItem_English = new System.Windows.Forms.ToolStripMenuItem();
            this.OnlinemanualLanguageMenuItem_Japanese = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CheckBoxCacheClearOnSwitchDatabase = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FogEndEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FogStartEdit)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.OnlinemanualLanguageMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormCancelButton
            // 
            resources.ApplyResources(this.FormCancelButton, "FormCancelButton");
            this.FormCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.FormCancelButton.Name = "FormCancelButton";
            this.FormCancelButton.UseVisualStyleBackColor = true;
            // 
            // FormOkButton
            // 
            resources.ApplyResources(this.FormOkButton, "FormOkButton");
            this.FormOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.FormOkButton.Name = "FormOkButton";
            this.FormOkButton.UseVisualStyleBackColor = true;
            // 
            // OpenM3dgConvExeOpenFileDialog
            // 
            resources.ApplyResources(this.OpenM3dgConvExeOpenFileDialog, "OpenM3dgConvExeOpenFileDialog");
            // 
            // WarningLabel
            // 
            resources.ApplyResources(this.WarningLabel, "WarningLabel");
            this.WarningLabel.ForeColor = System.Drawing.Color.Red;
            this.WarningLabel.Name = "WarningLabel";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.SubdivisionTextBox);
            this.groupBox2.Controls.Add(this.GridCellSizeTextBox);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.ClearDepthCheckBox);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.ViewSizeEditBox);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.FogColorEdit);
            this.groupBox2.Controls.Add(this.FogEndEdit);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.FogStartEdit);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // SubdivisionTextBox
            // 
            resources.ApplyResources(this.SubdivisionTextBox, "SubdivisionTextBox");
            this.SubdivisionTextBox.Name = "SubdivisionTextBox";
            this.SubdivisionTextBox.Leave += new System.EventHandler(this.SubdivisionTextBox_Leave);
            this.SubdivisionTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.SubdivisionTextBox_PreviewKeyDown);
            // 
            // GridCellSizeTextBox
            // 
            resources.ApplyResources(this.GridCellSizeTextBox, "GridCellSizeTextBox");
            this.GridCellSizeTextBox.Name = "GridCellSizeTextBox";
            this.GridCellSizeTextBox.Leave += new System.EventHandler(this.GridCellSizeTextBox_Leave);
            this.GridCellSizeTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.GridCellSizeTextBox_PreviewKeyDown);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // ClearDepthCheckBox
            // 
            resources.ApplyResources(this.ClearDepthCheckBox, "ClearDepthCheckBox");
            this.ClearDepthCheckBox.Name = "ClearDepthCheckBox";
            this.ClearDepthCheckBox.UseVisualStyleBackColor = true;
            this.ClearDepthCheckBox.CheckedChanged += new System.EventHandler(this.ClearDepthCheckBox_CheckedChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // ViewSizeEditBox
            // 
            resources.ApplyResources(this.ViewSizeEditBox, "ViewSizeEditBox");
            this.ViewSizeEditBox.Name = "ViewSizeEditBox";
            this.ViewSizeEditBox.Leave += new System.EventHandler(this.ViewSizeEditBox_Leave);
            this.ViewSizeEditBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ViewSizeEditBox_PreviewKeyDown);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // FogColorEdit
            // 
            resources.ApplyResources(this.FogColorEdit, "FogColorEdit");
            this.FogColorEdit.BackColor = System.Drawing.SystemColors.Control;
            this.FogColorEdit.DifferentValueDraw = false;
            this.FogColorEdit.IsIgnoreAtSerialize = false;
            this.FogColorEdit.MaximumA = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.FogColorEdit.MaximumB = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.FogColorEdit.MaximumG = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.FogColorEdit.MaximumR = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.FogColorEdit.Name = "FogColorEdit";
            this.FogColorEdit.PopupOffset = new System.Drawing.Point(0, 0);
            this.FogColorEdit.ResName = null;
            this.FogColorEdit.ResValue = "A=1.0 R=1 G=1 B=1";
            this.FogColorEdit.ThreeStateOnClickTwoState = false;
            this.FogColorEdit.UseDifferentValueReset = true;
            this.FogColorEdit.UseVisualStyleBackColor = false;
            this.FogColorEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.FogColorEdit.ViewArrow = true;
            this.FogColorEdit.ViewBarPicker = true;
            this.FogColorEdit.ViewCirclePicker = true;
            this.FogColorEdit.VisibleAlpha = false;
            this.FogColorEdit.VisiblePopupOkCancelButton = false;
            // 
            // FogEndEdit
            // 
            resources.ApplyResources(this.FogEndEdit, "FogEndEdit");
            this.FogEndEdit.BackColor = System.Drawing.SystemColors.Window;
            this.FogEndEdit.DecimalPlaces = 3;
            this.FogEndEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FogEndEdit.DifferentValueDraw = false;
            this.FogEndEdit.EnableMultiSelect = true;
            this.FogEndEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.FogEndEdit.IsIgnoreAtSerialize = false;
            this.FogEndEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FogEndEdit.Name = "FogEndEdit";
            this.FogEndEdit.ResName = null;
            this.FogEndEdit.ResValue = "1";
            this.FogEndEdit.UseDifferentValueReset = true;
            this.FogEndEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FogEndEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // FogStartEdit
            // 
            resources.ApplyResources(this.FogStartEdit, "FogStartEdit");
            this.FogStartEdit.BackColor = System.Drawing.SystemColors.Window;
            this.FogStartEdit.DecimalPlaces = 3;
            this.FogStartEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FogStartEdit.DifferentValueDraw = false;
            this.FogStartEdit.EnableMultiSelect = true;
            this.FogStartEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.FogStartEdit.IsIgnoreAtSerialize = false;
            this.FogStartEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FogStartEdit.Name = "FogStartEdit";
            this.FogStartEdit.ResName = null;
            this.FogStartEdit.ResValue = "0";
            this.FogStartEdit.UseDifferentValueReset = true;
            this.FogStartEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FogStartEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.LanguageComboBox);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Name = "label5";
            // 
            // LanguageComboBox
            // 
            resources.ApplyResources(this.LanguageComboBox, "LanguageComboBox");
            this.LanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LanguageComboBox.FormattingEnabled = true;
            this.LanguageComboBox.Items.AddRange(new object[] {
            resources.GetString("LanguageComboBox.Items"),
            resources.GetString("LanguageComboBox.Items1"),
            resources.GetString("LanguageComboBox.Items2")});
            this.LanguageComboBox.Name = "LanguageComboBox";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.OnlinemanualDefaultButton);
            this.groupBox4.Controls.Add(this.OnlinemanualUrlTextBox);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // OnlinemanualDefaultButton
            // 
            resources.ApplyResources(this.OnlinemanualDefaultButton, "OnlinemanualDefaultButton");
            this.OnlinemanualDefaultButton.Name = "OnlinemanualDefaultButton";
            this.OnlinemanualDefaultButton.UseVisualStyleBackColor = true;
            this.OnlinemanualDefaultButton.Click += new System.EventHandler(this.OnlinemanualDefaultButton_Click);
            // 
            // OnlinemanualUrlTextBox
            // 
            this.OnlinemanualUrlTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.OnlinemanualUrlTextBox, "OnlinemanualUrlTextBox");
            this.OnlinemanualUrlTextBox.Name = "OnlinemanualUrlTextBox";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // OnlinemanualLanguageMenu
            // 
            resources.ApplyResources(this.OnlinemanualLanguageMenu, "OnlinemanualLanguageMenu");
            this.OnlinemanualLanguageMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OnlinemanualLanguageMenuItem_English,
            this.OnlinemanualLanguageMenuItem_Japanese});
            this.OnlinemanualLanguageMenu.Name = "OnlinemanualLanguageMenu";
            // 
            // OnlinemanualLanguageMenuItem_English
            // 
            resources.ApplyResources(this.OnlinemanualLanguageMenuItem_English, "OnlinemanualLanguageMenuItem_English");
            this.OnlinemanualLanguageMenuItem_English.Name = "OnlinemanualLanguageMenuItem_English";
            this.OnlinemanualLanguageMenuItem_English.Tag = "en";
            this.OnlinemanualLanguageMenuItem_English.Click += new System.EventHandler(this.OnlinemanualLanguageMenuItem_Click);
            // 
            // OnlinemanualLanguageMenuItem_Japanese
            // 
            resources.ApplyResources(this.OnlinemanualLanguageMenuItem_Japanese, "OnlinemanualLanguageMenuItem_Japanese");
            this.OnlinemanualLanguageMenuItem_Japanese.Name = "OnlinemanualLanguageMenuItem_Japanese";
            this.OnlinemanualLanguageMenuItem_Japanese.Tag = "ja";
            this.OnlinemanualLanguageMenuItem_Japanese.Click += new System.EventHandler(this.OnlinemanualLanguageMenuItem_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.CheckBoxCacheClearOnSwitchDatabase);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // CheckBoxCacheClearOnSwitchDatabase
            // 
            resources.ApplyResources(this.CheckBoxCacheClearOnSwitchDatabase, "CheckBoxCacheClearOnSwitchDatabase");
            this.CheckBoxCacheClearOnSwitchDatabase.Name = "CheckBoxCacheClearOnSwitchDatabase";
            this.CheckBoxCacheClearOnSwitchDatabase.UseVisualStyleBackColor = true;
            this.CheckBoxCacheClearOnSwitchDatabase.CheckedChanged += new System.EventHandler(this.CheckBoxCacheClearOnSwitchDatabase_CheckedChanged);
            // 
            // SettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.FormCancelButton;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.WarningLabel);
            this.Controls.Add(this.FormCancelButton);
            this.Controls.Add(this.FormOkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FogEndEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FogStartEdit)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.OnlinemanualLanguageMenu.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button FormCancelButton;
        private System.Windows.Forms.Button FormOkButton;
        private System.Windows.Forms.OpenFileDialog OpenM3dgConvExeOpenFileDialog;
        private System.Windows.Forms.Label WarningLabel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox LanguageComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button OnlinemanualDefaultButton;
        private System.Windows.Forms.TextBox OnlinemanualUrlTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ContextMenuStrip OnlinemanualLanguageMenu;
        private System.Windows.Forms.ToolStripMenuItem OnlinemanualLanguageMenuItem_English;
        private System.Windows.Forms.ToolStripMenuItem OnlinemanualLanguageMenuItem_Japanese;
        private Fenvarex.Control.NumberEdit FogEndEdit;
        private System.Windows.Forms.Label label8;
        private Fenvarex.Control.NumberEdit FogStartEdit;
        private System.Windows.Forms.Label label7;
        private CustomColorSelectButton FogColorEdit;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ClearDepthCheckBox;
        private System.Windows.Forms.TextBox ViewSizeEditBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox SubdivisionTextBox;
        private System.Windows.Forms.TextBox GridCellSizeTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox CheckBoxCacheClearOnSwitchDatabase;
    }
}
