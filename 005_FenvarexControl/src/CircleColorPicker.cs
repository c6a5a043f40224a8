/*
 * A color picker that keeps one color in two forms, RGBA components and hue/saturation/value, and
 * keeps numeric edits, a hue/saturation circle, a value bar and a swatch panel showing the same
 * color. Each input source writes its values into the shared fields Color_, h_, s_ and v_,
 * converting to the other form through ColorCircle.MakeHueSaturationValue or MakeColor. SetValue
 * then pushes every field back into every child control with the change handlers detached,
 * repaints the swatch and raises ColorChange. Changes made through HSV leave alpha as it was.
 */
namespace Fenvarex.Control {
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  
  [System.ComponentModel.DefaultEvent("ColorChange"),
  ToolboxBitmap("res\\CircleColorPicker.bmp")]
  public class CircleColorPicker : UserControl {
    
    
    
    /// <summary>
    /// Raised at the end of each SetValue, so it fires for assignments to Color as well as for user
    /// edits.
    /// </summary>
    public event EventHandler ColorChange;
    
    DecimalColor Color_ = new DecimalColor();
    
    /// <summary>
    /// h_, s_ and v_ hold the HSV form beside Color_, so SetValue can write both forms without
    /// converting again.
    /// </summary>
    decimal h_;
    
    decimal s_;
    
    decimal v_;
    
    /// <summary>
    /// The designer starts the edits at R=G=B=A=1, H=0, S=0, V=1, which is opaque white in both
    /// forms. The constructor copies these into the fields and calls SetValue to move the circle
    /// and bar to match. The field VisibleAlpha_ is assigned directly, so label visibility keeps
    /// its designer state.
    /// </summary>
    public CircleColorPicker() {
      this.InitializeComponent();
      this.Color_.R = this.RedEdit.Value;
      this.Color_.G = this.GreenEdit.Value;
      this.Color_.B = this.BlueEdit.Value;
      this.Color_.A = this.AlphaEdit.Value;
      this.h_ = this.HueEdit.Value;
      this.s_ = this.SaturationEdit.Value;
      this.v_ = this.ValueEdit.Value;
      this.ValueBar.MaxColor = new DecimalColor(1, 1, 1);
      this.SetValue();
      this.VisibleAlpha_ = true;
    }
    
    bool VisibleAlpha_;
    
    public bool VisibleAlpha {
      get {
        return this.VisibleAlpha_;
      }
      set {
        this.VisibleAlpha_ = value;
        // Hiding alpha only hides its inputs, and the invalidate makes the swatch repaint without
        // its alpha triangle.
        this.AlphaLabel.Visible = this.VisibleAlpha_;
        this.AlphaEdit.Visible = this.VisibleAlpha_;
        this.ColorPanel.Invalidate();
      }
    }
    
    public DecimalColor Color {
      get {
        return this.Color_;
      }
      set {
        // The HSV form is derived from the incoming color before it is stored. Its alpha reaches
        // AlphaEdit through SetValue.
        ColorCircle.HueSaturationValue hsv = ColorCircle.MakeHueSaturationValue(value);
        this.Color_ = value;
        this.h_ = hsv.h_;
        this.s_ = hsv.s_;
        this.v_ = hsv.v_;
        this.SetValue();
      }
    }
    
    public bool VisibleColorPanel {
      get {
        return this.ColorPanel.Visible;
      }
      set {
        this.ColorPanel.Visible = value;
      }
    }
    
    public decimal MaximumR {
      get {
        return this.RedEdit.Maximum;
      }
      set {
        this.RedEdit.Maximum = value;
      }
    }
    
    public decimal MaximumG {
      get {
        return this.GreenEdit.Maximum;
      }
      set {
        this.GreenEdit.Maximum = value;
      }
    }
    
    public decimal MaximumB {
      get {
        return this.BlueEdit.Maximum;
      }
      set {
        this.BlueEdit.Maximum = value;
      }
    }
    
    public decimal MaximumA {
      get {
        return this.AlphaEdit.Maximum;
      }
      set {
        this.AlphaEdit.Maximum = value;
      }
    }
    
