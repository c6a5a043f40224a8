using System;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    partial class CameraSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraSettingForm));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_CameraType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_Fov = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ZNear = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ZFar = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_PosX = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDown_PosY = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown_PosZ = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDown_RotX = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RotY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RotZ = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDown_Distance = new System.Windows.Forms.NumericUpDown();
            this.button_Close = new Fenvarex.Control.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Fov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZNear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZFar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Distance)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // numericUpDown_Fov
            // 
            this.numericUpDown_Fov.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Fov, "numericUpDown_Fov");
            this.numericUpDown_Fov.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_Fov.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Fov.Name = "numericUpDown_Fov";
            this.numericUpDown_Fov.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Fov.ValueChanged += new System.EventHandler(this.numericUpDown_Fov_ValueChanged);
            // 
            // numericUpDown_ZNear
            // 
            this.numericUpDown_ZNear.DecimalPlaces = 3;
            resources.ApplyResources(this.numericUpDown_ZNear, "numericUpDown_ZNear");
            this.numericUpDown_ZNear.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_ZNear.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDown_ZNear.Name = "numericUpDown_ZNear";
            this.numericUpDown_ZNear.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_ZNear.ValueChanged += new System.EventHandler(this.numericUpDown_ZNear_ValueChanged);
            // 
            // numericUpDown_ZFar
            // 
            this.numericUpDown_ZFar.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_ZFar, "numericUpDown_ZFar");
            this.numericUpDown_ZFar.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_ZFar.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_ZFar.Name = "numericUpDown_ZFar";
            this.numericUpDown_ZFar.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_ZFar.ValueChanged += new System.EventHandler(this.numericUpDown_ZFar_ValueChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // numericUpDown_PosX
            // 
            this.numericUpDown_PosX.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_PosX, "numericUpDown_PosX");
            this.numericUpDown_PosX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_PosX.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDown_PosX.Name = "numericUpDown_PosX";
            this.numericUpDown_PosX.ValueChanged += new System.EventHandler(this.numericUpDown_PosX_ValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // numericUpDown_PosY
            // 
            this.numericUpDown_PosY.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_PosY, "numericUpDown_PosY");
            this.numericUpDown_PosY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_PosY.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDown_PosY.Name = "numericUpDown_PosY";
            this.numericUpDown_PosY.ValueChanged += new System.EventHandler(this.numericUpDown_PosY_ValueChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // numericUpDown_PosZ
            // 
            this.numericUpDown_PosZ.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_PosZ, "numericUpDown_PosZ");
            this.numericUpDown_PosZ.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_PosZ.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDown_PosZ.Name = "numericUpDown_PosZ";
            this.numericUpDown_PosZ.ValueChanged += new System.EventHandler(this.numericUpDown_PosZ_ValueChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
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
            // numericUpDown_RotX
            // 
            this.numericUpDown_RotX.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_RotX, "numericUpDown_RotX");
            this.numericUpDown_RotX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_RotX.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDown_RotX.Name = "numericUpDown_RotX";
            this.numericUpDown_RotX.ValueChanged += new System.EventHandler(this.numericUpDown_RotX_ValueChanged);
            // 
            // numericUpDown_RotY
            // 
            this.numericUpDown_RotY.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_RotY, "numericUpDown_RotY");
            this.numericUpDown_RotY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_RotY.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDown_RotY.Name = "numericUpDown_RotY";
            this.numericUpDown_RotY.ValueChanged += new System.EventHandler(this.numericUpDown_RotY_ValueChanged);
            // 
            // numericUpDown_RotZ
            // 
            this.numericUpDown_RotZ.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_RotZ, "numericUpDown_RotZ");
            this.numericUpDown_RotZ.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_RotZ.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDown_RotZ.Name = "numericUpDown_RotZ";
            this.numericUpDown_RotZ.ValueChanged += new System.EventHandler(this.numericUpDown_RotZ_ValueChanged);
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
            // numericUpDown_Distance
            // 
            this.numericUpDown_Distance.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Distance, "numericUpDown_Distance");
            this.numericUpDown_Distance.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_Distance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_Distance.Name = "numericUpDown_Distance";
            this.numericUpDown_Distance.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_Distance.ValueChanged += new System.EventHandler(this.numericUpDown_Distance_ValueChanged);
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // CameraSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.comboBox_CameraType);
            this.Controls.Add(this.numericUpDown_RotZ);
            this.Controls.Add(this.numericUpDown_RotY);
            this.Controls.Add(this.numericUpDown_PosZ);
            this.Controls.Add(this.numericUpDown_Distance);
            this.Controls.Add(this.numericUpDown_RotX);
            this.Controls.Add(this.numericUpDown_PosY);
            this.Controls.Add(this.numericUpDown_PosX);
            this.Controls.Add(this.numericUpDown_ZFar);
            this.Controls.Add(this.numericUpDown_ZNear);
            this.Controls.Add(this.numericUpDown_Fov);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Fov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZNear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZFar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PosZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Distance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private ComboBox comboBox_CameraType;
        private Label label3;
        private Label label4;
        private Label label5;
        private NumericUpDown numericUpDown_Fov;
        private NumericUpDown numericUpDown_ZNear;
        private NumericUpDown numericUpDown_ZFar;
        private Label label7;
        private NumericUpDown numericUpDown_PosX;
        private Label label8;
        private NumericUpDown numericUpDown_PosY;
        private Label label9;
        private NumericUpDown numericUpDown_PosZ;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private NumericUpDown numericUpDown_RotX;
        private NumericUpDown numericUpDown_RotY;
        private NumericUpDown numericUpDown_RotZ;
        private Label label15;
        private Label label16;
        private NumericUpDown numericUpDown_Distance;
        private Fenvarex.Control.Button button_Close;
    }
}
