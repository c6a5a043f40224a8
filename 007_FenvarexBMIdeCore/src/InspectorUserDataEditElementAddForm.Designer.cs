namespace Fenvarex.BM.IdeCore
{
	partial class InspectorUserDataEditElementAddForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InspectorUserDataEditElementAddForm));
			this.TypeComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.NameTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.FormOkButton = new System.Windows.Forms.Button();
			this.FormCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TypeComboBox
			// 
			this.TypeComboBox.AccessibleDescription = null;
			this.TypeComboBox.AccessibleName = null;
			resources.ApplyResources(this.TypeComboBox, "TypeComboBox");
			this.TypeComboBox.BackgroundImage = null;
			this.TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypeComboBox.Font = null;
			this.TypeComboBox.FormattingEnabled = true;
			this.TypeComboBox.Items.AddRange(new object[] {
            resources.GetString("TypeComboBox.Items"),
            resources.GetString("TypeComboBox.Items1"),
            resources.GetString("TypeComboBox.Items2"),
            resources.GetString("TypeComboBox.Items3"),
            resources.GetString("TypeComboBox.Items4"),
            resources.GetString("TypeComboBox.Items5")});
			this.TypeComboBox.Name = "TypeComboBox";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// NameTextBox
			// 
			this.NameTextBox.AccessibleDescription = null;
			this.NameTextBox.AccessibleName = null;
			resources.ApplyResources(this.NameTextBox, "NameTextBox");
			this.NameTextBox.BackgroundImage = null;
			this.NameTextBox.Font = null;
			this.NameTextBox.Name = "NameTextBox";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// FormOkButton
			// 
			this.FormOkButton.AccessibleDescription = null;
			this.FormOkButton.AccessibleName = null;
			resources.ApplyResources(this.FormOkButton, "FormOkButton");
			this.FormOkButton.BackgroundImage = null;
			this.FormOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.FormOkButton.Font = null;
			this.FormOkButton.Name = "FormOkButton";
			this.FormOkButton.UseVisualStyleBackColor = true;
			// 
			// FormCancelButton
			// 
			this.FormCancelButton.AccessibleDescription = null;
			this.FormCancelButton.AccessibleName = null;
			resources.ApplyResources(this.FormCancelButton, "FormCancelButton");
			this.FormCancelButton.BackgroundImage = null;
			this.FormCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.FormCancelButton.Font = null;
			this.FormCancelButton.Name = "FormCancelButton";
			this.FormCancelButton.UseVisualStyleBackColor = true;
			// 
			// InspectorUserDataEditElementAddForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.FormOkButton);
			this.Controls.Add(this.FormCancelButton);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.NameTextBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.TypeComboBox);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = null;
			this.Name = "InspectorUserDataEditElementAddForm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ComboBox TypeComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox NameTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button FormOkButton;
		private System.Windows.Forms.Button FormCancelButton;

	}
}
