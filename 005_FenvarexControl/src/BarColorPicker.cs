/*
 * A user control that edits one DecimalColor through four channel rows (R, G, B, A), each pairing
 * a ColorBar slider with a NumberEdit box, plus a ColorSelectButton popup on the left. Changes
 * from a bar, an edit box, the button or the Color property all pass through SetColor. SetColor
 * ignores a color equal to the stored one. Otherwise it pushes the color into all eight row
 * controls with their handlers detached, stores it, recolors the bar gradients, updates the button
 * silently and raises ColorChange. VisibleAlpha, VisibleEdit and ViewColorSelectButton reshape the
 * layout and the fixed height.
 */
namespace Fenvarex.Control {
	[System.Drawing.ToolboxBitmap(@"res\BarColorPicker.bmp"),
	System.ComponentModel.DefaultEvent("ColorChange")]
	public class BarColorPicker : System.Windows.Forms.UserControl {
		/// <summary>
		/// Raised only from SetColor, after every child control and Color_ already hold the new
		/// color.
		/// </summary>
		public event System.EventHandler ColorChange;
		
		//ïœîOÅE
		private DecimalColor Color_ = new DecimalColor();
		private bool VisibleAlpha_;
		private bool VisibleEdit_ = true;
		private bool ViewColorSelectButton_ = true;
		private System.ComponentModel.IContainer components;
		private NumberEdit RedEdit;
		private ColorBar RedBar;
		private System.Windows.Forms.Label RedLabel;
		
		private System.Windows.Forms.Label GreenLabel;
		private ColorBar GreenBar;
		private NumberEdit GreenEdit;
		
		private System.Windows.Forms.Label BlueLabel;
		private ColorBar BlueBar;
		private NumberEdit BlueEdit;
		
		private System.Windows.Forms.Label AlphaLabel;
		private ColorBar AlphaBar;
		private NumberEdit AlphaEdit;
		
		private ColorSelectButton ColorSelectButton;
		