    void RgbaValueChanged(object sender, System.EventArgs e) {
      this.Color_.R = this.RedEdit.Value;
      this.Color_.G = this.GreenEdit.Value;
      this.Color_.B = this.BlueEdit.Value;
      this.Color_.A = this.AlphaEdit.Value;
      ColorCircle.HueSaturationValue hsv = ColorCircle.MakeHueSaturationValue(this.Color_);
      this.h_ = hsv.h_;
      this.s_ = hsv.s_;
      this.v_ = hsv.v_;
      this.SetValue();
    }
    
    /// <summary>
    /// Only R, G and B are copied from the converted color, so Color_.A keeps its earlier value.
    /// </summary>
    void HsvValueChanged(object sender, System.EventArgs e) {
      this.h_ = this.HueEdit.Value;
      this.s_ = this.SaturationEdit.Value;
      this.v_ = this.ValueEdit.Value;
      ColorCircle.HueSaturationValue hsv = default(ColorCircle.HueSaturationValue);
      hsv.h_ = this.h_;
      hsv.s_ = this.s_;
      hsv.v_ = this.v_;
      DecimalColor c = ColorCircle.MakeColor(hsv);
      this.Color_.R = c.R;
      this.Color_.G = c.G;
      this.Color_.B = c.B;
      this.SetValue();
      if ((sender == this.ValueEdit)) {
        ColorCircle.DrawingValue = this.ValueEdit.Value;
        this.ColorPanel.Refresh();
      }
    }
    
    /// <summary>
    /// Shared by the circle and the bar: hue and saturation always come from the circle and value
    /// from the bar, whichever one fired.
    /// </summary>
    void ColorCircle_ColorChange(object sender, System.EventArgs e) {
      this.h_ = ColorCircle.Hue;
      this.s_ = ColorCircle.Saturation;
      this.v_ = this.ValueBar.Position;
      ColorCircle.HueSaturationValue hsv = default(ColorCircle.HueSaturationValue);
      hsv.h_ = this.h_;
      hsv.s_ = this.s_;
      hsv.v_ = this.v_;
      DecimalColor c = ColorCircle.MakeColor(hsv);
      this.Color_.R = c.R;
      this.Color_.G = c.G;
      this.Color_.B = c.B;
      this.SetValue();
      if ((sender == this.ValueBar)) {
        ColorCircle.DrawingValue = this.ValueBar.Position;
        this.ColorPanel.Refresh();
      }
    }
    
    /// <summary>
    /// Keep this list matched with DisableEvent. The designer subscribes each handler once, and
    /// each SetValue removes it and adds it back, so the count stays at one.
    /// </summary>
    void EnableEvent() {
      this.RedEdit.ValueChanged += new EventHandler(this.RgbaValueChanged);
      this.BlueEdit.ValueChanged += new EventHandler(this.RgbaValueChanged);
      this.GreenEdit.ValueChanged += new EventHandler(this.RgbaValueChanged);
      this.AlphaEdit.ValueChanged += new EventHandler(this.RgbaValueChanged);
      this.HueEdit.ValueChanged += new EventHandler(this.HsvValueChanged);
      this.SaturationEdit.ValueChanged += new EventHandler(this.HsvValueChanged);
      this.ValueEdit.ValueChanged += new EventHandler(this.HsvValueChanged);
      this.ColorCircle.ColorChange += new EventHandler(this.ColorCircle_ColorChange);
      this.ValueBar.ColorChange += new EventHandler(this.ColorCircle_ColorChange);
    }
    
    void DisableEvent() {
      // A newly built delegate still removes the earlier subscription, because delegates compare
      // equal by target and method.
      this.RedEdit.ValueChanged -= new EventHandler(this.RgbaValueChanged);
      this.BlueEdit.ValueChanged -= new EventHandler(this.RgbaValueChanged);
      this.GreenEdit.ValueChanged -= new EventHandler(this.RgbaValueChanged);
      this.AlphaEdit.ValueChanged -= new EventHandler(this.RgbaValueChanged);
      this.HueEdit.ValueChanged -= new EventHandler(this.HsvValueChanged);
      this.SaturationEdit.ValueChanged -= new EventHandler(this.HsvValueChanged);
      this.ValueEdit.ValueChanged -= new EventHandler(this.HsvValueChanged);
      this.ColorCircle.ColorChange -= new EventHandler(this.ColorCircle_ColorChange);
      this.ValueBar.ColorChange -= new EventHandler(this.ColorCircle_ColorChange);
    }
    
