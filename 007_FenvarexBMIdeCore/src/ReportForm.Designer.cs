namespace Fenvarex.BM.IdeCore
{
	partial class ReportForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button buttonSend;
		private System.Windows.Forms.ComboBox requestType;
		private System.Windows.Forms.RichTextBox textBody;
		private System.Windows.Forms.Label label1;
		private Fenvarex.Control.TextBox textHeader;
		private System.Windows.Forms.Label label2;

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Disposes of the resources (other than memory) used by the Form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonSend = new System.Windows.Forms.Button();
			this.textBody = new System.Windows.Forms.RichTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.requestType = new System.Windows.Forms.ComboBox();
			this.textHeader = new Fenvarex.Control.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.buttonSend, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.textBody, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.requestType, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.textHeader, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// buttonSend
			// 
			resources.ApplyResources(this.buttonSend, "buttonSend");
			this.buttonSend.Name = "buttonSend";
			this.tableLayoutPanel1.SetRowSpan(this.buttonSend, 2);
			this.buttonSend.UseVisualStyleBackColor = true;
			this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
			// 
			// textBody
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.textBody, 3);
			resources.ApplyResources(this.textBody, "textBody");
			this.textBody.Name = "textBody";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
			this.label1.Name = "label1";
			// 
			// requestType
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.requestType, 2);
			resources.ApplyResources(this.requestType, "requestType");
			this.requestType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.requestType.FormattingEnabled = true;
			this.requestType.Items.AddRange(new object[] {
									resources.GetString("requestType.Items"),
									resources.GetString("requestType.Items1"),
									resources.GetString("requestType.Items2"),
									resources.GetString("requestType.Items3"),
									resources.GetString("requestType.Items4")});
			this.requestType.Name = "requestType";
			// 
			// textHeader
			// 
			this.textHeader.BackColor = System.Drawing.SystemColors.Window;
			this.tableLayoutPanel1.SetColumnSpan(this.textHeader, 2);
			this.textHeader.DifferentValue = null;
			this.textHeader.DifferentValueDraw = false;
			resources.ApplyResources(this.textHeader, "textHeader");
			this.textHeader.IsIgnoreAtSerialize = false;
			this.textHeader.Name = "textHeader";
			this.textHeader.ResName = null;
			this.textHeader.ResValue = "";
			this.textHeader.UseDifferentValueReset = true;
			this.textHeader.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// ReportForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.statusStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "ReportForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportForm_FormClosing);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
