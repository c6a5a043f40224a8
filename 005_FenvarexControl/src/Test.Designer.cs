namespace Fenvarex.Control
{
	partial class Test
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.colorSelectButton4 = new Fenvarex.Control.ColorSelectButton();
            this.checkBox2 = new Fenvarex.Control.CheckBox();
            this.textBox1 = new Fenvarex.Control.TextBox();
            this.comboBox1 = new Fenvarex.Control.ComboBox();
            this.checkBox1 = new Fenvarex.Control.CheckBox();
            this.breakLine2 = new Fenvarex.Control.BreakLine();
            this.vectorEdit1 = new Fenvarex.Control.VectorEdit();
            this.label7 = new Fenvarex.Control.Label();
            this.label6 = new Fenvarex.Control.Label();
            this.label4 = new Fenvarex.Control.Label();
            this.collapsiblePanel3 = new Fenvarex.Control.RollupPanel();
            this.colorPicker1 = new Fenvarex.Control.ColorPicker();
            this.collapsiblePanel2 = new Fenvarex.Control.RollupPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.colorSelectButton2 = new Fenvarex.Control.ColorSelectButton();
            this.numberEdit1 = new Fenvarex.Control.NumberEdit();
            this.circleColorPicker1 = new Fenvarex.Control.CircleColorPicker();
            this.barColorPicker1 = new Fenvarex.Control.BarColorPicker();
            this.fader1 = new Fenvarex.Control.Slider();
            this.colorBar1 = new Fenvarex.Control.ColorBar();
            this.numberEdit6 = new Fenvarex.Control.NumberEdit();
            this.numberEdit4 = new Fenvarex.Control.NumberEdit();
            this.numberEdit5 = new Fenvarex.Control.NumberEdit();
            this.colorSelectButton3 = new Fenvarex.Control.ColorSelectButton();
            this.colorSelectButton1 = new Fenvarex.Control.ColorSelectButton();
            this.numberEdit2 = new Fenvarex.Control.NumberEdit();
            this.numberEdit3 = new Fenvarex.Control.NumberEdit();
            this.trackBar1 = new Fenvarex.Control.Slider();
            this.hColorBar1 = new Fenvarex.Control.ColorBar();
            this.groupPanel1 = new Fenvarex.Control.GroupPanel();
            this.breakLine1 = new Fenvarex.Control.BreakLine();
            this.panel1.SuspendLayout();
            this.collapsiblePanel3.SuspendLayout();
            this.collapsiblePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit3)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 211);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "label1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(123, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "label3";
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.collapsiblePanel3);
            this.panel1.Controls.Add(this.collapsiblePanel2);
            this.panel1.Location = new System.Drawing.Point(322, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(262, 351);
            this.panel1.TabIndex = 28;
            // 
            // colorSelectButton4
            // 
            this.colorSelectButton4.Appearance = System.Windows.Forms.Appearance.Button;
            this.colorSelectButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.colorSelectButton4.DifferentValueDraw = true;
            this.colorSelectButton4.Location = new System.Drawing.Point(146, 266);
            this.colorSelectButton4.MaximumA = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.colorSelectButton4.MaximumB = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.colorSelectButton4.MaximumG = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.colorSelectButton4.MaximumR = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.colorSelectButton4.Name = "colorSelectButton4";
            this.colorSelectButton4.PopupOffset = new System.Drawing.Point(0, 0);
            this.colorSelectButton4.Size = new System.Drawing.Size(151, 31);
            this.colorSelectButton4.TabIndex = 46;
            this.colorSelectButton4.Text = " ";
            this.colorSelectButton4.ThreeStateOnClickTwoState = false;
            this.colorSelectButton4.UseDifferentValueReset = true;
            this.colorSelectButton4.UseVisualStyleBackColor = false;
            this.colorSelectButton4.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.colorSelectButton4.ViewArrow = true;
            this.colorSelectButton4.ViewBarPicker = true;
            this.colorSelectButton4.ViewCirclePicker = true;
            this.colorSelectButton4.VisibleAlpha = true;
            this.colorSelectButton4.VisiblePopupOkCancelButton = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.SystemColors.Control;
            this.checkBox2.DifferentValue = false;
            this.checkBox2.DifferentValueDraw = false;
            this.checkBox2.Location = new System.Drawing.Point(227, 325);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(80, 16);
            this.checkBox2.TabIndex = 45;
            this.checkBox2.Text = "checkBox2";
            this.checkBox2.ThreeStateOnClickTwoState = false;
            this.checkBox2.UseDifferentValueReset = true;
            this.checkBox2.UseVisualStyleBackColor = false;
            this.checkBox2.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.textBox1.DifferentValue = "abc";
            this.textBox1.DifferentValueDraw = true;
            this.textBox1.Location = new System.Drawing.Point(110, 303);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 19);
            this.textBox1.TabIndex = 44;
            this.textBox1.UseDifferentValueReset = true;
            this.textBox1.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.comboBox1.DifferentItemIndex = 2;
            this.comboBox1.DifferentValueDraw = true;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "あ",
            "い",
            "う",
            "え",
            "お"});
            this.comboBox1.Location = new System.Drawing.Point(9, 337);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 43;
            this.comboBox1.UseDifferentValueReset = true;
            this.comboBox1.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.comboBox1.Validated += new System.EventHandler(this.comboBox1_Validated);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoCheck = false;
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.checkBox1.DifferentValue = true;
            this.checkBox1.DifferentValueDraw = true;
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Location = new System.Drawing.Point(230, 303);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(77, 16);
            this.checkBox1.TabIndex = 42;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.ThreeState = true;
            this.checkBox1.ThreeStateOnClickTwoState = true;
            this.checkBox1.UseDifferentValueReset = true;
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            // 
            // breakLine2
            // 
            this.breakLine2.HeaderText = "あいうえお";
            this.breakLine2.Location = new System.Drawing.Point(23, 325);
            this.breakLine2.Name = "breakLine2";
            this.breakLine2.Size = new System.Drawing.Size(187, 12);
            this.breakLine2.TabIndex = 41;
            // 
            // vectorEdit1
            // 
            this.vectorEdit1.DifferentValueDrawX = true;
            this.vectorEdit1.DifferentValueDrawY = true;
            this.vectorEdit1.DifferentValueDrawZ = true;
            this.vectorEdit1.DifferentValueX = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.vectorEdit1.DifferentValueY = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.vectorEdit1.DifferentValueZ = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.vectorEdit1.EnabledX = true;
            this.vectorEdit1.EnabledY = true;
            this.vectorEdit1.EnabledZ = true;
            this.vectorEdit1.Location = new System.Drawing.Point(4, 267);
            this.vectorEdit1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.vectorEdit1.MaximumX = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.vectorEdit1.MaximumY = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.vectorEdit1.MaximumZ = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.vectorEdit1.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147418112});
            this.vectorEdit1.MinimumX = new decimal(new int[] {
            10,
            0,
            0,
            -2147418112});
            this.vectorEdit1.MinimumY = new decimal(new int[] {
            10,
            0,
            0,
            -2147418112});
            this.vectorEdit1.MinimumZ = new decimal(new int[] {
            10,
            0,
            0,
            -2147418112});
            this.vectorEdit1.Name = "vectorEdit1";
            this.vectorEdit1.Size = new System.Drawing.Size(100, 55);
            this.vectorEdit1.TabIndex = 40;
            this.vectorEdit1.TextX = "0.000";
            this.vectorEdit1.TextY = "0.000";
            this.vectorEdit1.TextZ = "0.000";
            this.vectorEdit1.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
            this.vectorEdit1.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
            this.vectorEdit1.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
            this.vectorEdit1.ValueX = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.vectorEdit1.ValueY = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.vectorEdit1.ValueZ = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.vectorEdit1.VisibleZ = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(610, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 39;
            this.label7.Text = "label7";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(610, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 38;
            this.label6.Text = "label6";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(610, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 37;
            this.label4.Text = "label4";
            // 
            // collapsiblePanel3
            // 
            this.collapsiblePanel3.Controls.Add(this.colorPicker1);
            this.collapsiblePanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.collapsiblePanel3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.collapsiblePanel3.HeaderBackColor = System.Drawing.Color.DarkGray;
            this.collapsiblePanel3.HeaderIcon = null;
            this.collapsiblePanel3.HeaderText = "あいうえお東京恵比寿";
            this.collapsiblePanel3.HeaderTextColor = System.Drawing.Color.Empty;
            this.collapsiblePanel3.Location = new System.Drawing.Point(0, 79);
            this.collapsiblePanel3.Margin = new System.Windows.Forms.Padding(0);
            this.collapsiblePanel3.Name = "collapsiblePanel3";
            this.collapsiblePanel3.Size = new System.Drawing.Size(260, 270);
            this.collapsiblePanel3.TabIndex = 3;
            // 
            // colorPicker1
            // 
            this.colorPicker1.AutoSize = true;
            this.colorPicker1.Location = new System.Drawing.Point(3, 8);
            this.colorPicker1.MaximumA = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorPicker1.MaximumB = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorPicker1.MaximumG = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorPicker1.MaximumR = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorPicker1.Name = "colorPicker1";
            this.colorPicker1.Padding = new System.Windows.Forms.Padding(3);
            this.colorPicker1.Size = new System.Drawing.Size(235, 233);
            this.colorPicker1.TabIndex = 4;
            this.colorPicker1.ViewBarPicker = true;
            this.colorPicker1.ViewCirclePicker = true;
            this.colorPicker1.VisibleAlpha = true;
            // 
            // collapsiblePanel2
            // 
            this.collapsiblePanel2.Controls.Add(this.label5);
            this.collapsiblePanel2.Controls.Add(this.button1);
            this.collapsiblePanel2.Controls.Add(this.colorSelectButton2);
            this.collapsiblePanel2.Controls.Add(this.numberEdit1);
            this.collapsiblePanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.collapsiblePanel2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.collapsiblePanel2.HeaderBackColor = System.Drawing.Color.DarkGray;
            this.collapsiblePanel2.HeaderIcon = null;
            this.collapsiblePanel2.HeaderText = "Header";
            this.collapsiblePanel2.HeaderTextColor = System.Drawing.Color.Empty;
            this.collapsiblePanel2.Location = new System.Drawing.Point(0, 0);
            this.collapsiblePanel2.Margin = new System.Windows.Forms.Padding(0);
            this.collapsiblePanel2.Name = "collapsiblePanel2";
            this.collapsiblePanel2.Size = new System.Drawing.Size(260, 79);
            this.collapsiblePanel2.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 11);
            this.label5.TabIndex = 4;
            this.label5.Text = "label5";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(25, 48);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // colorSelectButton2
            // 
            this.colorSelectButton2.Appearance = System.Windows.Forms.Appearance.Button;
            this.colorSelectButton2.BackColor = System.Drawing.SystemColors.Control;
            this.colorSelectButton2.DifferentValueDraw = false;
            this.colorSelectButton2.Location = new System.Drawing.Point(167, 19);
            this.colorSelectButton2.MaximumA = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.colorSelectButton2.MaximumB = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.colorSelectButton2.MaximumG = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.colorSelectButton2.MaximumR = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.colorSelectButton2.Name = "colorSelectButton2";
            this.colorSelectButton2.PopupOffset = new System.Drawing.Point(0, 0);
            this.colorSelectButton2.Size = new System.Drawing.Size(64, 24);
            this.colorSelectButton2.TabIndex = 16;
            this.colorSelectButton2.Text = " ";
            this.colorSelectButton2.ThreeStateOnClickTwoState = false;
            this.colorSelectButton2.UseDifferentValueReset = true;
            this.colorSelectButton2.UseVisualStyleBackColor = false;
            this.colorSelectButton2.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.colorSelectButton2.ViewArrow = true;
            this.colorSelectButton2.ViewBarPicker = true;
            this.colorSelectButton2.ViewCirclePicker = true;
            this.colorSelectButton2.VisibleAlpha = true;
            this.colorSelectButton2.VisiblePopupOkCancelButton = false;
            // 
            // numberEdit1
            // 
            this.numberEdit1.BackColor = System.Drawing.SystemColors.Window;
            this.numberEdit1.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEdit1.DifferentValueDraw = false;
            this.numberEdit1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numberEdit1.Location = new System.Drawing.Point(106, 49);
            this.numberEdit1.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEdit1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numberEdit1.Name = "numberEdit1";
            this.numberEdit1.Size = new System.Drawing.Size(120, 18);
            this.numberEdit1.TabIndex = 2;
            this.numberEdit1.Text = "0";
            this.numberEdit1.UseDifferentValueReset = true;
            this.numberEdit1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEdit1.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.numberEdit1.ValueChanged += new System.EventHandler(this.numberEdit1_ValueChanged);
            // 
            // circleColorPicker1
            // 
            this.circleColorPicker1.Location = new System.Drawing.Point(34, 6);
            this.circleColorPicker1.MaximumA = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.circleColorPicker1.MaximumB = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.circleColorPicker1.MaximumG = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.circleColorPicker1.MaximumR = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.circleColorPicker1.Name = "circleColorPicker1";
            this.circleColorPicker1.Size = new System.Drawing.Size(233, 172);
            this.circleColorPicker1.TabIndex = 32;
            this.circleColorPicker1.VisibleAlpha = true;
            this.circleColorPicker1.VisibleColorPanel = true;
            this.circleColorPicker1.ColorChange += new System.EventHandler(this.circleColorPicker1_ColorChange);
            // 
            // barColorPicker1
            // 
            this.barColorPicker1.Location = new System.Drawing.Point(0, 363);
            this.barColorPicker1.MaximumA = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.barColorPicker1.MaximumB = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.barColorPicker1.MaximumG = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.barColorPicker1.MaximumR = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.barColorPicker1.MaximumSize = new System.Drawing.Size(1000, 73);
            this.barColorPicker1.MinimumSize = new System.Drawing.Size(140, 73);
            this.barColorPicker1.Name = "barColorPicker1";
            this.barColorPicker1.Size = new System.Drawing.Size(313, 73);
            this.barColorPicker1.TabIndex = 31;
            this.barColorPicker1.ViewColorSelectButton = true;
            this.barColorPicker1.VisibleAlpha = true;
            this.barColorPicker1.VisibleEdit = true;
            // 
            // fader1
            // 
            this.fader1.Location = new System.Drawing.Point(273, 13);
            this.fader1.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fader1.MaximumSize = new System.Drawing.Size(13, 1000);
            this.fader1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fader1.MinimumSize = new System.Drawing.Size(13, 20);
            this.fader1.Name = "fader1";
            this.fader1.Orientation = Fenvarex.Control.Slider.OrientationType.Vertical;
            this.fader1.Position = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fader1.Size = new System.Drawing.Size(13, 149);
            this.fader1.TabIndex = 30;
            this.fader1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // colorBar1
            // 
            this.colorBar1.BackColor = System.Drawing.Color.Transparent;
            this.colorBar1.Location = new System.Drawing.Point(453, 3);
            this.colorBar1.Name = "colorBar1";
            this.colorBar1.Orientation = Fenvarex.Control.ColorBar.OrientationType.Horizonal;
            this.colorBar1.Position = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.colorBar1.Size = new System.Drawing.Size(131, 42);
            this.colorBar1.TabIndex = 29;
            // 
            // numberEdit6
            // 
            this.numberEdit6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.numberEdit6.DifferentValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numberEdit6.DifferentValueDraw = true;
            this.numberEdit6.Location = new System.Drawing.Point(211, 209);
            this.numberEdit6.Name = "numberEdit6";
            this.numberEdit6.Size = new System.Drawing.Size(96, 19);
            this.numberEdit6.TabIndex = 25;
            this.numberEdit6.Text = "20";
            this.numberEdit6.UseDifferentValueReset = true;
            this.numberEdit6.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numberEdit6.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            // 
            // numberEdit4
            // 
            this.numberEdit4.BackColor = System.Drawing.SystemColors.Window;
            this.numberEdit4.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEdit4.DifferentValueDraw = false;
            this.numberEdit4.Location = new System.Drawing.Point(211, 184);
            this.numberEdit4.Name = "numberEdit4";
            this.numberEdit4.Size = new System.Drawing.Size(86, 19);
            this.numberEdit4.TabIndex = 24;
            this.numberEdit4.Text = "0";
            this.numberEdit4.UseDifferentValueReset = true;
            this.numberEdit4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEdit4.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            // 
            // numberEdit5
            // 
            this.numberEdit5.BackColor = System.Drawing.SystemColors.Window;
            this.numberEdit5.DecimalPlaces = 5;
            this.numberEdit5.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEdit5.DifferentValueDraw = false;
            this.numberEdit5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numberEdit5.Location = new System.Drawing.Point(211, 236);
            this.numberEdit5.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberEdit5.Name = "numberEdit5";
            this.numberEdit5.Size = new System.Drawing.Size(96, 19);
            this.numberEdit5.TabIndex = 23;
            this.numberEdit5.Text = "0.00000";
            this.numberEdit5.UseDifferentValueReset = true;
            this.numberEdit5.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEdit5.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.numberEdit5.ValueChanged += new System.EventHandler(this.numberEdit5_ValueChanged);
            // 
            // colorSelectButton3
            // 
            this.colorSelectButton3.Appearance = System.Windows.Forms.Appearance.Button;
            this.colorSelectButton3.BackColor = System.Drawing.SystemColors.Control;
            this.colorSelectButton3.DifferentValueDraw = false;
            this.colorSelectButton3.Location = new System.Drawing.Point(292, 6);
            this.colorSelectButton3.MaximumA = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorSelectButton3.MaximumB = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorSelectButton3.MaximumG = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorSelectButton3.MaximumR = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorSelectButton3.Name = "colorSelectButton3";
            this.colorSelectButton3.PopupOffset = new System.Drawing.Point(0, 0);
            this.colorSelectButton3.Size = new System.Drawing.Size(70, 39);
            this.colorSelectButton3.TabIndex = 21;
            this.colorSelectButton3.Text = " ";
            this.colorSelectButton3.ThreeStateOnClickTwoState = false;
            this.colorSelectButton3.UseDifferentValueReset = true;
            this.colorSelectButton3.UseVisualStyleBackColor = false;
            this.colorSelectButton3.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.colorSelectButton3.ViewArrow = true;
            this.colorSelectButton3.ViewBarPicker = true;
            this.colorSelectButton3.ViewCirclePicker = true;
            this.colorSelectButton3.VisibleAlpha = false;
            this.colorSelectButton3.VisiblePopupOkCancelButton = true;
            this.colorSelectButton3.PopupButtonClick += new Fenvarex.Control.ColorSelectButton.PopupButtonClickEventHandler(this.colorSelectButton3_PopupButtonClick);
            // 
            // colorSelectButton1
            // 
            this.colorSelectButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.colorSelectButton1.BackColor = System.Drawing.SystemColors.Control;
            this.colorSelectButton1.DifferentValueDraw = false;
            this.colorSelectButton1.Location = new System.Drawing.Point(368, 6);
            this.colorSelectButton1.MaximumA = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorSelectButton1.MaximumB = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorSelectButton1.MaximumG = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorSelectButton1.MaximumR = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colorSelectButton1.Name = "colorSelectButton1";
            this.colorSelectButton1.PopupOffset = new System.Drawing.Point(0, 0);
            this.colorSelectButton1.Size = new System.Drawing.Size(79, 31);
            this.colorSelectButton1.TabIndex = 15;
            this.colorSelectButton1.Text = " ";
            this.colorSelectButton1.ThreeStateOnClickTwoState = false;
            this.colorSelectButton1.UseDifferentValueReset = true;
            this.colorSelectButton1.UseVisualStyleBackColor = false;
            this.colorSelectButton1.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.colorSelectButton1.ViewArrow = true;
            this.colorSelectButton1.ViewBarPicker = false;
            this.colorSelectButton1.ViewCirclePicker = true;
            this.colorSelectButton1.VisibleAlpha = true;
            this.colorSelectButton1.VisiblePopupOkCancelButton = false;
            // 
            // numberEdit2
            // 
            this.numberEdit2.BackColor = System.Drawing.SystemColors.Window;
            this.numberEdit2.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEdit2.DifferentValueDraw = false;
            this.numberEdit2.Location = new System.Drawing.Point(136, 200);
            this.numberEdit2.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numberEdit2.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numberEdit2.Name = "numberEdit2";
            this.numberEdit2.Size = new System.Drawing.Size(69, 19);
            this.numberEdit2.TabIndex = 9;
            this.numberEdit2.Text = "-200";
            this.numberEdit2.UseDifferentValueReset = true;
            this.numberEdit2.Value = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numberEdit2.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.numberEdit2.ValueChanged += new System.EventHandler(this.numberEdit2_ValueChanged);
            // 
            // numberEdit3
            // 
            this.numberEdit3.BackColor = System.Drawing.SystemColors.Window;
            this.numberEdit3.DecimalPlaces = 2;
            this.numberEdit3.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEdit3.DifferentValueDraw = false;
            this.numberEdit3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numberEdit3.Location = new System.Drawing.Point(136, 230);
            this.numberEdit3.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numberEdit3.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numberEdit3.Name = "numberEdit3";
            this.numberEdit3.Size = new System.Drawing.Size(69, 19);
            this.numberEdit3.TabIndex = 10;
            this.numberEdit3.Text = "0.00";
            this.numberEdit3.UseDifferentValueReset = true;
            this.numberEdit3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEdit3.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
            this.numberEdit3.ValueChanged += new System.EventHandler(this.numberEdit3_ValueChanged);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(51, 189);
            this.trackBar1.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trackBar1.MaximumSize = new System.Drawing.Size(1000, 13);
            this.trackBar1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.trackBar1.MinimumSize = new System.Drawing.Size(20, 13);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = Fenvarex.Control.Slider.OrientationType.Horizonal;
            this.trackBar1.Position = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.trackBar1.Size = new System.Drawing.Size(185, 13);
            this.trackBar1.TabIndex = 6;
            this.trackBar1.Value = new decimal(new int[] {
            0,
            0,
            0,
            -2147418112});
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // hColorBar1
            // 
            this.hColorBar1.BackColor = System.Drawing.Color.Transparent;
            this.hColorBar1.Location = new System.Drawing.Point(4, 3);
            this.hColorBar1.Name = "hColorBar1";
            this.hColorBar1.Orientation = Fenvarex.Control.ColorBar.OrientationType.Vertical;
            this.hColorBar1.Position = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.hColorBar1.Size = new System.Drawing.Size(25, 175);
            this.hColorBar1.TabIndex = 3;
            // 
            // groupPanel1
            // 
            this.groupPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupPanel1.HeaderColor = System.Drawing.Color.DarkGray;
            this.groupPanel1.HeaderText = "header";
            this.groupPanel1.Location = new System.Drawing.Point(67, 208);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(63, 41);
            this.groupPanel1.TabIndex = 26;
            // 
            // breakLine1
            // 
            this.breakLine1.HeaderText = "かきくけこ";
            this.breakLine1.Location = new System.Drawing.Point(292, 51);
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.Size = new System.Drawing.Size(155, 21);
            this.breakLine1.TabIndex = 33;
            // 
            // Test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorSelectButton4);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.breakLine2);
            this.Controls.Add(this.vectorEdit1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.circleColorPicker1);
            this.Controls.Add(this.barColorPicker1);
            this.Controls.Add(this.fader1);
            this.Controls.Add(this.colorBar1);
            this.Controls.Add(this.numberEdit6);
            this.Controls.Add(this.numberEdit4);
            this.Controls.Add(this.numberEdit5);
            this.Controls.Add(this.colorSelectButton3);
            this.Controls.Add(this.colorSelectButton1);
            this.Controls.Add(this.numberEdit2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numberEdit3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.hColorBar1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.breakLine1);
            this.Name = "Test";
            this.Size = new System.Drawing.Size(694, 574);
            this.Load += new System.EventHandler(this.Test_Load);
            this.panel1.ResumeLayout(false);
            this.collapsiblePanel3.ResumeLayout(false);
            this.collapsiblePanel3.PerformLayout();
            this.collapsiblePanel2.ResumeLayout(false);
            this.collapsiblePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private NumberEdit numberEdit1;
		private ColorBar hColorBar1;
		private Slider trackBar1;
		private System.Windows.Forms.Label label2;
		private NumberEdit numberEdit2;
		private NumberEdit numberEdit3;
		private System.Windows.Forms.Label label1;
		private ColorSelectButton colorSelectButton1;
		private ColorSelectButton colorSelectButton2;
		private ColorSelectButton colorSelectButton3;
		private System.Windows.Forms.Label label3;
		private NumberEdit numberEdit5;
		private NumberEdit numberEdit4;
		private NumberEdit numberEdit6;
		private GroupPanel groupPanel1;
		private ColorBar colorBar1;
		private Slider fader1;
		private BarColorPicker barColorPicker1;
		private CircleColorPicker circleColorPicker1;
		private RollupPanel collapsiblePanel2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button1;
		private RollupPanel collapsiblePanel3;
		private ColorPicker colorPicker1;
		private System.Windows.Forms.Panel panel1;
		private BreakLine breakLine1;
		private Label label4;
		private Label label6;
		private Label label7;
		private VectorEdit vectorEdit1;
		private BreakLine breakLine2;
		private CheckBox checkBox1;
		private ComboBox comboBox1;
		private TextBox textBox1;
		private CheckBox checkBox2;
		private ColorSelectButton colorSelectButton4;
	}
}