    /// <summary>
    /// Handlers must be off while writing. Otherwise setting RedEdit would fire RgbaValueChanged,
    /// which reads the green and blue edits before they are updated and overwrites the fields
    /// midway through.
    /// </summary>
    void SetValue() {
      this.DisableEvent();
      this.RedEdit.Value = this.Color_.R;
      this.GreenEdit.Value = this.Color_.G;
      this.BlueEdit.Value = this.Color_.B;
      this.AlphaEdit.Value = this.Color_.A;
      this.HueEdit.Value = this.h_;
      this.SaturationEdit.Value = this.s_;
      this.ValueEdit.Value = this.v_;
      ColorCircle.SetHueSaturation(this.h_, this.s_);
      this.ValueBar.Position = this.v_;
      ColorCircle.DrawingValue = this.v_;
      // Handlers are back on before ColorChange fires, so a listener that assigns Color sees a
      // working control.
      this.EnableEvent();
      this.ColorPanel.Invalidate();
      if ((this.ColorChange != null)) {
        this.ColorChange(this, System.EventArgs.Empty);
      }
    }
    
    void ColorPanel_Paint(object sender, PaintEventArgs e) {
      Graphics g = e.Graphics;
      // One pixel is taken from the width and height so the black border drawn by DrawRectangle
      // stays inside the panel.
      Rectangle r = new Rectangle(0, 0, (ColorPanel.Size.Width - 1), (ColorPanel.Size.Height - 1));
      int left = r.Left;
      int top = r.Top;
      int right = r.Right;
      int bottom = r.Bottom;
      Point[] p = new Point[4];
      p[0] = new Point(left, top);
      p[1] = new Point(right, top);
      p[2] = new Point(right, bottom);
      p[3] = new Point(left, bottom);
      // The alpha brush blends the color over black by multiplying each channel by A. For R=1,
      // G=0.5, B=0, A=0.5 the products are 127.5, 63.75 and 0, which the decimal-to-byte cast
      // truncates to (127, 63, 0).
      using (SolidBrush rbrush = new SolidBrush(System.Drawing.Color.FromArgb(255, this.Color_.ClampIR(), this.Color_.ClampIG(), this.Color_.ClampIB())), abrush = new SolidBrush(System.Drawing.Color.FromArgb(255, ((int)(((byte)(Math.Min(Math.Max((this.Color_.R * this.Color_.A * 255), 0), 255))))), ((int)(((byte)(Math.Min(Math.Max((this.Color_.G * this.Color_.A * 255), 0), 255))))), ((int)(((byte)(Math.Min(Math.Max((this.Color_.B * this.Color_.A * 255), 0), 255))))))))
      {
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        g.FillPolygon(rbrush, p);
        g.DrawRectangle(Pens.Black, r);
        // When alpha is shown, the lower-right triangle gets the blended color and the rest keeps
        // the opaque color.
        if (this.VisibleAlpha) {
          p = new Point[3];
          p[0] = new Point(right, top);
          p[1] = new Point(left, bottom);
          p[2] = new Point(right, bottom);
          g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
          g.FillPolygon(abrush, p);
        }
      }
    }
    
