namespace Fenvarex.BM.IdeCore
{
    partial class RenderView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenderView));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Camera = new System.Windows.Forms.TabPage();
            this.comboBox_CameraType = new System.Windows.Forms.ComboBox();
            this.numericUpDown_RotZ = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RotY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PosZ = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Distance = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RotX = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PosY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PosX = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ZFar = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ZNear = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Fov = new System.Windows.Forms.NumericUpDown();
            this.CameraComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tabPage_Save = new System.Windows.Forms.TabPage();
            this.AllOverOnePieceCheckBox = new System.Windows.Forms.CheckBox();
            this.FormatComboBox = new System.Windows.Forms.ComboBox();
            this.AtlasNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.IntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AtlasNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.FolderSelectButton = new System.Windows.Forms.Button();
            this.textBox_ImageMagickArgs = new System.Windows.Forms.TextBox();
            this.FileNameTextBox = new System.Windows.Forms.TextBox();
            this.FolderTextBox = new System.Windows.Forms.TextBox();
            this.label_ImageMagickArgs = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage_Etc = new System.Windows.Forms.TabPage();
            this.ViewSizeEditBox = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ViewPanelBase = new System.Windows.Forms.Panel();
            this.ViewPanelBoard = new System.Windows.Forms.Panel();
            this.SaveButton = new Fenvarex.Control.Button();
            this.SaveActiveFrameButton = new Fenvarex.Control.Button();
            this.LightDiffuseColorSelectButton = new Fenvarex.Control.ColorSelectButton();
            this.LightAmbientColorSelectButton = new Fenvarex.Control.ColorSelectButton();
            this.BackColorSelectButton = new Fenvarex.Control.ColorSelectButton();
            this.ViewPanel = new Fenvarex.Control.PaintPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage_Camera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Distance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZFar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZNear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Fov)).BeginInit();
            this.tabPage_Save.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AtlasNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AtlasNumericUpDown1)).BeginInit();
            this.tabPage_Etc.SuspendLayout();
            this.ViewPanelBase.SuspendLayout();
            this.ViewPanelBoard.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.ViewPanelBase);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.tabControl);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_Camera);
            this.tabControl.Controls.Add(this.tabPage_Save);
            this.tabControl.Controls.Add(this.tabPage_Etc);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage_Camera
            // 
            resources.ApplyResources(this.tabPage_Camera, "tabPage_Camera");
            this.tabPage_Camera.Controls.Add(this.comboBox_CameraType);
            this.tabPage_Camera.Controls.Add(this.numericUpDown_RotZ);
            this.tabPage_Camera.Controls.Add(this.numericUpDown_RotY);
            this.tabPage_Camera.Controls.Add(this.numericUpDown_PosZ);
            this.tabPage_Camera.Controls.Add(this.numericUpDown_Distance);
            this.tabPage_Camera.Controls.Add(this.numericUpDown_RotX);
            this.tabPage_Camera.Controls.Add(this.numericUpDown_PosY);
            this.tabPage_Camera.Controls.Add(this.numericUpDown_PosX);
            this.tabPage_Camera.Controls.Add(this.numericUpDown_ZFar);
            this.tabPage_Camera.Controls.Add(this.numericUpDown_ZNear);
            this.tabPage_Camera.Controls.Add(this.numericUpDown_Fov);
            this.tabPage_Camera.Controls.Add(this.CameraComboBox);
            this.tabPage_Camera.Controls.Add(this.label1);
            this.tabPage_Camera.Controls.Add(this.label11);
            this.tabPage_Camera.Controls.Add(this.label12);
            this.tabPage_Camera.Controls.Add(this.label13);
            this.tabPage_Camera.Controls.Add(this.label14);
            this.tabPage_Camera.Controls.Add(this.label15);
            this.tabPage_Camera.Controls.Add(this.label16);
            this.tabPage_Camera.Controls.Add(this.label17);
            this.tabPage_Camera.Controls.Add(this.label18);
            this.tabPage_Camera.Controls.Add(this.label19);
            this.tabPage_Camera.Controls.Add(this.label20);
            this.tabPage_Camera.Controls.Add(this.label21);
            this.tabPage_Camera.Controls.Add(this.label22);
            this.tabPage_Camera.Controls.Add(this.label23);
            this.tabPage_Camera.Controls.Add(this.label24);
            this.tabPage_Camera.Name = "tabPage_Camera";
            this.tabPage_Camera.UseVisualStyleBackColor = true;
            // 
            // comboBox_CameraType
            // 
            this.comboBox_CameraType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CameraType.FormattingEnabled = true;
            this.comboBox_CameraType.Items.AddRange(new object[] {
            resources.GetString("comboBox_CameraType.Items"),
            resources.GetString("comboBox_CameraType.Items1")});
            resources.ApplyResources(this.comboBox_CameraType, "comboBox_CameraType");
            this.comboBox_CameraType.Name = "comboBox_CameraType";
            this.comboBox_CameraType.SelectedIndexChanged += new System.EventHandler(this.comboBox_CameraType_SelectedIndexChanged);
            // 
            // numericUpDown_RotZ
            // 
            this.numericUpDown_RotZ.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_RotZ, "numericUpDown_RotZ");
            this.numericUpDown_RotZ.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_RotZ.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.numericUpDown_RotZ.Name = "numericUpDown_RotZ";
            this.numericUpDown_RotZ.ValueChanged += new System.EventHandler(this.numericUpDown_RotZ_ValueChanged);
            // 
            // numericUpDown_RotY
            // 
            this.numericUpDown_RotY.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_RotY, "numericUpDown_RotY");
            this.numericUpDown_RotY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_RotY.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.numericUpDown_RotY.Name = "numericUpDown_RotY";
            this.numericUpDown_RotY.ValueChanged += new System.EventHandler(this.numericUpDown_RotY_ValueChanged);
            // 
            // numericUpDown_PosZ
            // 
            this.numericUpDown_PosZ.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_PosZ, "numericUpDown_PosZ");
            this.numericUpDown_PosZ.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_PosZ.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.numericUpDown_PosZ.Name = "numericUpDown_PosZ";
            this.numericUpDown_PosZ.ValueChanged += new System.EventHandler(this.numericUpDown_PosZ_ValueChanged);
            // 
            // numericUpDown_Distance
            // 
            this.numericUpDown_Distance.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Distance, "numericUpDown_Distance");
            this.numericUpDown_Distance.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_Distance.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_Distance.Name = "numericUpDown_Distance";
            this.numericUpDown_Distance.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_Distance.ValueChanged += new System.EventHandler(this.numericUpDown_Distance_ValueChanged);
            // 
            // numericUpDown_RotX
            // 
            this.numericUpDown_RotX.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_RotX, "numericUpDown_RotX");
            this.numericUpDown_RotX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_RotX.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.numericUpDown_RotX.Name = "numericUpDown_RotX";
            this.numericUpDown_RotX.ValueChanged += new System.EventHandler(this.numericUpDown_RotX_ValueChanged);
            // 
            // numericUpDown_PosY
            // 
            this.numericUpDown_PosY.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_PosY, "numericUpDown_PosY");
            this.numericUpDown_PosY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_PosY.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.numericUpDown_PosY.Name = "numericUpDown_PosY";
            this.numericUpDown_PosY.ValueChanged += new System.EventHandler(this.numericUpDown_PosY_ValueChanged);
            // 
            // numericUpDown_PosX
            // 
            this.numericUpDown_PosX.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_PosX, "numericUpDown_PosX");
            this.numericUpDown_PosX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_PosX.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.numericUpDown_PosX.Name = "numericUpDown_PosX";
            this.numericUpDown_PosX.ValueChanged += new System.EventHandler(this.numericUpDown_PosX_ValueChanged);
            // 
            // numericUpDown_ZFar
            // 
            this.numericUpDown_ZFar.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_ZFar, "numericUpDown_ZFar");
            this.numericUpDown_ZFar.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_ZFar.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_ZFar.Name = "numericUpDown_ZFar";
            this.numericUpDown_ZFar.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_ZFar.ValueChanged += new System.EventHandler(this.numericUpDown_ZFar_ValueChanged);
            // 
            // numericUpDown_ZNear
            // 
            this.numericUpDown_ZNear.DecimalPlaces = 3;
            resources.ApplyResources(this.numericUpDown_ZNear, "numericUpDown_ZNear");
            this.numericUpDown_ZNear.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_ZNear.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numericUpDown_ZNear.Name = "numericUpDown_ZNear";
            this.numericUpDown_ZNear.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_ZNear.ValueChanged += new System.EventHandler(this.numericUpDown_ZNear_ValueChanged);
            // 
            // numericUpDown_Fov
            // 
            this.numericUpDown_Fov.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Fov, "numericUpDown_Fov");
            this.numericUpDown_Fov.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.numericUpDown_Fov.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_Fov.Name = "numericUpDown_Fov";
            this.numericUpDown_Fov.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_Fov.ValueChanged += new System.EventHandler(this.numericUpDown_Fov_ValueChanged);
            // 
            // CameraComboBox
            // 
            this.CameraComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CameraComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.CameraComboBox, "CameraComboBox");
            this.CameraComboBox.Name = "CameraComboBox";
            this.CameraComboBox.SelectedIndexChanged += new System.EventHandler(this.CameraComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // tabPage_Save
            // 
            resources.ApplyResources(this.tabPage_Save, "tabPage_Save");
            this.tabPage_Save.Controls.Add(this.AllOverOnePieceCheckBox);
            this.tabPage_Save.Controls.Add(this.FormatComboBox);
            this.tabPage_Save.Controls.Add(this.AtlasNumericUpDown2);
            this.tabPage_Save.Controls.Add(this.IntervalNumericUpDown);
            this.tabPage_Save.Controls.Add(this.AtlasNumericUpDown1);
            this.tabPage_Save.Controls.Add(this.FolderSelectButton);
            this.tabPage_Save.Controls.Add(this.textBox_ImageMagickArgs);
            this.tabPage_Save.Controls.Add(this.FileNameTextBox);
            this.tabPage_Save.Controls.Add(this.FolderTextBox);
            this.tabPage_Save.Controls.Add(this.label_ImageMagickArgs);
            this.tabPage_Save.Controls.Add(this.label3);
            this.tabPage_Save.Controls.Add(this.label4);
            this.tabPage_Save.Controls.Add(this.label5);
            this.tabPage_Save.Controls.Add(this.label6);
            this.tabPage_Save.Controls.Add(this.label9);
            this.tabPage_Save.Controls.Add(this.label10);
            this.tabPage_Save.Controls.Add(this.SaveButton);
            this.tabPage_Save.Controls.Add(this.SaveActiveFrameButton);
            this.tabPage_Save.Name = "tabPage_Save";
            this.tabPage_Save.UseVisualStyleBackColor = true;
            // 
            // AllOverOnePieceCheckBox
            // 
            resources.ApplyResources(this.AllOverOnePieceCheckBox, "AllOverOnePieceCheckBox");
            this.AllOverOnePieceCheckBox.Name = "AllOverOnePieceCheckBox";
            this.AllOverOnePieceCheckBox.UseVisualStyleBackColor = true;
            this.AllOverOnePieceCheckBox.CheckedChanged += new System.EventHandler(this.AllOverOnePieceCheckBox_CheckedChanged);
            // 
            // FormatComboBox
            // 
            this.FormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FormatComboBox.FormattingEnabled = true;
            this.FormatComboBox.Items.AddRange(new object[] {
            resources.GetString("FormatComboBox.Items"),
            resources.GetString("FormatComboBox.Items1"),
            resources.GetString("FormatComboBox.Items2")});
            resources.ApplyResources(this.FormatComboBox, "FormatComboBox");
            this.FormatComboBox.Name = "FormatComboBox";
            this.FormatComboBox.SelectedIndexChanged += new System.EventHandler(this.FormatComboBox_SelectedIndexChanged);
            // 
            // AtlasNumericUpDown2
            // 
            resources.ApplyResources(this.AtlasNumericUpDown2, "AtlasNumericUpDown2");
            this.AtlasNumericUpDown2.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.AtlasNumericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.AtlasNumericUpDown2.Name = "AtlasNumericUpDown2";
            this.AtlasNumericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // IntervalNumericUpDown
            // 
            resources.ApplyResources(this.IntervalNumericUpDown, "IntervalNumericUpDown");
            this.IntervalNumericUpDown.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.IntervalNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.IntervalNumericUpDown.Name = "IntervalNumericUpDown";
            this.IntervalNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // AtlasNumericUpDown1
            // 
            resources.ApplyResources(this.AtlasNumericUpDown1, "AtlasNumericUpDown1");
            this.AtlasNumericUpDown1.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.AtlasNumericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.AtlasNumericUpDown1.Name = "AtlasNumericUpDown1";
            this.AtlasNumericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // FolderSelectButton
            // 
            resources.ApplyResources(this.FolderSelectButton, "FolderSelectButton");
            this.FolderSelectButton.Name = "FolderSelectButton";
            this.FolderSelectButton.UseVisualStyleBackColor = true;
            this.FolderSelectButton.Click += new System.EventHandler(this.FolderSelectButton_Click);
            // 
            // textBox_ImageMagickArgs
            // 
            resources.ApplyResources(this.textBox_ImageMagickArgs, "textBox_ImageMagickArgs");
            this.textBox_ImageMagickArgs.Name = "textBox_ImageMagickArgs";
            this.textBox_ImageMagickArgs.TextChanged += new System.EventHandler(this.FileNameTextBox_TextChanged);
            this.textBox_ImageMagickArgs.Validated += new System.EventHandler(this.FolderTextBox_Validated);
            // 
            // FileNameTextBox
            // 
            resources.ApplyResources(this.FileNameTextBox, "FileNameTextBox");
            this.FileNameTextBox.Name = "FileNameTextBox";
            this.FileNameTextBox.TextChanged += new System.EventHandler(this.FileNameTextBox_TextChanged);
            this.FileNameTextBox.Validated += new System.EventHandler(this.FolderTextBox_Validated);
            // 
            // FolderTextBox
            // 
            resources.ApplyResources(this.FolderTextBox, "FolderTextBox");
            this.FolderTextBox.Name = "FolderTextBox";
            this.FolderTextBox.TextChanged += new System.EventHandler(this.FileNameTextBox_TextChanged);
            this.FolderTextBox.Validated += new System.EventHandler(this.FolderTextBox_Validated);
            // 
            // label_ImageMagickArgs
            // 
            resources.ApplyResources(this.label_ImageMagickArgs, "label_ImageMagickArgs");
            this.label_ImageMagickArgs.Name = "label_ImageMagickArgs";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tabPage_Etc
            // 
            resources.ApplyResources(this.tabPage_Etc, "tabPage_Etc");
            this.tabPage_Etc.Controls.Add(this.ViewSizeEditBox);
            this.tabPage_Etc.Controls.Add(this.label25);
            this.tabPage_Etc.Controls.Add(this.label2);
            this.tabPage_Etc.Controls.Add(this.label7);
            this.tabPage_Etc.Controls.Add(this.label8);
            this.tabPage_Etc.Controls.Add(this.LightDiffuseColorSelectButton);
            this.tabPage_Etc.Controls.Add(this.LightAmbientColorSelectButton);
            this.tabPage_Etc.Controls.Add(this.BackColorSelectButton);
            this.tabPage_Etc.Name = "tabPage_Etc";
            this.tabPage_Etc.UseVisualStyleBackColor = true;
            // 
            // ViewSizeEditBox
            // 
            resources.ApplyResources(this.ViewSizeEditBox, "ViewSizeEditBox");
            this.ViewSizeEditBox.Name = "ViewSizeEditBox";
            this.ViewSizeEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewSizeEditBox_KeyDown);
            this.ViewSizeEditBox.Validated += new System.EventHandler(this.ViewSizeEditBox_Validated);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // ViewPanelBase
            // 
            this.ViewPanelBase.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ViewPanelBase.Controls.Add(this.ViewPanelBoard);
            resources.ApplyResources(this.ViewPanelBase, "ViewPanelBase");
            this.ViewPanelBase.Name = "ViewPanelBase";
            // 
            // ViewPanelBoard
            // 
            this.ViewPanelBoard.Controls.Add(this.ViewPanel);
            resources.ApplyResources(this.ViewPanelBoard, "ViewPanelBoard");
            this.ViewPanelBoard.Name = "ViewPanelBoard";
            // 
            // SaveButton
            // 
            this.SaveButton.AutoEllipsis = true;
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // SaveActiveFrameButton
            // 
            this.SaveActiveFrameButton.AutoEllipsis = true;
            resources.ApplyResources(this.SaveActiveFrameButton, "SaveActiveFrameButton");
            this.SaveActiveFrameButton.Name = "SaveActiveFrameButton";
            this.SaveActiveFrameButton.UseVisualStyleBackColor = true;
            this.SaveActiveFrameButton.Click += new System.EventHandler(this.SaveActiveFrameButton_Click);
            // 
            // LightDiffuseColorSelectButton
            // 
            resources.ApplyResources(this.LightDiffuseColorSelectButton, "LightDiffuseColorSelectButton");
            this.LightDiffuseColorSelectButton.BackColor = System.Drawing.SystemColors.Control;
            this.LightDiffuseColorSelectButton.DifferentValueDraw = false;
            this.LightDiffuseColorSelectButton.IsIgnoreAtSerialize = false;
            this.LightDiffuseColorSelectButton.MaximumA = new decimal(new int[] { 10, 0, 0, 65536 });
            this.LightDiffuseColorSelectButton.MaximumB = new decimal(new int[] { 10, 0, 0, 65536 });
            this.LightDiffuseColorSelectButton.MaximumG = new decimal(new int[] { 10, 0, 0, 65536 });
            this.LightDiffuseColorSelectButton.MaximumR = new decimal(new int[] { 10, 0, 0, 65536 });
            this.LightDiffuseColorSelectButton.Name = "LightDiffuseColorSelectButton";
            this.LightDiffuseColorSelectButton.PopupOffset = new System.Drawing.Point(0, 0);
            this.LightDiffuseColorSelectButton.ResName = null;
            this.LightDiffuseColorSelectButton.ResValue = "A=1.0 R=1 G=1 B=1";
            this.LightDiffuseColorSelectButton.ThreeStateOnClickTwoState = false;
            this.LightDiffuseColorSelectButton.UseDifferentValueReset = true;
            this.LightDiffuseColorSelectButton.UseVisualStyleBackColor = false;
            this.LightDiffuseColorSelectButton.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.LightDiffuseColorSelectButton.ViewArrow = true;
            this.LightDiffuseColorSelectButton.ViewBarPicker = true;
            this.LightDiffuseColorSelectButton.ViewCirclePicker = true;
            this.LightDiffuseColorSelectButton.VisibleAlpha = true;
            this.LightDiffuseColorSelectButton.VisiblePopupOkCancelButton = false;
            this.LightDiffuseColorSelectButton.CheckedChanged += new System.EventHandler(this.LightDiffuseSelectButton_ColorChanged);
            // 
            // LightAmbientColorSelectButton
            // 
            resources.ApplyResources(this.LightAmbientColorSelectButton, "LightAmbientColorSelectButton");
            this.LightAmbientColorSelectButton.BackColor = System.Drawing.SystemColors.Control;
            this.LightAmbientColorSelectButton.DifferentValueDraw = false;
            this.LightAmbientColorSelectButton.IsIgnoreAtSerialize = false;
            this.LightAmbientColorSelectButton.MaximumA = new decimal(new int[] { 10, 0, 0, 65536 });
            this.LightAmbientColorSelectButton.MaximumB = new decimal(new int[] { 10, 0, 0, 65536 });
            this.LightAmbientColorSelectButton.MaximumG = new decimal(new int[] { 10, 0, 0, 65536 });
            this.LightAmbientColorSelectButton.MaximumR = new decimal(new int[] { 10, 0, 0, 65536 });
            this.LightAmbientColorSelectButton.Name = "LightAmbientSelectButton";
            this.LightAmbientColorSelectButton.PopupOffset = new System.Drawing.Point(0, 0);
            this.LightAmbientColorSelectButton.ResName = null;
            this.LightAmbientColorSelectButton.ResValue = "A=1.0 R=1 G=1 B=1";
            this.LightAmbientColorSelectButton.ThreeStateOnClickTwoState = false;
            this.LightAmbientColorSelectButton.UseDifferentValueReset = true;
            this.LightAmbientColorSelectButton.UseVisualStyleBackColor = false;
            this.LightAmbientColorSelectButton.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.LightAmbientColorSelectButton.ViewArrow = true;
            this.LightAmbientColorSelectButton.ViewBarPicker = true;
            this.LightAmbientColorSelectButton.ViewCirclePicker = true;
            this.LightAmbientColorSelectButton.VisibleAlpha = true;
            this.LightAmbientColorSelectButton.VisiblePopupOkCancelButton = false;
            this.LightAmbientColorSelectButton.CheckedChanged += new System.EventHandler(this.LightAmbientSelectButton_ColorChanged);
            // 
            // BackColorSelectButton
            // 
            resources.ApplyResources(this.BackColorSelectButton, "BackColorSelectButton");
            this.BackColorSelectButton.BackColor = System.Drawing.SystemColors.Control;
            this.BackColorSelectButton.DifferentValueDraw = false;
            this.BackColorSelectButton.IsIgnoreAtSerialize = false;
            this.BackColorSelectButton.MaximumA = new decimal(new int[] { 10, 0, 0, 65536 });
            this.BackColorSelectButton.MaximumB = new decimal(new int[] { 10, 0, 0, 65536 });
            this.BackColorSelectButton.MaximumG = new decimal(new int[] { 10, 0, 0, 65536 });
            this.BackColorSelectButton.MaximumR = new decimal(new int[] { 10, 0, 0, 65536 });
            this.BackColorSelectButton.Name = "BackColorSelectButton";
            this.BackColorSelectButton.PopupOffset = new System.Drawing.Point(0, 0);
            this.BackColorSelectButton.ResName = null;
            this.BackColorSelectButton.ResValue = "A=1.0 R=1 G=1 B=1";
            this.BackColorSelectButton.ThreeStateOnClickTwoState = false;
            this.BackColorSelectButton.UseDifferentValueReset = true;
            this.BackColorSelectButton.UseVisualStyleBackColor = false;
            this.BackColorSelectButton.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.BackColorSelectButton.ViewArrow = true;
            this.BackColorSelectButton.ViewBarPicker = true;
            this.BackColorSelectButton.ViewCirclePicker = true;
            this.BackColorSelectButton.VisibleAlpha = true;
            this.BackColorSelectButton.VisiblePopupOkCancelButton = false;
            this.BackColorSelectButton.CheckedChanged += new System.EventHandler(this.BackColorSelectButton_ColorChange);
            // 
            // ViewPanel
            // 
            this.ViewPanel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ViewPanel, "ViewPanel");
            this.ViewPanel.DoubleBuffered = false;
            this.ViewPanel.FillBackground = false;
            this.ViewPanel.Name = "ViewPanel";
            // 
            // RenderView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.splitContainer);
            this.Name = "RenderView";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Camera.ResumeLayout(false);
            this.tabPage_Camera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Distance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZFar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZNear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Fov)).EndInit();
            this.tabPage_Save.ResumeLayout(false);
            this.tabPage_Save.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AtlasNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AtlasNumericUpDown1)).EndInit();
            this.tabPage_Etc.ResumeLayout(false);
            this.tabPage_Etc.PerformLayout();
            this.ViewPanelBase.ResumeLayout(false);
            this.ViewPanelBoard.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Fenvarex.Control.PaintPanel ViewPanel;
        private System.Windows.Forms.Panel ViewPanelBase;
        private System.Windows.Forms.Panel ViewPanelBoard;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox CameraComboBox;
        private System.Windows.Forms.Label label1;
        private Fenvarex.Control.ColorSelectButton BackColorSelectButton;
        private System.Windows.Forms.Label label2;
        private Fenvarex.Control.Button SaveButton;
        private System.Windows.Forms.Button FolderSelectButton;
        private System.Windows.Forms.TextBox FolderTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox FileNameTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown AtlasNumericUpDown2;
        private System.Windows.Forms.NumericUpDown AtlasNumericUpDown1;
        private System.Windows.Forms.Label label5;
        private Fenvarex.Control.ColorSelectButton LightDiffuseColorSelectButton;
        private Fenvarex.Control.ColorSelectButton LightAmbientColorSelectButton;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox FormatComboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown IntervalNumericUpDown;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox AllOverOnePieceCheckBox;
        private Fenvarex.Control.Button SaveActiveFrameButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Camera;
        private System.Windows.Forms.TabPage tabPage_Etc;
        private System.Windows.Forms.TabPage tabPage_Save;
        private System.Windows.Forms.ComboBox comboBox_CameraType;
        private System.Windows.Forms.NumericUpDown numericUpDown_RotZ;
        private System.Windows.Forms.NumericUpDown numericUpDown_RotY;
        private System.Windows.Forms.NumericUpDown numericUpDown_PosZ;
        private System.Windows.Forms.NumericUpDown numericUpDown_Distance;
        private System.Windows.Forms.NumericUpDown numericUpDown_RotX;
        private System.Windows.Forms.NumericUpDown numericUpDown_PosY;
        private System.Windows.Forms.NumericUpDown numericUpDown_PosX;
        private System.Windows.Forms.NumericUpDown numericUpDown_ZFar;
        private System.Windows.Forms.NumericUpDown numericUpDown_ZNear;
        private System.Windows.Forms.NumericUpDown numericUpDown_Fov;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label_ImageMagickArgs;
        private System.Windows.Forms.TextBox textBox_ImageMagickArgs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ViewSizeEditBox;
        private System.Windows.Forms.Label label25;
    }
}