		private System.Windows.Forms.Panel ControlPanel;
		//ÉRÉìÉXÉgÉâÉNÉ^
		public BarColorPicker() {
			InitializeComponent();
			
			//îzíußFê›íË
			Color_.R = RedBar.Position;
			Color_.G = GreenBar.Position;
			Color_.B = BlueBar.Position;
			Color_.A = AlphaBar.Position;
			// AlphaEdit starts at 0 while AlphaBar starts at 1; the box is synced with handlers
			// detached so the write does not route back into SetColor.
			DisableEvent();
			AlphaEdit.Value = Color_.A;
			EnableEvent();
			SetBarColor();
			
			//îzíußFê›íË
			VisibleAlpha_ = true;
		}
		//ÉvÉçÉpÉeÉB
		public DecimalColor Color {
			get {return Color_;}
			set {SetColor(value);}
		}
		public bool VisibleAlpha {
			get {return VisibleAlpha_;}
			set {
				VisibleAlpha_ = value;
				
				//ï\é¶ê›íË
				AlphaLabel.Visible = VisibleAlpha_;
				// The alpha box shows only when both edit boxes and the alpha row are enabled.
				AlphaEdit.Visible = VisibleEdit_ && VisibleAlpha_;
				AlphaBar.Visible = VisibleAlpha_;
				
				//ÇªÇÃëº
				if (VisibleAlpha_) {
					MinimumSize = new System.Drawing.Size(140, 73);
					MaximumSize = new System.Drawing.Size(1000, 73);
				} else {
					// Hiding alpha removes the bar's height minus one; with the designer height of
					// 19, 73 becomes 55. Equal minimum and maximum heights pin the control's
					// height.
					MinimumSize = new System.Drawing.Size(140, 73 - AlphaBar.Size.Height + 1);
					MaximumSize = new System.Drawing.Size(1000, 73 - AlphaBar.Size.Height + 1);
				}
				// The popup offset is the picker height minus the button height, e.g. 73 - 27 =
				// 46.
				ColorSelectButton.PopupOffset = new System.Drawing.Point(0, MinimumSize.Height - ColorSelectButton.Size.Height);
			}
		}
		public bool VisibleEdit {
			get {return VisibleEdit_;}
			set {
				VisibleEdit_ = value;
				
				RedEdit .Visible = VisibleEdit_;
				GreenEdit.Visible = VisibleEdit_;
				BlueEdit.Visible = VisibleEdit_;
				AlphaEdit.Visible = VisibleEdit_ && VisibleAlpha_;
				
				// Bars sit right of the edit boxes at x 71, or at x 12 beside the labels when the
				// boxes are hidden.
				if (VisibleEdit_) {
					RedBar.Location = new System.Drawing.Point( 71, RedBar.Location.Y);
					GreenBar.Location = new System.Drawing.Point( 71, GreenBar.Location.Y);
					BlueBar.Location = new System.Drawing.Point( 71, BlueBar.Location.Y);
					AlphaBar.Location = new System.Drawing.Point( 71, AlphaBar.Location.Y);
				} else {
					RedBar.Location = new System.Drawing.Point( 12, RedBar.Location.Y);
					GreenBar.Location = new System.Drawing.Point( 12, GreenBar.Location.Y);
					BlueBar.Location = new System.Drawing.Point( 12, BlueBar.Location.Y);
					AlphaBar.Location = new System.Drawing.Point( 12, AlphaBar.Location.Y);
				}
				
				// Widths use ControlPanel's current width, before SetFormState moves or resizes
				// the panel.
				RedBar.Size = new System.Drawing.Size(ControlPanel.Size.Width - RedBar.Location.X, RedBar.Size.Height);
				GreenBar.Size = new System.Drawing.Size(ControlPanel.Size.Width - GreenBar.Location.X, GreenBar.Size.Height);
				BlueBar.Size = new System.Drawing.Size(ControlPanel.Size.Width - BlueBar.Location.X, BlueBar.Size.Height);
				AlphaBar.Size = new System.Drawing.Size(ControlPanel.Size.Width - AlphaBar.Location.X, AlphaBar.Size.Height);
				
				//è¨Ç≥Ç¢êF
				SetFormState();
			}
		}
		public bool ViewColorSelectButton {
			get {return ViewColorSelectButton_;}
			set {
				ViewColorSelectButton_ = value;
				//ï\é¶ê›íË
				ColorSelectButton.Visible = value;
				
				//è¨Ç≥Ç¢êF
				SetFormState();
			}
		}
		/// <summary>
		/// The getter reads only the edit box, so the button's maximum matches only after this
		/// setter runs; both start at 1.
		/// </summary>
		public decimal MaximumR {
			get {return RedEdit.Maximum;}
			set {
				RedEdit.Maximum = value;
				ColorSelectButton.MaximumR = value;
			}
		}
		public decimal MaximumG {
			get {return GreenEdit.Maximum;}
			set {
				GreenEdit.Maximum = value;
				ColorSelectButton.MaximumG = value;
			}
		}
		public decimal MaximumB {
			get {return BlueEdit.Maximum;}
			set {
				BlueEdit.Maximum = value;
				ColorSelectButton.MaximumB = value;
			}
		}
		public decimal MaximumA {
			get {return AlphaEdit.Maximum;}
			set {
				AlphaEdit.Maximum = value;
				ColorSelectButton.MaximumA = value;
			}
		}
		//rpbjbgÇÃætÑ
		private void SetFormState() {
			// A 38-pixel strip on the left is reserved for the 37-pixel-wide button; without the
			// button the panel fills the control.
			if (ViewColorSelectButton) {
				ControlPanel.Location = new System.Drawing.Point( 38, 0);
				ControlPanel.Size = new System.Drawing.Size( Size.Width - 38, Size.Height);
			} else {
				ControlPanel.Location = new System.Drawing.Point( 0, 0);
				ControlPanel.Size = Size;
			}
			
			Invalidate();
		}
		//Ç±Ç±Ç©ÇÁ
		private void RedBar_ColorChange(object sender, System.EventArgs e) {
			// Each handler replaces one channel with the sender's value and keeps the rest from
			// Color_. The four-argument constructor takes A, R, G, B in that order.
			SetColor(new DecimalColor(Color_.A, RedBar.Position, Color_.G, Color_.B));
		}
		private void RedEdit_ValueChanged(object sender, System.EventArgs e) {
			SetColor(new DecimalColor(Color_.A, RedEdit.Value, Color_.G, Color_.B));
		}
		
