using System.Windows.Forms;
using System.Drawing;
using Fenvarex.BM.IDEParam;
using Fenvarex.Util;
using Fenvarex.BM.IdeCore.Resources;

namespace Fenvarex.BM.IdeCore
{
    partial class TimelineViewForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimelineViewForm));
            this.SuspendLayout();
            // 
            // TimelineViewForm
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TimelineViewForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimelineViewForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
