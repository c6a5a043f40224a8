using System.Windows.Forms;

namespace Fenvarex.Control
{
    public partial class RollupPanel
    {
        private System.ComponentModel.IContainer components = null;
        private PaintPanel HeaderBack;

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
        /// デザイナ サポートに必要なメソッドです。　
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.HeaderBack = new Fenvarex.Control.PaintPanel();
            this.SuspendLayout();
            // 
            // HeaderBack
            // 
            this.HeaderBack.BackColor = System.Drawing.Color.DarkGray;
            this.HeaderBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HeaderBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderBack.DoubleBuffered = false;
            this.HeaderBack.FillBackground = false;
            this.HeaderBack.Location = new System.Drawing.Point(0, 0);
            this.HeaderBack.Name = "HeaderBack";
            this.HeaderBack.Size = new System.Drawing.Size(205, 18);
            this.HeaderBack.TabIndex = 4;
            this.HeaderBack.Paint += new System.Windows.Forms.PaintEventHandler(this.HeaderBack_Paint);
            this.HeaderBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExpandMark_MouseDown);
            this.HeaderBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ExpandMark_MouseUp);
            // 
            // RollupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 11F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HeaderBack);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RollupPanel";
            this.Size = new System.Drawing.Size(205, 169);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
