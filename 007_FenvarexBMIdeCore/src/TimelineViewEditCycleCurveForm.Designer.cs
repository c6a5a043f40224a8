namespace Fenvarex.BM.IdeCore {
    partial class TimelineViewEditCycleCurveForm {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナのサポートに必要なメソッドです。
        /// <summary>
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimelineViewEditCycleCurveForm));
            this.OkButton = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TargetCurveListView = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.XRGroupBox = new System.Windows.Forms.GroupBox();
            this.Element0SlopeLLabel = new Fenvarex.Control.Label();
            this.SlopeLXEdit = new Fenvarex.Control.NumberEdit();
            this.SlopeRXEdit = new Fenvarex.Control.NumberEdit();
            this.Element0SlopeRLabel = new Fenvarex.Control.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TypeXEdit = new System.Windows.Forms.ComboBox();
            this.CenterXEdit = new Fenvarex.Control.NumberEdit();
            this.OscillationWidthXEdit = new Fenvarex.Control.NumberEdit();
            this.YGGroupBox = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TypeYEdit = new System.Windows.Forms.ComboBox();
            this.label13 = new Fenvarex.Control.Label();
            this.SlopeLYEdit = new Fenvarex.Control.NumberEdit();
            this.SlopeRYEdit = new Fenvarex.Control.NumberEdit();
            this.label14 = new Fenvarex.Control.Label();
            this.CenterYEdit = new Fenvarex.Control.NumberEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.OscillationWidthYEdit = new Fenvarex.Control.NumberEdit();
            this.ZBGroupBox = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.TypeZEdit = new System.Windows.Forms.ComboBox();
            this.label15 = new Fenvarex.Control.Label();
            this.SlopeLZEdit = new Fenvarex.Control.NumberEdit();
            this.SlopeRZEdit = new Fenvarex.Control.NumberEdit();
            this.label16 = new Fenvarex.Control.Label();
            this.CenterZEdit = new Fenvarex.Control.NumberEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.OscillationWidthZEdit = new Fenvarex.Control.NumberEdit();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EndKeyframeEdit = new Fenvarex.Control.NumberEdit();
            this.StartKeyframeEdit = new Fenvarex.Control.NumberEdit();
            this.CycleWidthEdit = new Fenvarex.Control.NumberEdit();
            this.CycleEdit = new Fenvarex.Control.NumberEdit();
            this.XRGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeLXEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeRXEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterXEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OscillationWidthXEdit)).BeginInit();
            this.YGGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeLYEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeRYEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterYEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OscillationWidthYEdit)).BeginInit();
            this.ZBGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeLZEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeRZEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterZEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OscillationWidthZEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndKeyframeEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartKeyframeEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CycleWidthEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CycleEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.Name = "OkButton";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // TargetCurveListView
            // 
            resources.ApplyResources(this.TargetCurveListView, "TargetCurveListView");
            this.TargetCurveListView.FormattingEnabled = true;
            this.TargetCurveListView.Name = "TargetCurveListView";
            this.TargetCurveListView.SelectedIndexChanged += new System.EventHandler(this.TargetCurveListView_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // XRGroupBox
            // 
            resources.ApplyResources(this.XRGroupBox, "XRGroupBox");
            this.XRGroupBox.Controls.Add(this.Element0SlopeLLabel);
            this.XRGroupBox.Controls.Add(this.SlopeLXEdit);
            this.XRGroupBox.Controls.Add(this.SlopeRXEdit);
            this.XRGroupBox.Controls.Add(this.Element0SlopeRLabel);
            this.XRGroupBox.Controls.Add(this.label5);
            this.XRGroupBox.Controls.Add(this.TypeXEdit);
            this.XRGroupBox.Controls.Add(this.CenterXEdit);
            this.XRGroupBox.Controls.Add(this.label4);
            this.XRGroupBox.Controls.Add(this.label2);
            this.XRGroupBox.Controls.Add(this.OscillationWidthXEdit);
            this.XRGroupBox.ForeColor = System.Drawing.Color.Red;
            this.XRGroupBox.Name = "XRGroupBox";
            this.XRGroupBox.TabStop = false;
            // 
            // Element0SlopeLLabel
            // 
            resources.ApplyResources(this.Element0SlopeLLabel, "Element0SlopeLLabel");
            this.Element0SlopeLLabel.Name = "Element0SlopeLLabel";
            // 
            // SlopeLXEdit
            // 
            resources.ApplyResources(this.SlopeLXEdit, "SlopeLXEdit");
            this.SlopeLXEdit.BackColor = System.Drawing.SystemColors.Window;
            this.SlopeLXEdit.DecimalPlaces = 3;
            this.SlopeLXEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeLXEdit.DifferentValueDraw = false;
            this.SlopeLXEdit.EnableMultiSelect = true;
            this.SlopeLXEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SlopeLXEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.SlopeLXEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.SlopeLXEdit.Name = "SlopeLXEdit";
            this.SlopeLXEdit.UseDifferentValueReset = true;
            this.SlopeLXEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeLXEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.SlopeLXEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // SlopeRXEdit
            // 
            resources.ApplyResources(this.SlopeRXEdit, "SlopeRXEdit");
            this.SlopeRXEdit.BackColor = System.Drawing.SystemColors.Window;
            this.SlopeRXEdit.DecimalPlaces = 3;
            this.SlopeRXEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeRXEdit.DifferentValueDraw = false;
            this.SlopeRXEdit.EnableMultiSelect = true;
            this.SlopeRXEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SlopeRXEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.SlopeRXEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.SlopeRXEdit.Name = "SlopeRXEdit";
            this.SlopeRXEdit.UseDifferentValueReset = true;
            this.SlopeRXEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeRXEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.SlopeRXEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // Element0SlopeRLabel
            // 
            resources.ApplyResources(this.Element0SlopeRLabel, "Element0SlopeRLabel");
            this.Element0SlopeRLabel.Name = "Element0SlopeRLabel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // TypeXEdit
            // 
            resources.ApplyResources(this.TypeXEdit, "TypeXEdit");
            this.TypeXEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeXEdit.FormattingEnabled = true;
            this.TypeXEdit.Items.AddRange(new object[] {
            resources.GetString("TypeXEdit.Items"),
            resources.GetString("TypeXEdit.Items1")});
            this.TypeXEdit.Name = "TypeXEdit";
            this.TypeXEdit.SelectedIndexChanged += new System.EventHandler(this.SelectedTypeChanged);
            // 
            // CenterXEdit
            // 
            resources.ApplyResources(this.CenterXEdit, "CenterXEdit");
            this.CenterXEdit.BackColor = System.Drawing.SystemColors.Window;
            this.CenterXEdit.DecimalPlaces = 2;
            this.CenterXEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CenterXEdit.DifferentValueDraw = false;
            this.CenterXEdit.EnableMultiSelect = true;
            this.CenterXEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.CenterXEdit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.CenterXEdit.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.CenterXEdit.Name = "CenterXEdit";
            this.CenterXEdit.UseDifferentValueReset = true;
            this.CenterXEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CenterXEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.CenterXEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // OscillationWidthXEdit
            // 
            resources.ApplyResources(this.OscillationWidthXEdit, "OscillationWidthXEdit");
            this.OscillationWidthXEdit.BackColor = System.Drawing.SystemColors.Window;
            this.OscillationWidthXEdit.DecimalPlaces = 2;
            this.OscillationWidthXEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OscillationWidthXEdit.DifferentValueDraw = false;
            this.OscillationWidthXEdit.EnableMultiSelect = true;
            this.OscillationWidthXEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.OscillationWidthXEdit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.OscillationWidthXEdit.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.OscillationWidthXEdit.Name = "OscillationWidthXEdit";
            this.OscillationWidthXEdit.UseDifferentValueReset = true;
            this.OscillationWidthXEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OscillationWidthXEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.OscillationWidthXEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // YGGroupBox
            // 
            resources.ApplyResources(this.YGGroupBox, "YGGroupBox");
            this.YGGroupBox.Controls.Add(this.label17);
            this.YGGroupBox.Controls.Add(this.TypeYEdit);
            this.YGGroupBox.Controls.Add(this.label13);
            this.YGGroupBox.Controls.Add(this.SlopeLYEdit);
            this.YGGroupBox.Controls.Add(this.SlopeRYEdit);
            this.YGGroupBox.Controls.Add(this.label14);
            this.YGGroupBox.Controls.Add(this.CenterYEdit);
            this.YGGroupBox.Controls.Add(this.label9);
            this.YGGroupBox.Controls.Add(this.label10);
            this.YGGroupBox.Controls.Add(this.OscillationWidthYEdit);
            this.YGGroupBox.ForeColor = System.Drawing.Color.Green;
            this.YGGroupBox.Name = "YGGroupBox";
            this.YGGroupBox.TabStop = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // TypeYEdit
            // 
            resources.ApplyResources(this.TypeYEdit, "TypeYEdit");
            this.TypeYEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeYEdit.FormattingEnabled = true;
            this.TypeYEdit.Items.AddRange(new object[] {
            resources.GetString("TypeYEdit.Items"),
            resources.GetString("TypeYEdit.Items1")});
            this.TypeYEdit.Name = "TypeYEdit";
            this.TypeYEdit.SelectedIndexChanged += new System.EventHandler(this.SelectedTypeChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // SlopeLYEdit
            // 
            resources.ApplyResources(this.SlopeLYEdit, "SlopeLYEdit");
            this.SlopeLYEdit.BackColor = System.Drawing.SystemColors.Window;
            this.SlopeLYEdit.DecimalPlaces = 3;
            this.SlopeLYEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeLYEdit.DifferentValueDraw = false;
            this.SlopeLYEdit.EnableMultiSelect = true;
            this.SlopeLYEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SlopeLYEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.SlopeLYEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.SlopeLYEdit.Name = "SlopeLYEdit";
            this.SlopeLYEdit.UseDifferentValueReset = true;
            this.SlopeLYEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeLYEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.SlopeLYEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // SlopeRYEdit
            // 
            resources.ApplyResources(this.SlopeRYEdit, "SlopeRYEdit");
            this.SlopeRYEdit.BackColor = System.Drawing.SystemColors.Window;
            this.SlopeRYEdit.DecimalPlaces = 3;
            this.SlopeRYEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeRYEdit.DifferentValueDraw = false;
            this.SlopeRYEdit.EnableMultiSelect = true;
            this.SlopeRYEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SlopeRYEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.SlopeRYEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.SlopeRYEdit.Name = "SlopeRYEdit";
            this.SlopeRYEdit.UseDifferentValueReset = true;
            this.SlopeRYEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeRYEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.SlopeRYEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // CenterYEdit
            // 
            resources.ApplyResources(this.CenterYEdit, "CenterYEdit");
            this.CenterYEdit.BackColor = System.Drawing.SystemColors.Window;
            this.CenterYEdit.DecimalPlaces = 2;
            this.CenterYEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CenterYEdit.DifferentValueDraw = false;
            this.CenterYEdit.EnableMultiSelect = true;
            this.CenterYEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.CenterYEdit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.CenterYEdit.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.CenterYEdit.Name = "CenterYEdit";
            this.CenterYEdit.UseDifferentValueReset = true;
            this.CenterYEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CenterYEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.CenterYEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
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
            // OscillationWidthYEdit
            // 
            resources.ApplyResources(this.OscillationWidthYEdit, "OscillationWidthYEdit");
            this.OscillationWidthYEdit.BackColor = System.Drawing.SystemColors.Window;
            this.OscillationWidthYEdit.DecimalPlaces = 2;
            this.OscillationWidthYEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OscillationWidthYEdit.DifferentValueDraw = false;
            this.OscillationWidthYEdit.EnableMultiSelect = true;
            this.OscillationWidthYEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.OscillationWidthYEdit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.OscillationWidthYEdit.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.OscillationWidthYEdit.Name = "OscillationWidthYEdit";
            this.OscillationWidthYEdit.UseDifferentValueReset = true;
            this.OscillationWidthYEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OscillationWidthYEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.OscillationWidthYEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // ZBGroupBox
            // 
            resources.ApplyResources(this.ZBGroupBox, "ZBGroupBox");
            this.ZBGroupBox.Controls.Add(this.label18);
            this.ZBGroupBox.Controls.Add(this.TypeZEdit);
            this.ZBGroupBox.Controls.Add(this.label15);
            this.ZBGroupBox.Controls.Add(this.SlopeLZEdit);
            this.ZBGroupBox.Controls.Add(this.SlopeRZEdit);
            this.ZBGroupBox.Controls.Add(this.label16);
            this.ZBGroupBox.Controls.Add(this.CenterZEdit);
            this.ZBGroupBox.Controls.Add(this.label7);
            this.ZBGroupBox.Controls.Add(this.label8);
            this.ZBGroupBox.Controls.Add(this.OscillationWidthZEdit);
            this.ZBGroupBox.ForeColor = System.Drawing.Color.Blue;
            this.ZBGroupBox.Name = "ZBGroupBox";
            this.ZBGroupBox.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // TypeZEdit
            // 
            resources.ApplyResources(this.TypeZEdit, "TypeZEdit");
            this.TypeZEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeZEdit.FormattingEnabled = true;
            this.TypeZEdit.Items.AddRange(new object[] {
            resources.GetString("TypeZEdit.Items"),
            resources.GetString("TypeZEdit.Items1")});
            this.TypeZEdit.Name = "TypeZEdit";
            this.TypeZEdit.SelectedIndexChanged += new System.EventHandler(this.SelectedTypeChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // SlopeLZEdit
            // 
            resources.ApplyResources(this.SlopeLZEdit, "SlopeLZEdit");
            this.SlopeLZEdit.BackColor = System.Drawing.SystemColors.Window;
            this.SlopeLZEdit.DecimalPlaces = 3;
            this.SlopeLZEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeLZEdit.DifferentValueDraw = false;
            this.SlopeLZEdit.EnableMultiSelect = true;
            this.SlopeLZEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SlopeLZEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.SlopeLZEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.SlopeLZEdit.Name = "SlopeLZEdit";
            this.SlopeLZEdit.UseDifferentValueReset = true;
            this.SlopeLZEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeLZEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.SlopeLZEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // SlopeRZEdit
            // 
            resources.ApplyResources(this.SlopeRZEdit, "SlopeRZEdit");
            this.SlopeRZEdit.BackColor = System.Drawing.SystemColors.Window;
            this.SlopeRZEdit.DecimalPlaces = 3;
            this.SlopeRZEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeRZEdit.DifferentValueDraw = false;
            this.SlopeRZEdit.EnableMultiSelect = true;
            this.SlopeRZEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SlopeRZEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.SlopeRZEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.SlopeRZEdit.Name = "SlopeRZEdit";
            this.SlopeRZEdit.UseDifferentValueReset = true;
            this.SlopeRZEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SlopeRZEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.SlopeRZEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // CenterZEdit
            // 
            resources.ApplyResources(this.CenterZEdit, "CenterZEdit");
            this.CenterZEdit.BackColor = System.Drawing.SystemColors.Window;
            this.CenterZEdit.DecimalPlaces = 2;
            this.CenterZEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CenterZEdit.DifferentValueDraw = false;
            this.CenterZEdit.EnableMultiSelect = true;
            this.CenterZEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.CenterZEdit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.CenterZEdit.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.CenterZEdit.Name = "CenterZEdit";
            this.CenterZEdit.UseDifferentValueReset = true;
            this.CenterZEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CenterZEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.CenterZEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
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
            // OscillationWidthZEdit
            // 
            resources.ApplyResources(this.OscillationWidthZEdit, "OscillationWidthZEdit");
            this.OscillationWidthZEdit.BackColor = System.Drawing.SystemColors.Window;
            this.OscillationWidthZEdit.DecimalPlaces = 2;
            this.OscillationWidthZEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OscillationWidthZEdit.DifferentValueDraw = false;
            this.OscillationWidthZEdit.EnableMultiSelect = true;
            this.OscillationWidthZEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.OscillationWidthZEdit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.OscillationWidthZEdit.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.OscillationWidthZEdit.Name = "OscillationWidthZEdit";
            this.OscillationWidthZEdit.UseDifferentValueReset = true;
            this.OscillationWidthZEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OscillationWidthZEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.OscillationWidthZEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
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
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // EndKeyframeEdit
            // 
            this.EndKeyframeEdit.BackColor = System.Drawing.SystemColors.Window;
            this.EndKeyframeEdit.DecimalPlaces = 2;
            this.EndKeyframeEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EndKeyframeEdit.DifferentValueDraw = false;
            this.EndKeyframeEdit.EnableMultiSelect = true;
            this.EndKeyframeEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.EndKeyframeEdit, "EndKeyframeEdit");
            this.EndKeyframeEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.EndKeyframeEdit.Name = "EndKeyframeEdit";
            this.EndKeyframeEdit.UseDifferentValueReset = true;
            this.EndKeyframeEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EndKeyframeEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.EndKeyframeEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // StartKeyframeEdit
            // 
            this.StartKeyframeEdit.BackColor = System.Drawing.SystemColors.Window;
            this.StartKeyframeEdit.DecimalPlaces = 2;
            this.StartKeyframeEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.StartKeyframeEdit.DifferentValueDraw = false;
            this.StartKeyframeEdit.EnableMultiSelect = true;
            this.StartKeyframeEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.StartKeyframeEdit, "StartKeyframeEdit");
            this.StartKeyframeEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StartKeyframeEdit.Name = "StartKeyframeEdit";
            this.StartKeyframeEdit.UseDifferentValueReset = true;
            this.StartKeyframeEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.StartKeyframeEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.StartKeyframeEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // CycleWidthEdit
            // 
            this.CycleWidthEdit.BackColor = System.Drawing.SystemColors.Window;
            this.CycleWidthEdit.DecimalPlaces = 2;
            this.CycleWidthEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CycleWidthEdit.DifferentValueDraw = false;
            this.CycleWidthEdit.EnableMultiSelect = true;
            this.CycleWidthEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.CycleWidthEdit, "CycleWidthEdit");
            this.CycleWidthEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CycleWidthEdit.Name = "CycleWidthEdit";
            this.CycleWidthEdit.UseDifferentValueReset = true;
            this.CycleWidthEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CycleWidthEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.CycleWidthEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // CycleEdit
            // 
            this.CycleEdit.BackColor = System.Drawing.SystemColors.Window;
            this.CycleEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CycleEdit.DifferentValueDraw = false;
            this.CycleEdit.EnableMultiSelect = true;
            resources.ApplyResources(this.CycleEdit, "CycleEdit");
            this.CycleEdit.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.CycleEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CycleEdit.Name = "CycleEdit";
            this.CycleEdit.UseDifferentValueReset = true;
            this.CycleEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CycleEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.CycleEdit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // TimelineViewEditCycleCurveForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.EndKeyframeEdit);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.StartKeyframeEdit);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TargetCurveListView);
            this.Controls.Add(this.CycleWidthEdit);
            this.Controls.Add(this.YGGroupBox);
            this.Controls.Add(this.ZBGroupBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.XRGroupBox);
            this.Controls.Add(this.CycleEdit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Cancel);
            this.Name = "TimelineViewEditCycleCurveForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.XRGroupBox.ResumeLayout(false);
            this.XRGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeLXEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeRXEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterXEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OscillationWidthXEdit)).EndInit();
            this.YGGroupBox.ResumeLayout(false);
            this.YGGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeLYEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeRYEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterYEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OscillationWidthYEdit)).EndInit();
            this.ZBGroupBox.ResumeLayout(false);
            this.ZBGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeLZEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeRZEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CenterZEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OscillationWidthZEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndKeyframeEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartKeyframeEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CycleWidthEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CycleEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button Cancel;
    	private System.Windows.Forms.Label label1;
    	private System.Windows.Forms.Label label2;
    	private Fenvarex.Control.NumberEdit CycleEdit;
    	private Fenvarex.Control.NumberEdit OscillationWidthXEdit;
    	private System.Windows.Forms.Label label3;
    	private System.Windows.Forms.ListBox TargetCurveListView;
    	private System.Windows.Forms.Label label4;
    	private Fenvarex.Control.NumberEdit CenterXEdit;
    	private System.Windows.Forms.Label label6;
    	private Fenvarex.Control.NumberEdit CycleWidthEdit;
    	private System.Windows.Forms.GroupBox XRGroupBox;
    	private System.Windows.Forms.GroupBox YGGroupBox;
    	private Fenvarex.Control.NumberEdit CenterYEdit;
    	private System.Windows.Forms.Label label9;
    	private System.Windows.Forms.Label label10;
    	private Fenvarex.Control.NumberEdit OscillationWidthYEdit;
    	private System.Windows.Forms.GroupBox ZBGroupBox;
    	private Fenvarex.Control.NumberEdit CenterZEdit;
    	private System.Windows.Forms.Label label7;
    	private System.Windows.Forms.Label label8;
    	private Fenvarex.Control.NumberEdit OscillationWidthZEdit;
    	private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    	private System.Windows.Forms.Label label5;
    	private System.Windows.Forms.ComboBox TypeXEdit;
    	private Fenvarex.Control.Label Element0SlopeLLabel;
    	private Fenvarex.Control.NumberEdit SlopeLXEdit;
    	private Fenvarex.Control.NumberEdit SlopeRXEdit;
    	private Fenvarex.Control.Label Element0SlopeRLabel;
    	private Fenvarex.Control.NumberEdit StartKeyframeEdit;
    	private Fenvarex.Control.NumberEdit EndKeyframeEdit;
    	private System.Windows.Forms.Label label11;
    	private System.Windows.Forms.Label label12;
    	private System.Windows.Forms.Label label17;
    	private System.Windows.Forms.ComboBox TypeYEdit;
    	private Fenvarex.Control.Label label13;
    	private Fenvarex.Control.NumberEdit SlopeLYEdit;
    	private Fenvarex.Control.NumberEdit SlopeRYEdit;
    	private Fenvarex.Control.Label label14;
    	private System.Windows.Forms.Label label18;
    	private System.Windows.Forms.ComboBox TypeZEdit;
    	private Fenvarex.Control.Label label15;
    	private Fenvarex.Control.NumberEdit SlopeLZEdit;
    	private Fenvarex.Control.NumberEdit SlopeRZEdit;
    	private Fenvarex.Control.Label label16;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
    }
}
