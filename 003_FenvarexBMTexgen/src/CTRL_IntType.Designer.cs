using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Fenvarex.BM.Texgen
{
    partial class CTRL_IntType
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Slider = new Fenvarex.Control.Slider();
            this.ValueLabel = new Fenvarex.Control.Label();
            this.SuspendLayout();
            // 
            // Slider
            // 
            this.Slider.Location = new System.Drawing.Point(46, 4);
            this.Slider.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Slider.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Slider.Name = "Slider";
            this.Slider.Orientation = Fenvarex.Control.Slider.OrientationType.Horizonal;
            this.Slider.Position = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Slider.Size = new System.Drawing.Size(172, 13);
            this.Slider.TabIndex = 1;
            this.Slider.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Slider.ValueChanged += new System.EventHandler(this.Slider_ValueChanged);
            // 
            // ValueLabel
            // 
            this.ValueLabel.AutoSize = true;
            this.ValueLabel.Location = new System.Drawing.Point(4, 4);
            this.ValueLabel.Name = "ValueLabel";
            this.ValueLabel.Size = new System.Drawing.Size(7, 12);
            this.ValueLabel.TabIndex = 2;
            this.ValueLabel.Text = ".";
            // 
            // CTRL_IntType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Slider);
            this.Controls.Add(this.ValueLabel);
            this.Name = "CTRL_IntType";
            this.Size = new System.Drawing.Size(221, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Fenvarex.Control.Slider Slider;
        private Fenvarex.Control.Label ValueLabel;
    }
}