    protected override void Dispose(bool disposing) {
      if ((disposing && (this.components != null))) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    private System.ComponentModel.IContainer components;
    
    private System.Windows.Forms.Label label1;
    
    private System.Windows.Forms.Label label2;
    
    private System.Windows.Forms.Label label3;
    
    private System.Windows.Forms.Label label4;
    
    private System.Windows.Forms.Label label5;
    
    private System.Windows.Forms.Label label6;
    
    private System.Windows.Forms.Label AlphaLabel;
    
    private NumberEdit AlphaEdit;
    
    private NumberEdit BlueEdit;
    
    private NumberEdit GreenEdit;
    
    private NumberEdit RedEdit;
    
    private NumberEdit ValueEdit;
    
    private NumberEdit SaturationEdit;
    
    private NumberEdit HueEdit;
    
    private PaintPanel ColorPanel;
    
    private ColorBar ValueBar;
    
    /// <summary>
    /// The field shares its name with its type, so ColorCircle.MakeColor and similar calls reach
    /// static members of the type, while the other uses reach this instance.
    /// </summary>
    private ColorCircle ColorCircle;

    /// <summary>
    /// Every edit runs from 0 to 1 with three decimals and an increment of 0.01 (1 at scale 2). Hue
    /// also uses this 0 to 1 range.
    /// </summary>
    private void InitializeComponent() {
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.AlphaLabel = new System.Windows.Forms.Label();
      this.AlphaEdit = new Fenvarex.Control.NumberEdit();
      this.BlueEdit = new Fenvarex.Control.NumberEdit();
      this.GreenEdit = new Fenvarex.Control.NumberEdit();
      this.RedEdit = new Fenvarex.Control.NumberEdit();
      this.ValueEdit = new Fenvarex.Control.NumberEdit();
      this.SaturationEdit = new Fenvarex.Control.NumberEdit();
      this.HueEdit = new Fenvarex.Control.NumberEdit();
      this.ColorPanel = new Fenvarex.Control.PaintPanel();
      this.ValueBar = new Fenvarex.Control.ColorBar();
      this.ColorCircle = new Fenvarex.Control.ColorCircle();
      ((System.ComponentModel.ISupportInitialize)(this.AlphaEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BlueEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.GreenEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RedEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ValueEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SaturationEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.HueEdit)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(152, 119);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(15, 14);
      this.label1.TabIndex = 4;
      this.label1.Text = "H";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(152, 137);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(14, 14);
      this.label2.TabIndex = 6;
      this.label2.Text = "S";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(152, 155);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(15, 14);
      this.label3.TabIndex = 8;
      this.label3.Text = "V";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(153, 74);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(14, 14);
      this.label4.TabIndex = 14;
      this.label4.Text = "B";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.Location = new System.Drawing.Point(152, 56);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(15, 14);
      this.label5.TabIndex = 12;
      this.label5.Text = "G";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label6.Location = new System.Drawing.Point(153, 38);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(14, 14);
      this.label6.TabIndex = 10;
      this.label6.Text = "R";
      // 
      // AlphaLabel
      // 
      this.AlphaLabel.AutoSize = true;
      this.AlphaLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AlphaLabel.Location = new System.Drawing.Point(153, 92);
      this.AlphaLabel.Name = "AlphaLabel";
      this.AlphaLabel.Size = new System.Drawing.Size(15, 14);
      this.AlphaLabel.TabIndex = 16;
      this.AlphaLabel.Text = "A";
      // 
      // AlphaEdit
      // 
      this.AlphaEdit.BackColor = System.Drawing.SystemColors.Window;
      this.AlphaEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.AlphaEdit.DecimalPlaces = 3;
      this.AlphaEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.AlphaEdit.DifferentValueDraw = false;
      this.AlphaEdit.EnableMultiSelect = true;
      this.AlphaEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AlphaEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.AlphaEdit.IsIgnoreAtSerialize = false;
      this.AlphaEdit.Location = new System.Drawing.Point(167, 90);
      this.AlphaEdit.Margin = new System.Windows.Forms.Padding(0);
      this.AlphaEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.AlphaEdit.Name = "AlphaEdit";
      this.AlphaEdit.ResName = null;
      this.AlphaEdit.ResValue = "1";
      this.AlphaEdit.Size = new System.Drawing.Size(59, 21);
      this.AlphaEdit.TabIndex = 3;
      this.AlphaEdit.Text = "1.000";
      this.AlphaEdit.UseDifferentValueReset = true;
      this.AlphaEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.AlphaEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.AlphaEdit.ValueChanged += new System.EventHandler(this.RgbaValueChanged);
      // 
      // BlueEdit
      // 
      this.BlueEdit.BackColor = System.Drawing.SystemColors.Window;
      this.BlueEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.BlueEdit.DecimalPlaces = 3;
      this.BlueEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.BlueEdit.DifferentValueDraw = false;
      this.BlueEdit.EnableMultiSelect = true;
      this.BlueEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.BlueEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.BlueEdit.IsIgnoreAtSerialize = false;
      this.BlueEdit.Location = new System.Drawing.Point(167, 72);
      this.BlueEdit.Margin = new System.Windows.Forms.Padding(0);
      this.BlueEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.BlueEdit.Name = "BlueEdit";
      this.BlueEdit.ResName = null;
      this.BlueEdit.ResValue = "1";
      this.BlueEdit.Size = new System.Drawing.Size(59, 21);
      this.BlueEdit.TabIndex = 2;
      this.BlueEdit.Text = "1.000";
      this.BlueEdit.UseDifferentValueReset = true;
      this.BlueEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.BlueEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.BlueEdit.ValueChanged += new System.EventHandler(this.RgbaValueChanged);
      // 
      // GreenEdit
      // 
      this.GreenEdit.BackColor = System.Drawing.SystemColors.Window;
      this.GreenEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.GreenEdit.DecimalPlaces = 3;
      this.GreenEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.GreenEdit.DifferentValueDraw = false;
      this.GreenEdit.EnableMultiSelect = true;
      this.GreenEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.GreenEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.GreenEdit.IsIgnoreAtSerialize = false;
      this.GreenEdit.Location = new System.Drawing.Point(167, 54);
      this.GreenEdit.Margin = new System.Windows.Forms.Padding(0);
      this.GreenEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.GreenEdit.Name = "GreenEdit";
      this.GreenEdit.ResName = null;
      this.GreenEdit.ResValue = "1";
      this.GreenEdit.Size = new System.Drawing.Size(59, 21);
      this.GreenEdit.TabIndex = 1;
      this.GreenEdit.Text = "1.000";
      this.GreenEdit.UseDifferentValueReset = true;
      this.GreenEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.GreenEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.GreenEdit.ValueChanged += new System.EventHandler(this.RgbaValueChanged);
      // 
      // RedEdit
      // 
      this.RedEdit.BackColor = System.Drawing.SystemColors.Window;
      this.RedEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.RedEdit.DecimalPlaces = 3;
      this.RedEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.RedEdit.DifferentValueDraw = false;
      this.RedEdit.EnableMultiSelect = true;
      this.RedEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.RedEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.RedEdit.IsIgnoreAtSerialize = false;
      this.RedEdit.Location = new System.Drawing.Point(167, 36);
      this.RedEdit.Margin = new System.Windows.Forms.Padding(0);
      this.RedEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.RedEdit.Name = "RedEdit";
      this.RedEdit.ResName = null;
      this.RedEdit.ResValue = "1";
      this.RedEdit.Size = new System.Drawing.Size(59, 21);
      this.RedEdit.TabIndex = 0;
      this.RedEdit.Text = "1.000";
      this.RedEdit.UseDifferentValueReset = true;
      this.RedEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.RedEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.RedEdit.ValueChanged += new System.EventHandler(this.RgbaValueChanged);
      // 
      // ValueEdit
      // 
      this.ValueEdit.BackColor = System.Drawing.SystemColors.Window;
      this.ValueEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ValueEdit.DecimalPlaces = 3;
      this.ValueEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.ValueEdit.DifferentValueDraw = false;
      this.ValueEdit.EnableMultiSelect = true;
      this.ValueEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ValueEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.ValueEdit.IsIgnoreAtSerialize = false;
      this.ValueEdit.Location = new System.Drawing.Point(167, 153);
      this.ValueEdit.Margin = new System.Windows.Forms.Padding(0);
      this.ValueEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.ValueEdit.Name = "ValueEdit";
      this.ValueEdit.ResName = null;
      this.ValueEdit.ResValue = "1";
      this.ValueEdit.Size = new System.Drawing.Size(59, 21);
      this.ValueEdit.TabIndex = 6;
      this.ValueEdit.Text = "1.000";
      this.ValueEdit.UseDifferentValueReset = true;
      this.ValueEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.ValueEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.ValueEdit.ValueChanged += new System.EventHandler(this.HsvValueChanged);
      // 
      // SaturationEdit
      // 
      this.SaturationEdit.BackColor = System.Drawing.SystemColors.Window;
      this.SaturationEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.SaturationEdit.DecimalPlaces = 3;
      this.SaturationEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.SaturationEdit.DifferentValueDraw = false;
      this.SaturationEdit.EnableMultiSelect = true;
      this.SaturationEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.SaturationEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.SaturationEdit.IsIgnoreAtSerialize = false;
      this.SaturationEdit.Location = new System.Drawing.Point(167, 135);
      this.SaturationEdit.Margin = new System.Windows.Forms.Padding(0);
      this.SaturationEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.SaturationEdit.Name = "SaturationEdit";
      this.SaturationEdit.ResName = null;
      this.SaturationEdit.ResValue = "0";
      this.SaturationEdit.Size = new System.Drawing.Size(59, 21);
      this.SaturationEdit.TabIndex = 5;
      this.SaturationEdit.Text = "0.000";
      this.SaturationEdit.UseDifferentValueReset = true;
      this.SaturationEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.SaturationEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.SaturationEdit.ValueChanged += new System.EventHandler(this.HsvValueChanged);
      // 
      // HueEdit
      // 
      this.HueEdit.BackColor = System.Drawing.SystemColors.Window;
      this.HueEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.HueEdit.DecimalPlaces = 3;
      this.HueEdit.DifferentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.HueEdit.DifferentValueDraw = false;
      this.HueEdit.EnableMultiSelect = true;
      this.HueEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.HueEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.HueEdit.IsIgnoreAtSerialize = false;
      this.HueEdit.Location = new System.Drawing.Point(167, 117);
      this.HueEdit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.HueEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.HueEdit.Name = "HueEdit";
      this.HueEdit.ResName = null;
      this.HueEdit.ResValue = "0";
      this.HueEdit.Size = new System.Drawing.Size(59, 21);
      this.HueEdit.TabIndex = 4;
      this.HueEdit.Text = "0.000";
      this.HueEdit.UseDifferentValueReset = true;
      this.HueEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.HueEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
      this.HueEdit.ValueChanged += new System.EventHandler(this.HsvValueChanged);
      // 
      // ColorPanel
      // 
      this.ColorPanel.BackColor = System.Drawing.Color.Red;
      this.ColorPanel.DoubleBuffered = true;
      this.ColorPanel.FillBackground = false;
      this.ColorPanel.Location = new System.Drawing.Point(167, 3);
      this.ColorPanel.Name = "ColorPanel";
      this.ColorPanel.Size = new System.Drawing.Size(59, 30);
      this.ColorPanel.TabIndex = 2;
      this.ColorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ColorPanel_Paint);
      // 
      // ValueBar
      // 
      this.ValueBar.BackColor = System.Drawing.Color.Transparent;
      this.ValueBar.Location = new System.Drawing.Point(3, 153);
      this.ValueBar.Name = "ValueBar";
      this.ValueBar.Orientation = Fenvarex.Control.ColorBar.OrientationType.Horizonal;
      this.ValueBar.Position = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.ValueBar.Size = new System.Drawing.Size(141, 19);
      this.ValueBar.TabIndex = 1;
      this.ValueBar.TabStop = false;
      this.ValueBar.ColorChange += new System.EventHandler(this.ColorCircle_ColorChange);
      // 
      // ColorCircle
      // 
      this.ColorCircle.BackColor = System.Drawing.Color.Transparent;
      this.ColorCircle.DrawingValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.ColorCircle.Hue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.ColorCircle.Location = new System.Drawing.Point(0, 0);
      this.ColorCircle.Name = "ColorCircle";
      this.ColorCircle.Saturation = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.ColorCircle.Size = new System.Drawing.Size(147, 147);
      this.ColorCircle.TabIndex = 0;
      this.ColorCircle.TabStop = false;
      this.ColorCircle.ColorChange += new System.EventHandler(this.ColorCircle_ColorChange);
      // 
      // CircleColorPicker
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.AlphaEdit);
      this.Controls.Add(this.BlueEdit);
      this.Controls.Add(this.GreenEdit);
      this.Controls.Add(this.RedEdit);
      this.Controls.Add(this.ValueEdit);
      this.Controls.Add(this.SaturationEdit);
      this.Controls.Add(this.HueEdit);
      this.Controls.Add(this.ColorPanel);
      this.Controls.Add(this.ValueBar);
      this.Controls.Add(this.ColorCircle);
      this.Controls.Add(this.AlphaLabel);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.DoubleBuffered = true;
      this.Name = "CircleColorPicker";
      this.Size = new System.Drawing.Size(226, 176);
      ((System.ComponentModel.ISupportInitialize)(this.AlphaEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BlueEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.GreenEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RedEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ValueEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SaturationEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.HueEdit)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
