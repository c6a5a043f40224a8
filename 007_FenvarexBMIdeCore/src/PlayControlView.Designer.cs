using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore {
    partial class PlayControlView {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayControlView));
            this.PlayerToolStrip = new System.Windows.Forms.ToolStrip();
            this.FrameStartButton = new System.Windows.Forms.ToolStripButton();
            this.FrameEndButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.StepBackButton = new System.Windows.Forms.ToolStripButton();
            this.StepForwardButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PlayButton = new System.Windows.Forms.ToolStripButton();
            this.StopButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.RepeatButton = new System.Windows.Forms.ToolStripButton();
            this.StepFrameListBox = new System.Windows.Forms.ToolStripComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.CurrentFrameEdit = new global::Fenvarex.Control.NumberEdit();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.StartFrameEdit = new global::Fenvarex.Control.NumberEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.EndFrameEdit = new global::Fenvarex.Control.NumberEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.FpsComboBox = new System.Windows.Forms.ComboBox();
            this.StartToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.FrameSlider = new global::Fenvarex.Control.Slider();
            this.EndToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CurrentToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.FpsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.PlayerToolStrip.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentFrameEdit)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartFrameEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndFrameEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // PlayerToolStrip
            // 
            this.PlayerToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.PlayerToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.PlayerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FrameStartButton,
            this.FrameEndButton,
            this.toolStripSeparator4,
            this.StepBackButton,
            this.StepForwardButton,
            this.toolStripSeparator1,
            this.PlayButton,
            this.StopButton,
            this.toolStripSeparator2,
            this.RepeatButton,
            this.StepFrameListBox});
            this.PlayerToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.PlayerToolStrip, "PlayerToolStrip");
            this.PlayerToolStrip.Name = "PlayerToolStrip";
            this.PlayerToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // FrameStartButton
            // 
            resources.ApplyResources(this.FrameStartButton, "FrameStartButton");
            this.FrameStartButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FrameStartButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.playcontrol_start;
            this.FrameStartButton.Name = "FrameStartButton";
            this.FrameStartButton.Click += new System.EventHandler(this.FrameStartButtonClick);
            // 
            // FrameEndButton
            // 
            resources.ApplyResources(this.FrameEndButton, "FrameEndButton");
            this.FrameEndButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FrameEndButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.playcontrol_end;
            this.FrameEndButton.Name = "FrameEndButton";
            this.FrameEndButton.Click += new System.EventHandler(this.FrameEndButtonClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // StepBackButton
            // 
            resources.ApplyResources(this.StepBackButton, "StepBackButton");
            this.StepBackButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StepBackButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.playcontrol_stepback;
            this.StepBackButton.Name = "StepBackButton";
            this.StepBackButton.Click += new System.EventHandler(this.StepBackButtonClick);
            // 
            // StepForwardButton
            // 
            resources.ApplyResources(this.StepForwardButton, "StepForwardButton");
            this.StepForwardButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StepForwardButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.playcontrol_stepforward;
            this.StepForwardButton.Name = "StepForwardButton";
            this.StepForwardButton.Click += new System.EventHandler(this.StepForwardButtonClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // PlayButton
            // 
            resources.ApplyResources(this.PlayButton, "PlayButton");
            this.PlayButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PlayButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.playcontrol_play;
            this.PlayButton.Name = "PlayButton";
            this.PlayButton.Click += new EventHandler(this.PlayButton_Click);
            // 
            // StopButton
            // 
            resources.ApplyResources(this.StopButton, "StopButton");
            this.StopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StopButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.playcontrol_stop;
            this.StopButton.Name = "StopButton";
            this.StopButton.Click += new EventHandler(StopButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // RepeatButton
            // 
            resources.ApplyResources(this.RepeatButton, "RepeatButton");
            this.RepeatButton.CheckOnClick = true;
            this.RepeatButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RepeatButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.playcontrol_repeat;
            this.RepeatButton.Name = "RepeatButton";
            this.RepeatButton.Click += new EventHandler(this.RepeatButton_Click);
            // 
            // StepFrameListBox
            // 
            this.StepFrameListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StepFrameListBox.Items.AddRange(new object[] {
            resources.GetString("StepFrameListBox.Items"),
            resources.GetString("StepFrameListBox.Items1")});
            this.StepFrameListBox.Name = "StepFrameListBox";
            resources.ApplyResources(this.StepFrameListBox, "StepFrameListBox");
            this.StepFrameListBox.SelectedIndexChanged += new System.EventHandler(this.StepFrameListBox_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.PlayerToolStrip);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.label3);
            this.flowLayoutPanel2.Controls.Add(this.CurrentFrameEdit);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // CurrentFrameEdit
            // 
            this.CurrentFrameEdit.BackColor = System.Drawing.SystemColors.Window;
            this.CurrentFrameEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CurrentFrameEdit.DifferentValueDraw = false;
            this.CurrentFrameEdit.EnableMultiSelect = false;
            resources.ApplyResources(this.CurrentFrameEdit, "CurrentFrameEdit");
            this.CurrentFrameEdit.IsIgnoreAtSerialize = false;
            this.CurrentFrameEdit.Name = "CurrentFrameEdit";
            this.CurrentFrameEdit.ResName = null;
            this.CurrentFrameEdit.ResValue = "0";
            this.CurrentFrameEdit.UseDifferentValueReset = true;
            this.CurrentFrameEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CurrentFrameEdit.ValueValidate = global::Fenvarex.Control.ValueValidateType.Validate;
            this.CurrentFrameEdit.ValueChanged += new System.EventHandler(this.CurrentFrameEdit_ValueChanged);
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.label1);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Controls.Add(this.StartFrameEdit);
            this.flowLayoutPanel5.Controls.Add(this.label2);
            this.flowLayoutPanel5.Controls.Add(this.EndFrameEdit);
            this.flowLayoutPanel5.Controls.Add(this.label4);
            this.flowLayoutPanel5.Controls.Add(this.FpsComboBox);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // StartFrameEdit
            // 
            this.StartFrameEdit.BackColor = System.Drawing.SystemColors.Window;
            this.StartFrameEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.StartFrameEdit.DifferentValueDraw = false;
            this.StartFrameEdit.EnableMultiSelect = false;
            resources.ApplyResources(this.StartFrameEdit, "StartFrameEdit");
            this.StartFrameEdit.IsIgnoreAtSerialize = false;
            this.StartFrameEdit.Name = "StartFrameEdit";
            this.StartFrameEdit.ResName = null;
            this.StartFrameEdit.ResValue = "0";
            this.StartFrameEdit.UseDifferentValueReset = true;
            this.StartFrameEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.StartFrameEdit.ValueValidate = global::Fenvarex.Control.ValueValidateType.Validate;
            this.StartFrameEdit.ValueChanged += new System.EventHandler(this.StartFrameEdit_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // EndFrameEdit
            // 
            this.EndFrameEdit.BackColor = System.Drawing.SystemColors.Window;
            this.EndFrameEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EndFrameEdit.DifferentValueDraw = false;
            this.EndFrameEdit.EnableMultiSelect = false;
            resources.ApplyResources(this.EndFrameEdit, "EndFrameEdit");
            this.EndFrameEdit.IsIgnoreAtSerialize = false;
            this.EndFrameEdit.Name = "EndFrameEdit";
            this.EndFrameEdit.ResName = null;
            this.EndFrameEdit.ResValue = "0";
            this.EndFrameEdit.UseDifferentValueReset = true;
            this.EndFrameEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EndFrameEdit.ValueValidate = global::Fenvarex.Control.ValueValidateType.Validate;
            this.EndFrameEdit.ValueChanged += new System.EventHandler(this.EndFrameEdit_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // FpsComboBox
            // 
            this.FpsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FpsComboBox.FormattingEnabled = true;
            this.FpsComboBox.Items.AddRange(new object[] {
            resources.GetString("FpsComboBox.Items"),
            resources.GetString("FpsComboBox.Items1"),
            resources.GetString("FpsComboBox.Items2"),
            resources.GetString("FpsComboBox.Items3")});
            resources.ApplyResources(this.FpsComboBox, "FpsComboBox");
            this.FpsComboBox.Name = "FpsComboBox";
            this.FpsComboBox.SelectedIndexChanged += new System.EventHandler(this.FpsComboBox_SelectedIndexChanged);
            // 
            // StartToolTip
            // 
            this.StartToolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.StartToolTip_Popup);
            // 
            // FrameSlider
            // 
            resources.ApplyResources(this.FrameSlider, "FrameSlider");
            this.FrameSlider.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FrameSlider.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FrameSlider.Name = "FrameSlider";
            this.FrameSlider.Orientation = global::Fenvarex.Control.Slider.OrientationType.Horizonal;
            this.FrameSlider.Position = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FrameSlider.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FrameSlider.ValueChanged += new System.EventHandler(this.FrameSlider_ValueChanged);
            // 
            // PlayControlView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FrameSlider);
            this.Controls.Add(this.flowLayoutPanel1);
            this.MaximumSize = new System.Drawing.Size(0, 80);
            this.MinimumSize = new System.Drawing.Size(450, 60);
            this.Name = "PlayControlView";
            this.Resize += new System.EventHandler(this.PlayControlView_Resize);
            this.PlayerToolStrip.ResumeLayout(false);
            this.PlayerToolStrip.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentFrameEdit)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StartFrameEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndFrameEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private global::Fenvarex.Control.NumberEdit StartFrameEdit;
        private global::Fenvarex.Control.NumberEdit EndFrameEdit;
        private global::Fenvarex.Control.Slider FrameSlider;
        private global::Fenvarex.Control.NumberEdit CurrentFrameEdit;
        private ToolStrip PlayerToolStrip;
        private ToolStripButton StepBackButton;
        private ToolStripButton PlayButton;
        private ToolStripButton FrameEndButton;
        private ToolStripButton StepForwardButton;
        private ToolStripButton FrameStartButton;
        private ToolStripButton RepeatButton;
        private ToolTip StartToolTip;
        private ToolTip EndToolTip;
        private ToolTip CurrentToolTip;
        private ToolStripButton StopButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private Label label2;
        private Label label1;
        private Label label4;
        private Label label3;
        private ToolTip FpsToolTip;
        private ComboBox FpsComboBox;
        private ToolStripSeparator toolStripSeparator4;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel5;
        private ToolStripComboBox StepFrameListBox;
    }
}