		private void GreenBar_ColorChange(object sender, System.EventArgs e) {
			SetColor(new DecimalColor(Color_.A, Color_.R, GreenBar.Position, Color_.B));
		}
		private void GreenEdit_ValueChanged(object sender, System.EventArgs e) {
			SetColor(new DecimalColor(Color_.A, Color_.R, GreenEdit.Value, Color_.B));
		}
		
		private void BlueBar_ColorChange(object sender, System.EventArgs e) {
			SetColor(new DecimalColor(Color_.A, Color_.R, Color_.G, BlueBar.Position));
		}
		private void BlueEdit_ValueChanged(object sender, System.EventArgs e) {
			SetColor(new DecimalColor(Color_.A, Color_.R, Color_.G, BlueEdit.Value));
		}
		
		private void AlphaBar_ColorChange(object sender, System.EventArgs e) {
			SetColor(new DecimalColor(AlphaBar.Position, Color_.R, Color_.G, Color_.B));
		}
		private void AlphaEdit_ValueChanged(object sender, System.EventArgs e) {
			SetColor(new DecimalColor(AlphaEdit.Value, Color_.R, Color_.G, Color_.B));
		}
		
		//ÉCÉxÉìÉgÇ©ÇÁÇÃÇ›åƒÇ—èoÇ≥ÇÍÇÈÉÅÉ\ÉbÉh
		private void EnableEvent() {
			// Must alternate with DisableEvent. Each call adds another subscription, so two calls
			// in a row would make every change run its handler twice.
			RedEdit.ValueChanged += new System.EventHandler(RedEdit_ValueChanged);
			GreenEdit.ValueChanged += new System.EventHandler(GreenEdit_ValueChanged);
			BlueEdit.ValueChanged += new System.EventHandler(BlueEdit_ValueChanged);
			AlphaEdit.ValueChanged += new System.EventHandler(AlphaEdit_ValueChanged);
			
			RedBar.PositionChange += new System.EventHandler(RedBar_ColorChange);
			GreenBar.PositionChange += new System.EventHandler(GreenBar_ColorChange);
			BlueBar.PositionChange += new System.EventHandler(BlueBar_ColorChange);
			AlphaBar.PositionChange += new System.EventHandler(AlphaBar_ColorChange);
		}
		private void DisableEvent() {
			RedEdit.ValueChanged -= new System.EventHandler(RedEdit_ValueChanged);
			GreenEdit.ValueChanged -= new System.EventHandler(GreenEdit_ValueChanged);
			BlueEdit.ValueChanged -= new System.EventHandler(BlueEdit_ValueChanged);
			AlphaEdit.ValueChanged -= new System.EventHandler(AlphaEdit_ValueChanged);
			
			RedBar.PositionChange -= new System.EventHandler(RedBar_ColorChange);
			GreenBar.PositionChange -= new System.EventHandler(GreenBar_ColorChange);
			BlueBar.PositionChange -= new System.EventHandler(BlueBar_ColorChange);
			AlphaBar.PositionChange -= new System.EventHandler(AlphaBar_ColorChange);
		}
		//äeçXêVèàóù
		private void SetColor(DecimalColor c) {
			//ÇQèdÇÃèÍçáÇÕèàóùÇµÇ»Ç¢
			if (!Color_.Equals(c)) {
				//Edit,BarÇÃïœçXêÆêî
				//ÉCÉxÉìÉgímÇÁÇ»Ç¢Ç∆ÉãÅ[ÉvÇ∑ÇÈÇÃÇ≈ÅAîñÇ¶ÉCÉxÉìÉgéÊÇÁÇ»Ç¢
				DisableEvent();
				// With handlers detached, these writes cannot re-enter SetColor. Otherwise each
				// assignment would fire its handler, which builds a color from a half-updated
				// state.
				RedEdit.Value = c.R;
				RedBar.Position = c.R;
				GreenEdit.Value = c.G;
				GreenBar.Position = c.G;
				BlueEdit.Value = c.B;
				BlueBar.Position = c.B;
				AlphaEdit.Value = c.A;
				AlphaBar.Position = c.A;
				EnableEvent();
				
				//ÉvÉçÉpÉeÉBÇÃê›íË
				Color_ = c;
				
				//ÉoÅ[ÇÃê›íË
				SetBarColor();
				//ï\é¶ÇÕê›íËïœçXÇ∑ÇÈÇ™ÇÉCÉxÉìÉgÇÕî≠å¿ÇµÇΩÇ≠Ç»Ç¢
				ColorSelectButton.ColorChange -= new System.EventHandler(ColorSelectButton_ColorChange);
				// The button's handler is detached around this write so pushing the color does not
				// call back through the Color setter into SetColor.
				ColorSelectButton.Color = Color_;
				ColorSelectButton.ColorChange += new System.EventHandler(ColorSelectButton_ColorChange);
				
				//àÍâûèàóùèIóπÇ…Ç±Ç±Ç≈ÉCÉxÉìÉgî 
				if (ColorChange != null) {
					// Raised last, so listeners read a fully updated control.
					ColorChange(this, System.EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Reads the Color getter, so it must run after Color_ is assigned. Each channel bar runs
		/// from that channel at 0 to 1 with the other channels fixed. For color (0.2, 0.5, 0.8),
		/// RedBar spans (0, 0.5, 0.8) to (1, 0.5, 0.8). AlphaBar spans from black to the current
		/// RGB.
		/// </summary>
		private void SetBarColor() {
			RedBar.MinColor = new DecimalColor(0.0m, Color.G, Color.B);
			RedBar.MaxColor = new DecimalColor(1.0m, Color.G, Color.B);
			
			GreenBar.MinColor = new DecimalColor(Color.R, 0.0m, Color.B);
			GreenBar.MaxColor = new DecimalColor(Color.R, 1.0m, Color.B);
			
			BlueBar.MinColor = new DecimalColor(Color.R, Color.G, 0.0m);
			BlueBar.MaxColor = new DecimalColor(Color.R, Color.G, 1.0m);
			
			AlphaBar.MinColor = new DecimalColor(0.0m, 0.0m, 0.0m);
			AlphaBar.MaxColor = new DecimalColor(Color.R, Color.G, Color.B);
		}
		//ï\é¶Ç∆ÇÃòAìÆ
		private void ColorSelectButton_ColorChange(object sender, System.EventArgs e) {
			// Goes through the Color setter, so a popup choice updates the rows and raises
			// ColorChange like any other edit.
			Color = this.ColorSelectButton.Color;
		}
		//ê∂ê¨ÅEîjä¸
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)	{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Subscribes each row handler once; DisableEvent and EnableEvent toggle these
		/// subscriptions afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.RedLabel = new System.Windows.Forms.Label();
			this.GreenLabel = new System.Windows.Forms.Label();
			this.BlueLabel = new System.Windows.Forms.Label();
			this.AlphaLabel = new System.Windows.Forms.Label();
			this.ControlPanel = new System.Windows.Forms.Panel();
			this.AlphaEdit = new NumberEdit();
			this.BlueEdit = new NumberEdit();
			this.GreenEdit = new NumberEdit();
			this.RedEdit = new NumberEdit();
			this.RedBar = new ColorBar();
			this.AlphaBar = new ColorBar();
			this.GreenBar = new ColorBar();
			this.BlueBar = new ColorBar();
			this.ColorSelectButton = new ColorSelectButton();
			this.ControlPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AlphaEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BlueEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GreenEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RedEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// RedLabel
			// 
			this.RedLabel.AutoSize = true;
			this.RedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RedLabel.Location = new System.Drawing.Point(-1, 4);
			this.RedLabel.Name = "RedLabel";
			this.RedLabel.Size = new System.Drawing.Size(14, 13);
			this.RedLabel.TabIndex = 2;
			this.RedLabel.Text = "R";
			// 
			// GreenLabel
			// 
			this.GreenLabel.AutoSize = true;
			this.GreenLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GreenLabel.Location = new System.Drawing.Point(-1, 22);
			this.GreenLabel.Name = "GreenLabel";
			this.GreenLabel.Size = new System.Drawing.Size(14, 13);
			this.GreenLabel.TabIndex = 5;
			this.GreenLabel.Text = "G";
			// 
			// BlueLabel
			// 
			this.BlueLabel.AutoSize = true;
			this.BlueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BlueLabel.Location = new System.Drawing.Point(0, 40);
			this.BlueLabel.Name = "BlueLabel";
			this.BlueLabel.Size = new System.Drawing.Size(13, 13);
			this.BlueLabel.TabIndex = 8;
			this.BlueLabel.Text = "B";
			// 
			// AlphaLabel
			// 
			this.AlphaLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.AlphaLabel.AutoSize = true;
			this.AlphaLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AlphaLabel.Location = new System.Drawing.Point(-1, 58);
			this.AlphaLabel.Name = "AlphaLabel";
			this.AlphaLabel.Size = new System.Drawing.Size(14, 13);
			this.AlphaLabel.TabIndex = 11;
			this.AlphaLabel.Text = "A";
			// 
			// ControlPanel
			// 
			this.ControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ControlPanel.Controls.Add(this.AlphaEdit);
			this.ControlPanel.Controls.Add(this.BlueEdit);
			this.ControlPanel.Controls.Add(this.GreenEdit);
			this.ControlPanel.Controls.Add(this.RedEdit);
			this.ControlPanel.Controls.Add(this.RedBar);
			this.ControlPanel.Controls.Add(this.AlphaBar);
			this.ControlPanel.Controls.Add(this.GreenBar);
			this.ControlPanel.Controls.Add(this.BlueBar);
			this.ControlPanel.Controls.Add(this.RedLabel);
			this.ControlPanel.Controls.Add(this.AlphaLabel);
			this.ControlPanel.Controls.Add(this.BlueLabel);
			this.ControlPanel.Controls.Add(this.GreenLabel);
			this.ControlPanel.Location = new System.Drawing.Point( 38, 0);
			this.ControlPanel.Name = "ControlPanel";
			this.ControlPanel.Size = new System.Drawing.Size( 268, 76);
			this.ControlPanel.TabIndex = 13;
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
			this.AlphaEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AlphaEdit.Increment = new decimal(new int[] {
				1,
				0,
				0,
				131072});
			this.AlphaEdit.Location = new System.Drawing.Point(12, 54);
			this.AlphaEdit.Margin = new System.Windows.Forms.Padding(0);
			this.AlphaEdit.Maximum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.AlphaEdit.Name = "AlphaEdit";
			this.AlphaEdit.Size = new System.Drawing.Size(60, 21);
			this.AlphaEdit.TabIndex = 3;
			this.AlphaEdit.Text = "0.000";
			this.AlphaEdit.UseDifferentValueReset = true;
			this.AlphaEdit.Value = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.AlphaEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
			this.AlphaEdit.ValueChanged += new System.EventHandler(this.AlphaEdit_ValueChanged);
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
			this.BlueEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BlueEdit.Increment = new decimal(new int[] {
				1,
				0,
				0,
				131072});
			this.BlueEdit.Location = new System.Drawing.Point(12, 36);
			this.BlueEdit.Margin = new System.Windows.Forms.Padding(0);
			this.BlueEdit.Maximum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.BlueEdit.Name = "BlueEdit";
			this.BlueEdit.Size = new System.Drawing.Size(60, 21);
			this.BlueEdit.TabIndex = 2;
			this.BlueEdit.Text = "0.000";
			this.BlueEdit.UseDifferentValueReset = true;
			this.BlueEdit.Value = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.BlueEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
			this.BlueEdit.ValueChanged += new System.EventHandler(this.BlueEdit_ValueChanged);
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
			this.GreenEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GreenEdit.Increment = new decimal(new int[] {
				1,
				0,
				0,
				131072});
			this.GreenEdit.Location = new System.Drawing.Point(12, 18);
			this.GreenEdit.Margin = new System.Windows.Forms.Padding(0);
			this.GreenEdit.Maximum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.GreenEdit.Name = "GreenEdit";
			this.GreenEdit.Size = new System.Drawing.Size(60, 21);
			this.GreenEdit.TabIndex = 1;
			this.GreenEdit.Text = "0.000";
			this.GreenEdit.UseDifferentValueReset = true;
			this.GreenEdit.Value = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.GreenEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
			this.GreenEdit.ValueChanged += new System.EventHandler(this.GreenEdit_ValueChanged);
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
			this.RedEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RedEdit.Increment = new decimal(new int[] {
				1,
				0,
				0,
				131072});
			this.RedEdit.Location = new System.Drawing.Point(12, 0);
			this.RedEdit.Margin = new System.Windows.Forms.Padding(0);
			this.RedEdit.Maximum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.RedEdit.Name = "RedEdit";
			this.RedEdit.Size = new System.Drawing.Size(60, 21);
			this.RedEdit.TabIndex = 0;
			this.RedEdit.Text = "0.000";
			this.RedEdit.UseDifferentValueReset = true;
			this.RedEdit.Value = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.RedEdit.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
			this.RedEdit.ValueChanged += new System.EventHandler(this.RedEdit_ValueChanged);
			// 
			// RedBar
			// 
			this.RedBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.RedBar.AutoScroll = true;
			this.RedBar.BackColor = System.Drawing.Color.Transparent;
			this.RedBar.Location = new System.Drawing.Point(71, 0);
			this.RedBar.Margin = new System.Windows.Forms.Padding(0);
			this.RedBar.Name = "RedBar";
			this.RedBar.Orientation = Fenvarex.Control.ColorBar.OrientationType.Horizonal;
			this.RedBar.Position = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.RedBar.Size = new System.Drawing.Size(197, 19);
			this.RedBar.TabIndex = 1;
			this.RedBar.TabStop = false;
			this.RedBar.PositionChange += new System.EventHandler(this.RedBar_ColorChange);
			// 
			// AlphaBar
			// 
			this.AlphaBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.AlphaBar.AutoScroll = true;
			this.AlphaBar.BackColor = System.Drawing.Color.Transparent;
			this.AlphaBar.Location = new System.Drawing.Point(71, 54);
			this.AlphaBar.Margin = new System.Windows.Forms.Padding(0);
			this.AlphaBar.Name = "AlphaBar";
			this.AlphaBar.Orientation = Fenvarex.Control.ColorBar.OrientationType.Horizonal;
			this.AlphaBar.Position = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.AlphaBar.Size = new System.Drawing.Size(197, 19);
			this.AlphaBar.TabIndex = 10;
			this.AlphaBar.TabStop = false;
			this.AlphaBar.PositionChange += new System.EventHandler(this.AlphaBar_ColorChange);
			// 
			// GreenBar
			// 
			this.GreenBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.GreenBar.AutoScroll = true;
			this.GreenBar.BackColor = System.Drawing.Color.Transparent;
			this.GreenBar.Location = new System.Drawing.Point(71, 18);
			this.GreenBar.Margin = new System.Windows.Forms.Padding(0);
			this.GreenBar.Name = "GreenBar";
			this.GreenBar.Orientation = Fenvarex.Control.ColorBar.OrientationType.Horizonal;
			this.GreenBar.Position = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.GreenBar.Size = new System.Drawing.Size(197, 19);
			this.GreenBar.TabIndex = 4;
			this.GreenBar.TabStop = false;
			this.GreenBar.PositionChange += new System.EventHandler(this.GreenBar_ColorChange);
			// 
			// BlueBar
			// 
			this.BlueBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.BlueBar.AutoScroll = true;
			this.BlueBar.BackColor = System.Drawing.Color.Transparent;
			this.BlueBar.Location = new System.Drawing.Point(71, 36);
			this.BlueBar.Margin = new System.Windows.Forms.Padding(0);
			this.BlueBar.Name = "BlueBar";
			this.BlueBar.Orientation = Fenvarex.Control.ColorBar.OrientationType.Horizonal;
			this.BlueBar.Position = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.BlueBar.Size = new System.Drawing.Size(197, 19);
			this.BlueBar.TabIndex = 7;
			this.BlueBar.TabStop = false;
			this.BlueBar.PositionChange += new System.EventHandler(this.BlueBar_ColorChange);
			// 
			// ColorSelectButton
			// 
			this.ColorSelectButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.ColorSelectButton.BackColor = System.Drawing.SystemColors.Control;
			this.ColorSelectButton.DifferentValueDraw = false;
			this.ColorSelectButton.Location = new System.Drawing.Point(0, 0);
			this.ColorSelectButton.MaximumA = new decimal(new int[] {
				10,
				0,
				0,
				65536});
			this.ColorSelectButton.MaximumB = new decimal(new int[] {
				10,
				0,
				0,
				65536});
			this.ColorSelectButton.MaximumG = new decimal(new int[] {
				10,
				0,
				0,
				65536});
			this.ColorSelectButton.MaximumR = new decimal(new int[] {
				10,
				0,
				0,
				65536});
			this.ColorSelectButton.Name = "ColorSelectButton";
			this.ColorSelectButton.PopupOffset = new System.Drawing.Point(0, 0);
			this.ColorSelectButton.Size = new System.Drawing.Size(37, 27);
			this.ColorSelectButton.TabIndex = 0;
			this.ColorSelectButton.Text = " ";
			this.ColorSelectButton.ThreeStateOnClickTwoState = false;
			this.ColorSelectButton.UseDifferentValueReset = true;
			this.ColorSelectButton.UseVisualStyleBackColor = false;
			this.ColorSelectButton.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
			this.ColorSelectButton.ViewArrow = true;
			this.ColorSelectButton.ViewBarPicker = false;
			this.ColorSelectButton.ViewCirclePicker = true;
			this.ColorSelectButton.VisibleAlpha = true;
			this.ColorSelectButton.ColorChange += new System.EventHandler(this.ColorSelectButton_ColorChange);
			// 
			// BarColorPicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ControlPanel);
			this.Controls.Add(this.ColorSelectButton);
			this.MaximumSize = new System.Drawing.Size(1000, 73);
			this.MinimumSize = new System.Drawing.Size(140, 73);
			this.Name = "BarColorPicker";
			this.Size = new System.Drawing.Size(307, 73);
			this.ControlPanel.ResumeLayout(false);
			this.ControlPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AlphaEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BlueEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GreenEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RedEdit)).EndInit();
			this.ResumeLayout(false);

		}
		
	}
}
