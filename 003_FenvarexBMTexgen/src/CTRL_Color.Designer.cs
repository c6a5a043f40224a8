using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Fenvarex.BM.Texgen
{
    partial class CTRL_Color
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
            this.ColorPicker = new Fenvarex.Control.ColorPicker();
            this.SuspendLayout();
            // 
            // ColorPicker
            // 
            this.ColorPicker.AutoSize = true;
            this.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.ColorPicker.Name = "ColorPicker";
            this.ColorPicker.Padding = new System.Windows.Forms.Padding(3);
            this.ColorPicker.Size = new System.Drawing.Size(235, 251);
            this.ColorPicker.TabIndex = 0;
            this.ColorPicker.ViewBarPicker = true;
            this.ColorPicker.ViewCirclePicker = true;
            this.ColorPicker.VisibleAlpha = true;
            this.ColorPicker.ColorChange += new System.EventHandler(this.ColorPicker_ColorChange);
            // 
            // CTRL_Color
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.ColorPicker);
            this.Name = "CTRL_Color";
            this.Size = new System.Drawing.Size(238, 258);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Fenvarex.Control.ColorPicker ColorPicker;
    }
}
