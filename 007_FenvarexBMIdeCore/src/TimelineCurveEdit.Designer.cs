using Fenvarex.BM.IdeCore.Resources;
using Fenvarex.BM.IdeCore.Properties;
using Fenvarex.BM.Enums;
using Fenvarex.Control;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
  partial class TimelineCurveEdit
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimelineCurveEdit));
      this.TimelineEditPanel = new System.Windows.Forms.Panel();
      this.Element0GroupBox = new System.Windows.Forms.GroupBox();
      this.Element0SlopeLLabel = new Label();
      this.Element0SlopeLNumberEdit = new NumberEdit();
      this.Element0SlopeRNumberEdit = new NumberEdit();
      this.Element0SlopeRLabel = new Label();
      this.Element0TypeLabel = new Label();
      this.Element0ComboBox = new System.Windows.Forms.ComboBox();
      this.Element2GroupBox = new System.Windows.Forms.GroupBox();
      this.Element2SlopeLLabel = new Label();
      this.Element2SlopeLNumberEdit = new NumberEdit();
      this.Element2SlopeRNumberEdit = new NumberEdit();
      this.Element2SlopeRLabel = new Label();
      this.Element2TypeLabel = new Label();
      this.Element2ComboBox = new System.Windows.Forms.ComboBox();
      this.Element1GroupBox = new System.Windows.Forms.GroupBox();
      this.Element1SlopeLLabel = new Label();
      this.Element1SlopeLNumberEdit = new NumberEdit();
      this.Element1SlopeRNumberEdit = new NumberEdit();
      this.Element1SlopeRLabel = new Label();
      this.Element1TypeLabel = new Label();
      this.Element1ComboBox = new System.Windows.Forms.ComboBox();
      this.KeyframeGroupBox = new System.Windows.Forms.GroupBox();
      this.Keyframe = new NumberEdit();
      this.KeyframeLabel = new Label();
      this.Vector3Edit = new VectorEdit();
      this.FloatEdit = new NumberEdit();
      this.ColorEdit = new CustomColorSelectButton();
      this.KeyframeValueLabel = new Label();
      this.TimelineEditTopPanel = new System.Windows.Forms.Panel();
      this.KeyframeSelectStrip = new System.Windows.Forms.ToolStrip();
      this.FrameStartBtn = new System.Windows.Forms.ToolStripButton();
      this.FramePrevBtn = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.FrameNextBtn = new System.Windows.Forms.ToolStripButton();
      this.FrameEndBtn = new System.Windows.Forms.ToolStripButton();
      this.TransparencyToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.CancelBtn = new Fenvarex.Control.Button();
      this.TimelineEditSlopePanel = new System.Windows.Forms.Panel();
      this.FormHiddenAreaPanel = new System.Windows.Forms.Panel();
      this.OkBtn = new Fenvarex.Control.Button();
      this.TimelineEditPanel.SuspendLayout();
      this.Element0GroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Element0SlopeLNumberEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Element0SlopeRNumberEdit)).BeginInit();
      this.Element2GroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Element2SlopeLNumberEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Element2SlopeRNumberEdit)).BeginInit();
      this.Element1GroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Element1SlopeLNumberEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Element1SlopeRNumberEdit)).BeginInit();
      this.KeyframeGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Keyframe)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.FloatEdit)).BeginInit();
      this.TimelineEditTopPanel.SuspendLayout();
      this.KeyframeSelectStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // TimelineEditPanel
      // 
      resources.ApplyResources(this.TimelineEditPanel, "TimelineEditPanel");
      this.TimelineEditPanel.BackgroundImage = null;
      this.TimelineEditPanel.Controls.Add(this.Element0GroupBox);
      this.TimelineEditPanel.Controls.Add(this.Element2GroupBox);
      this.TimelineEditPanel.Controls.Add(this.Element1GroupBox);
      this.TimelineEditPanel.Controls.Add(this.KeyframeGroupBox);
      this.TimelineEditPanel.Controls.Add(this.TimelineEditTopPanel);
      this.TimelineEditPanel.Controls.Add(this.CancelBtn);
      this.TimelineEditPanel.Controls.Add(this.TimelineEditSlopePanel);
      this.TimelineEditPanel.Controls.Add(this.FormHiddenAreaPanel);
      this.TimelineEditPanel.Controls.Add(this.OkBtn);
      this.TimelineEditPanel.Font = null;
      this.TimelineEditPanel.Name = "TimelineEditPanel";
      this.TimelineEditPanel.MouseLeave += new System.EventHandler(this.TimelineEditPanel_MouseLeave);
      // 
      // Element0GroupBox
      // 
      resources.ApplyResources(this.Element0GroupBox, "Element0GroupBox");
      this.Element0GroupBox.BackgroundImage = null;
      this.Element0GroupBox.Controls.Add(this.Element0SlopeLLabel);
      this.Element0GroupBox.Controls.Add(this.Element0SlopeLNumberEdit);
      this.Element0GroupBox.Controls.Add(this.Element0SlopeRNumberEdit);
      this.Element0GroupBox.Controls.Add(this.Element0SlopeRLabel);
      this.Element0GroupBox.Controls.Add(this.Element0TypeLabel);
      this.Element0GroupBox.Controls.Add(this.Element0ComboBox);
      this.Element0GroupBox.Font = null;
      this.Element0GroupBox.Name = "Element0GroupBox";
      this.Element0GroupBox.TabStop = false;
      this.Element0GroupBox.MouseHover += new System.EventHandler(this.ElementGroupBox_MouseHover);
      // 
      // Element0SlopeLLabel
      // 
      resources.ApplyResources(this.Element0SlopeLLabel, "Element0SlopeLLabel");
      this.Element0SlopeLLabel.Font = null;
      this.Element0SlopeLLabel.Name = "Element0SlopeLLabel";
      // 
      // Element0SlopeLNumberEdit
      // 
      resources.ApplyResources(this.Element0SlopeLNumberEdit, "Element0SlopeLNumberEdit");
      this.Element0SlopeLNumberEdit.BackColor = System.Drawing.SystemColors.Window;
      this.Element0SlopeLNumberEdit.DecimalPlaces = 3;
      this.Element0SlopeLNumberEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element0SlopeLNumberEdit.DifferentValueDraw = false;
      this.Element0SlopeLNumberEdit.Font = null;
      this.Element0SlopeLNumberEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.Element0SlopeLNumberEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
      this.Element0SlopeLNumberEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
      this.Element0SlopeLNumberEdit.Name = "Element0SlopeLNumberEdit";
      this.Element0SlopeLNumberEdit.UseDifferentValueReset = true;
      this.Element0SlopeLNumberEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element0SlopeLNumberEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.Element0SlopeLNumberEdit.ValueChanged += new System.EventHandler(this.Element0SlopeLNumberEdit_ValueChanged);
      // 
      // Element0SlopeRNumberEdit
      // 
      resources.ApplyResources(this.Element0SlopeRNumberEdit, "Element0SlopeRNumberEdit");
      this.Element0SlopeRNumberEdit.BackColor = System.Drawing.SystemColors.Window;
      this.Element0SlopeRNumberEdit.DecimalPlaces = 3;
      this.Element0SlopeRNumberEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element0SlopeRNumberEdit.DifferentValueDraw = false;
      this.Element0SlopeRNumberEdit.Font = null;
      this.Element0SlopeRNumberEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.Element0SlopeRNumberEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
      this.Element0SlopeRNumberEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
      this.Element0SlopeRNumberEdit.Name = "Element0SlopeRNumberEdit";
      this.Element0SlopeRNumberEdit.UseDifferentValueReset = true;
      this.Element0SlopeRNumberEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element0SlopeRNumberEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.Element0SlopeRNumberEdit.ValueChanged += new System.EventHandler(this.Element0SlopeRNumberEdit_ValueChanged);
      // 
      // Element0SlopeRLabel
      // 
      resources.ApplyResources(this.Element0SlopeRLabel, "Element0SlopeRLabel");
      this.Element0SlopeRLabel.Font = null;
      this.Element0SlopeRLabel.Name = "Element0SlopeRLabel";
      // 
      // Element0TypeLabel
      // 
      resources.ApplyResources(this.Element0TypeLabel, "Element0TypeLabel");
      this.Element0TypeLabel.Font = null;
      this.Element0TypeLabel.Name = "Element0TypeLabel";
      // 
      // Element0ComboBox
      // 
      resources.ApplyResources(this.Element0ComboBox, "Element0ComboBox");
      this.Element0ComboBox.BackgroundImage = null;
      this.Element0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.Element0ComboBox.Font = null;
      this.Element0ComboBox.FormattingEnabled = true;
      this.Element0ComboBox.Name = "Element0ComboBox";
      this.Element0ComboBox.SelectedIndexChanged += new System.EventHandler(this.Element0ComboBox_SelectedIndexChanged);
      // 
      // Element2GroupBox
      // 
      resources.ApplyResources(this.Element2GroupBox, "Element2GroupBox");
      this.Element2GroupBox.BackgroundImage = null;
      this.Element2GroupBox.Controls.Add(this.Element2SlopeLLabel);
      this.Element2GroupBox.Controls.Add(this.Element2SlopeLNumberEdit);
      this.Element2GroupBox.Controls.Add(this.Element2SlopeRNumberEdit);
      this.Element2GroupBox.Controls.Add(this.Element2SlopeRLabel);
      this.Element2GroupBox.Controls.Add(this.Element2TypeLabel);
      this.Element2GroupBox.Controls.Add(this.Element2ComboBox);
      this.Element2GroupBox.Font = null;
      this.Element2GroupBox.Name = "Element2GroupBox";
      this.Element2GroupBox.TabStop = false;
      this.Element2GroupBox.MouseHover += new System.EventHandler(this.ElementGroupBox_MouseHover);
      // 
      // Element2SlopeLLabel
      // 
      resources.ApplyResources(this.Element2SlopeLLabel, "Element2SlopeLLabel");
      this.Element2SlopeLLabel.Font = null;
      this.Element2SlopeLLabel.Name = "Element2SlopeLLabel";
      // 
      // Element2SlopeLNumberEdit
      // 
      resources.ApplyResources(this.Element2SlopeLNumberEdit, "Element2SlopeLNumberEdit");
      this.Element2SlopeLNumberEdit.BackColor = System.Drawing.SystemColors.Window;
      this.Element2SlopeLNumberEdit.DecimalPlaces = 3;
      this.Element2SlopeLNumberEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element2SlopeLNumberEdit.DifferentValueDraw = false;
      this.Element2SlopeLNumberEdit.Font = null;
      this.Element2SlopeLNumberEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.Element2SlopeLNumberEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
      this.Element2SlopeLNumberEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
      this.Element2SlopeLNumberEdit.Name = "Element2SlopeLNumberEdit";
      this.Element2SlopeLNumberEdit.UseDifferentValueReset = true;
      this.Element2SlopeLNumberEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element2SlopeLNumberEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.Element2SlopeLNumberEdit.ValueChanged += new System.EventHandler(this.Element2SlopeLNumberEdit_ValueChanged);
      // 
      // Element2SlopeRNumberEdit
      // 
      resources.ApplyResources(this.Element2SlopeRNumberEdit, "Element2SlopeRNumberEdit");
      this.Element2SlopeRNumberEdit.BackColor = System.Drawing.SystemColors.Window;
      this.Element2SlopeRNumberEdit.DecimalPlaces = 3;
      this.Element2SlopeRNumberEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element2SlopeRNumberEdit.DifferentValueDraw = false;
      this.Element2SlopeRNumberEdit.Font = null;
      this.Element2SlopeRNumberEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.Element2SlopeRNumberEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
      this.Element2SlopeRNumberEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
      this.Element2SlopeRNumberEdit.Name = "Element2SlopeRNumberEdit";
      this.Element2SlopeRNumberEdit.UseDifferentValueReset = true;
      this.Element2SlopeRNumberEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element2SlopeRNumberEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.Element2SlopeRNumberEdit.ValueChanged += new System.EventHandler(this.Element2SlopeRNumberEdit_ValueChanged);
      // 
      // Element2SlopeRLabel
      // 
      resources.ApplyResources(this.Element2SlopeRLabel, "Element2SlopeRLabel");
      this.Element2SlopeRLabel.Font = null;
      this.Element2SlopeRLabel.Name = "Element2SlopeRLabel";
      // 
      // Element2TypeLabel
      // 
      resources.ApplyResources(this.Element2TypeLabel, "Element2TypeLabel");
      this.Element2TypeLabel.Font = null;
      this.Element2TypeLabel.Name = "Element2TypeLabel";
      // 
      // Element2ComboBox
      // 
      resources.ApplyResources(this.Element2ComboBox, "Element2ComboBox");
      this.Element2ComboBox.BackgroundImage = null;
      this.Element2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.Element2ComboBox.Font = null;
      this.Element2ComboBox.FormattingEnabled = true;
      this.Element2ComboBox.Name = "Element2ComboBox";
      this.Element2ComboBox.SelectedIndexChanged += new System.EventHandler(this.Element2ComboBox_SelectedIndexChanged);
      // 
      // Element1GroupBox
      // 
      resources.ApplyResources(this.Element1GroupBox, "Element1GroupBox");
      this.Element1GroupBox.BackgroundImage = null;
      this.Element1GroupBox.Controls.Add(this.Element1SlopeLLabel);
      this.Element1GroupBox.Controls.Add(this.Element1SlopeLNumberEdit);
      this.Element1GroupBox.Controls.Add(this.Element1SlopeRNumberEdit);
      this.Element1GroupBox.Controls.Add(this.Element1SlopeRLabel);
      this.Element1GroupBox.Controls.Add(this.Element1TypeLabel);
      this.Element1GroupBox.Controls.Add(this.Element1ComboBox);
      this.Element1GroupBox.Font = null;
      this.Element1GroupBox.Name = "Element1GroupBox";
      this.Element1GroupBox.TabStop = false;
      this.Element1GroupBox.MouseHover += new System.EventHandler(this.ElementGroupBox_MouseHover);
      // 
      // Element1SlopeLLabel
      // 
      resources.ApplyResources(this.Element1SlopeLLabel, "Element1SlopeLLabel");
      this.Element1SlopeLLabel.Font = null;
      this.Element1SlopeLLabel.Name = "Element1SlopeLLabel";
      // 
      // Element1SlopeLNumberEdit
      // 
      resources.ApplyResources(this.Element1SlopeLNumberEdit, "Element1SlopeLNumberEdit");
      this.Element1SlopeLNumberEdit.BackColor = System.Drawing.SystemColors.Window;
      this.Element1SlopeLNumberEdit.DecimalPlaces = 3;
      this.Element1SlopeLNumberEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element1SlopeLNumberEdit.DifferentValueDraw = false;
      this.Element1SlopeLNumberEdit.Font = null;
      this.Element1SlopeLNumberEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.Element1SlopeLNumberEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
      this.Element1SlopeLNumberEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
      this.Element1SlopeLNumberEdit.Name = "Element1SlopeLNumberEdit";
      this.Element1SlopeLNumberEdit.UseDifferentValueReset = true;
      this.Element1SlopeLNumberEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element1SlopeLNumberEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.Element1SlopeLNumberEdit.ValueChanged += new System.EventHandler(this.Element1SlopeLNumberEdit_ValueChanged);
      // 
      // Element1SlopeRNumberEdit
      // 
      resources.ApplyResources(this.Element1SlopeRNumberEdit, "Element1SlopeRNumberEdit");
      this.Element1SlopeRNumberEdit.BackColor = System.Drawing.SystemColors.Window;
      this.Element1SlopeRNumberEdit.DecimalPlaces = 3;
      this.Element1SlopeRNumberEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element1SlopeRNumberEdit.DifferentValueDraw = false;
      this.Element1SlopeRNumberEdit.Font = null;
      this.Element1SlopeRNumberEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.Element1SlopeRNumberEdit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
      this.Element1SlopeRNumberEdit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
      this.Element1SlopeRNumberEdit.Name = "Element1SlopeRNumberEdit";
      this.Element1SlopeRNumberEdit.UseDifferentValueReset = true;
      this.Element1SlopeRNumberEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Element1SlopeRNumberEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.Element1SlopeRNumberEdit.ValueChanged += new System.EventHandler(this.Element1SlopeRNumberEdit_ValueChanged);
      // 
      // Element1SlopeRLabel
      // 
      resources.ApplyResources(this.Element1SlopeRLabel, "Element1SlopeRLabel");
      this.Element1SlopeRLabel.Font = null;
      this.Element1SlopeRLabel.Name = "Element1SlopeRLabel";
      // 
      // Element1TypeLabel
      // 
      resources.ApplyResources(this.Element1TypeLabel, "Element1TypeLabel");
      this.Element1TypeLabel.Font = null;
      this.Element1TypeLabel.Name = "Element1TypeLabel";
      // 
      // Element1ComboBox
      // 
      resources.ApplyResources(this.Element1ComboBox, "Element1ComboBox");
      this.Element1ComboBox.BackgroundImage = null;
      this.Element1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.Element1ComboBox.Font = null;
      this.Element1ComboBox.FormattingEnabled = true;
      this.Element1ComboBox.Name = "Element1ComboBox";
      this.Element1ComboBox.SelectedIndexChanged += new System.EventHandler(this.Element1ComboBox_SelectedIndexChanged);
      // 
      // KeyframeGroupBox
      // 
      resources.ApplyResources(this.KeyframeGroupBox, "KeyframeGroupBox");
      this.KeyframeGroupBox.BackgroundImage = null;
      this.KeyframeGroupBox.Controls.Add(this.Keyframe);
      this.KeyframeGroupBox.Controls.Add(this.KeyframeLabel);
      this.KeyframeGroupBox.Controls.Add(this.Vector3Edit);
      this.KeyframeGroupBox.Controls.Add(this.FloatEdit);
      this.KeyframeGroupBox.Controls.Add(this.ColorEdit);
      this.KeyframeGroupBox.Controls.Add(this.KeyframeValueLabel);
      this.KeyframeGroupBox.Font = null;
      this.KeyframeGroupBox.Name = "KeyframeGroupBox";
      this.KeyframeGroupBox.TabStop = false;
      // 
      // Keyframe
      // 
      resources.ApplyResources(this.Keyframe, "Keyframe");
      this.Keyframe.BackColor = System.Drawing.SystemColors.Window;
      this.Keyframe.DecimalPlaces = 3;
      this.Keyframe.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Keyframe.DifferentValueDraw = false;
      this.Keyframe.Font = null;
      this.Keyframe.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.Keyframe.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
      this.Keyframe.Name = "Keyframe";
      this.Keyframe.UseDifferentValueReset = true;
      this.Keyframe.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Keyframe.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.Keyframe.ValueChanged += new System.EventHandler(this.Keyframe_ValueChanged);
      // 
      // KeyframeLabel
      // 
      resources.ApplyResources(this.KeyframeLabel, "KeyframeLabel");
      this.KeyframeLabel.Font = null;
      this.KeyframeLabel.Name = "KeyframeLabel";
      // 
      // Vector3Edit
      // 
      resources.ApplyResources(this.Vector3Edit, "Vector3Edit");
      this.Vector3Edit.BackgroundImage = null;
      this.Vector3Edit.DifferentValueDrawX = false;
      this.Vector3Edit.DifferentValueDrawY = false;
      this.Vector3Edit.DifferentValueDrawZ = false;
      this.Vector3Edit.DifferentValueX = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Vector3Edit.DifferentValueY = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Vector3Edit.DifferentValueZ = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Vector3Edit.EnabledX = true;
      this.Vector3Edit.EnabledY = true;
      this.Vector3Edit.EnabledZ = true;
      this.Vector3Edit.Font = null;
      this.Vector3Edit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
      this.Vector3Edit.MaximumX = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
      this.Vector3Edit.MaximumY = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
      this.Vector3Edit.MaximumZ = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
      this.Vector3Edit.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
      this.Vector3Edit.MinimumX = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
      this.Vector3Edit.MinimumY = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
      this.Vector3Edit.MinimumZ = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
      this.Vector3Edit.Name = "Vector3Edit";
      this.Vector3Edit.TextX = "0.000";
      this.Vector3Edit.TextY = "0.000";
      this.Vector3Edit.TextZ = "0.000";
      this.Vector3Edit.ValueValidateX = Fenvarex.Control.ValueValidateType.Validate;
      this.Vector3Edit.ValueValidateY = Fenvarex.Control.ValueValidateType.Validate;
      this.Vector3Edit.ValueValidateZ = Fenvarex.Control.ValueValidateType.Validate;
      this.Vector3Edit.ValueX = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Vector3Edit.ValueY = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Vector3Edit.ValueZ = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.Vector3Edit.VisibleZ = true;
      this.Vector3Edit.ValueZChanged += new System.EventHandler(this.Vector3Edit_ValueZChanged);
      this.Vector3Edit.ValueXChanged += new System.EventHandler(this.Vector3Edit_ValueXChanged);
      this.Vector3Edit.ValueYChanged += new System.EventHandler(this.Vector3Edit_ValueYChanged);
      // 
      // FloatEdit
      // 
      resources.ApplyResources(this.FloatEdit, "FloatEdit");
      this.FloatEdit.BackColor = System.Drawing.SystemColors.Window;
      this.FloatEdit.DecimalPlaces = 3;
      this.FloatEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.FloatEdit.DifferentValueDraw = false;
      this.FloatEdit.Font = null;
      this.FloatEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.FloatEdit.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
      this.FloatEdit.Minimum = new decimal(new int[] {
            400,
            0,
            0,
            -2147483648});
      this.FloatEdit.Name = "FloatEdit";
      this.FloatEdit.UseDifferentValueReset = true;
      this.FloatEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.FloatEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.FloatEdit.ValueChanged += new System.EventHandler(this.FloatEdit_ValueChanged);
      // 
      // ColorEdit
      // 
      resources.ApplyResources(this.ColorEdit, "ColorEdit");
      this.ColorEdit.BackColor = System.Drawing.SystemColors.Control;
      this.ColorEdit.BackgroundImage = null;
      this.ColorEdit.DifferentValueDraw = false;
      this.ColorEdit.Font = null;
      this.ColorEdit.MaximumA = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.ColorEdit.MaximumB = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.ColorEdit.MaximumG = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.ColorEdit.MaximumR = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.ColorEdit.Name = "ColorEdit";
      this.ColorEdit.PopupOffset = new System.Drawing.Point(0, 0);
      this.ColorEdit.ThreeStateOnClickTwoState = false;
      this.ColorEdit.UseDifferentValueReset = true;
      this.ColorEdit.UseVisualStyleBackColor = false;
      this.ColorEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.ColorEdit.ViewArrow = true;
      this.ColorEdit.ViewBarPicker = true;
      this.ColorEdit.ViewCirclePicker = true;
      this.ColorEdit.VisibleAlpha = false;
      this.ColorEdit.ColorChange += new System.EventHandler(this.ColorEdit_ColorChange);
      // 
      // KeyframeValueLabel
      // 
      resources.ApplyResources(this.KeyframeValueLabel, "KeyframeValueLabel");
      this.KeyframeValueLabel.Font = null;
      this.KeyframeValueLabel.Name = "KeyframeValueLabel";
      // 
      // TimelineEditTopPanel
      // 
      resources.ApplyResources(this.TimelineEditTopPanel, "TimelineEditTopPanel");
      this.TimelineEditTopPanel.BackgroundImage = null;
      this.TimelineEditTopPanel.Controls.Add(this.KeyframeSelectStrip);
      this.TimelineEditTopPanel.Font = null;
      this.TimelineEditTopPanel.Name = "TimelineEditTopPanel";
      // 
      // KeyframeSelectStrip
      // 
      resources.ApplyResources(this.KeyframeSelectStrip, "KeyframeSelectStrip");
      this.KeyframeSelectStrip.BackgroundImage = null;
      this.KeyframeSelectStrip.Font = null;
      this.KeyframeSelectStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.KeyframeSelectStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FrameStartBtn,
            this.FramePrevBtn,
            this.toolStripSeparator1,
            this.FrameNextBtn,
            this.FrameEndBtn,
            this.TransparencyToolStripButton});
      this.KeyframeSelectStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.KeyframeSelectStrip.Name = "KeyframeSelectStrip";
      this.KeyframeSelectStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.KeyframeSelectStrip.ShowItemToolTips = false;
      this.KeyframeSelectStrip.MouseEnter += new System.EventHandler(this.KeyframeSelectStrip_MouseEnter);
      this.KeyframeSelectStrip.MouseLeave += new System.EventHandler(this.KeyframeSelectStrip_MouseLeave);
      // 
      // FrameStartBtn
      // 
      resources.ApplyResources(this.FrameStartBtn, "FrameStartBtn");
      this.FrameStartBtn.AutoToolTip = false;
      this.FrameStartBtn.BackgroundImage = null;
      this.FrameStartBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FrameStartBtn.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.timeline_keyframe_start;
      this.FrameStartBtn.Name = "FrameStartBtn";
      this.FrameStartBtn.Click += new System.EventHandler(this.FrameStartBtn_Click);
      // 
      // FramePrevBtn
      // 
      resources.ApplyResources(this.FramePrevBtn, "FramePrevBtn");
      this.FramePrevBtn.AutoToolTip = false;
      this.FramePrevBtn.BackgroundImage = null;
      this.FramePrevBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FramePrevBtn.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.timeline_keyframe_prev;
      this.FramePrevBtn.Name = "FramePrevBtn";
      this.FramePrevBtn.Click += new System.EventHandler(this.FramePrevBtn_Click);
      // 
      // toolStripSeparator1
      // 
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      // 
      // FrameNextBtn
      // 
      resources.ApplyResources(this.FrameNextBtn, "FrameNextBtn");
      this.FrameNextBtn.AutoToolTip = false;
      this.FrameNextBtn.BackgroundImage = null;
      this.FrameNextBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FrameNextBtn.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.timeline_keyframe_next;
      this.FrameNextBtn.Name = "FrameNextBtn";
      this.FrameNextBtn.Click += new System.EventHandler(this.FrameNextBtn_Click);
      // 
      // FrameEndBtn
      // 
      resources.ApplyResources(this.FrameEndBtn, "FrameEndBtn");
      this.FrameEndBtn.AutoToolTip = false;
      this.FrameEndBtn.BackgroundImage = null;
      this.FrameEndBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FrameEndBtn.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.timeline_keyframe_end;
      this.FrameEndBtn.Name = "FrameEndBtn";
      this.FrameEndBtn.Click += new System.EventHandler(this.FrameEndBtn_Click);
      // 
      // TransparencyToolStripButton
      // 
      resources.ApplyResources(this.TransparencyToolStripButton, "TransparencyToolStripButton");
      this.TransparencyToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.TransparencyToolStripButton.BackgroundImage = null;
      this.TransparencyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TransparencyToolStripButton.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.timeline_keyframe_transparency;
      this.TransparencyToolStripButton.Name = "TransparencyToolStripButton";
      this.TransparencyToolStripButton.Click += new System.EventHandler(this.TransparencyToolStripButton_Click);
      // 
      // CancelBtn
      // 
      resources.ApplyResources(this.CancelBtn, "CancelBtn");
      this.CancelBtn.BackgroundImage = null;
      this.CancelBtn.Font = null;
      this.CancelBtn.Name = "CancelBtn";
      this.CancelBtn.UseVisualStyleBackColor = true;
      this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
      // 
      // TimelineEditSlopePanel
      // 
      resources.ApplyResources(this.TimelineEditSlopePanel, "TimelineEditSlopePanel");
      this.TimelineEditSlopePanel.BackgroundImage = null;
      this.TimelineEditSlopePanel.Font = null;
      this.TimelineEditSlopePanel.Name = "TimelineEditSlopePanel";
      // 
      // FormHiddenAreaPanel
      // 
      resources.ApplyResources(this.FormHiddenAreaPanel, "FormHiddenAreaPanel");
      this.FormHiddenAreaPanel.BackgroundImage = null;
      this.FormHiddenAreaPanel.Font = null;
      this.FormHiddenAreaPanel.Name = "FormHiddenAreaPanel";
      // 
      // OkBtn
      // 
      resources.ApplyResources(this.OkBtn, "OkBtn");
      this.OkBtn.BackgroundImage = null;
      this.OkBtn.Font = null;
      this.OkBtn.Name = "OkBtn";
      this.OkBtn.UseVisualStyleBackColor = true;
      this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
      // 
      // TimelineCurveEdit
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.TimelineEditPanel);
      this.Font = null;
      this.Name = "TimelineCurveEdit";
      this.TimelineEditPanel.ResumeLayout(false);
      this.Element0GroupBox.ResumeLayout(false);
      this.Element0GroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Element0SlopeLNumberEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Element0SlopeRNumberEdit)).EndInit();
      this.Element2GroupBox.ResumeLayout(false);
      this.Element2GroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Element2SlopeLNumberEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Element2SlopeRNumberEdit)).EndInit();
      this.Element1GroupBox.ResumeLayout(false);
      this.Element1GroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Element1SlopeLNumberEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Element1SlopeRNumberEdit)).EndInit();
      this.KeyframeGroupBox.ResumeLayout(false);
      this.KeyframeGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Keyframe)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.FloatEdit)).EndInit();
      this.TimelineEditTopPanel.ResumeLayout(false);
      this.TimelineEditTopPanel.PerformLayout();
      this.KeyframeSelectStrip.ResumeLayout(false);
      this.KeyframeSelectStrip.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    private Fenvarex.Control.VectorEdit Vector3Edit;
    private NumberEdit Keyframe;
    private System.Windows.Forms.Panel TimelineEditPanel;
    private NumberEdit FloatEdit;
    private CustomColorSelectButton ColorEdit;
    private Fenvarex.Control.Button OkBtn;
    private Fenvarex.Control.Label KeyframeValueLabel;
    private Fenvarex.Control.Label KeyframeLabel;
    private System.Windows.Forms.ToolStrip KeyframeSelectStrip;
    private System.Windows.Forms.ToolStripButton FrameStartBtn;
    private System.Windows.Forms.ToolStripButton FramePrevBtn;
    private System.Windows.Forms.ToolStripButton FrameNextBtn;
    private System.Windows.Forms.ToolStripButton FrameEndBtn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.Panel FormHiddenAreaPanel;
    private System.Windows.Forms.Panel TimelineEditTopPanel;
    private Fenvarex.Control.Button CancelBtn;
    private System.Windows.Forms.Panel TimelineEditSlopePanel;
    private System.Windows.Forms.GroupBox KeyframeGroupBox;
    private System.Windows.Forms.GroupBox Element0GroupBox;
    private Fenvarex.Control.Label Element0SlopeLLabel;
    private NumberEdit Element0SlopeLNumberEdit;
    private NumberEdit Element0SlopeRNumberEdit;
    private Fenvarex.Control.Label Element0SlopeRLabel;
    private Fenvarex.Control.Label Element0TypeLabel;
    private System.Windows.Forms.ComboBox Element0ComboBox;
    private System.Windows.Forms.GroupBox Element2GroupBox;
    private Fenvarex.Control.Label Element2SlopeLLabel;
    private NumberEdit Element2SlopeLNumberEdit;
    private NumberEdit Element2SlopeRNumberEdit;
    private Fenvarex.Control.Label Element2SlopeRLabel;
    private Fenvarex.Control.Label Element2TypeLabel;
    private System.Windows.Forms.ComboBox Element2ComboBox;
    private System.Windows.Forms.GroupBox Element1GroupBox;
    private Fenvarex.Control.Label Element1SlopeLLabel;
    private NumberEdit Element1SlopeLNumberEdit;
    private NumberEdit Element1SlopeRNumberEdit;
    private Fenvarex.Control.Label Element1SlopeRLabel;
    private Fenvarex.Control.Label Element1TypeLabel;
    private System.Windows.Forms.ComboBox Element1ComboBox;
    private System.Windows.Forms.ToolStripButton TransparencyToolStripButton;
  }
}
