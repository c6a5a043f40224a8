/*
 * A checkbox drawn as a push button that shows a colour swatch, an optional drop-down arrow and,
 * when alpha is visible, a lower-right triangle of the colour scaled by alpha. A left click opens
 * a Popup drop-down hosting a ColorSelectButtonPopup. The picker's colour changes flow back
 * through Color, which repaints and raises ColorChange, and its OK/Cancel clicks become
 * PopupButtonClick. The button stays disabled and checked while the popup is open, and the popup's
 * Closed handler restores it and raises PopupClose. DifferentValue acts as a reference colour: a
 * mismatch can tint the background and enables a right-click reset menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Fenvarex.Control
{
	/// <summary>
	/// 簡易に色を選択できるコンボボックスです。						<br />
	/// </summary>
    [ToolboxBitmap("res\\ColorSelectButton.bmp")]
	public class ColorSelectButton : CheckBox
	{
        #region イベント
		/// <summary>
		/// 色が変更されたときのイベント
		/// </summary>
		public event EventHandler	ColorChange;

		/// <summary>
		/// カラーセットボタンが隠された時のイベント
		/// </summary>
		public event EventHandler	PopupClose;
        #endregion

        /// <summary>
        /// カラー
        /// </summary>
        private DecimalColor Color_ = new DecimalColor(1, 1, 1);

        /// <summary>
        /// カラー
        /// </summary>
        public DecimalColor Color
        {
            get
            {
                return Color_;
            }
            set
            {
                // A value is stored only when Equals reports it as different; reassigning an equal
                // colour skips the background update, the repaint and ColorChange.
                if ( ! Color_.Equals( value ) )
                {
                    Color_ = value;
                    // The background tint depends on Color versus DifferentValue, so it is
                    // recomputed before the repaint.
                    UpdateBackColor();

                    Invalidate();

                    if ( ColorChange != null )
                        ColorChange( this, EventArgs.Empty );
                }
            }
        }

        /// <summary>
        /// Whether the drop-down arrow is drawn; when true, OnPaint also narrows the swatch by the
        /// arrow's width.
        /// </summary>
        private bool ViewArrow_ = true;

        public bool ViewArrow
        {
            get
            {
                return ViewArrow_;
            }
            set
            {
                // This setter and the other display-option setters below repaint on every
                // assignment, with no equality check.
                ViewArrow_ = value;
                UpdateBackColor();
                Invalidate();
            }
        }

        private ValueValidateType ValueValidate_;

        [DefaultValue(typeof(ValueValidateType), "ValueValidateType.Validate")]
        public ValueValidateType ValueValidate
        {
            get
            {
                return ValueValidate_;
            }
            set
            {
                ValueValidate_ = value;
                UpdateBackColor();
                Invalidate();
            }
        }

        /// <summary>
        /// Filled by Copy(Color) on a new DecimalColor in OnClick just before the popup opens, so
        /// it holds the colour from that moment.
        /// </summary>
        private DecimalColor popup_begin_color_ = new DecimalColor(1, 1, 1);

        public DecimalColor PopupBeginColor {
            get {
                return popup_begin_color_;
            }
        }


        /// <summary>
        /// Reference colour compared with Color by UpdateBackColor, the right-click reset menu,
        /// IsDefaultValue and SetDefault.
        /// </summary>
        private DecimalColor DifferentValue_;
        private bool DifferentValueDraw_;
        private bool VisibleAlpha_;
        private Popup popup_;

        public DecimalColor DifferentValue {
            get {
                return DifferentValue_;
            }
            set {
                DifferentValue_ = value;
                UpdateBackColor();
                Invalidate();
            }
        }

        public bool DifferentValueDraw {
            get {
                return DifferentValueDraw_;
            }
            set {
                DifferentValueDraw_ = value;
                UpdateBackColor();
                Invalidate();
            }
        }

        /// <summary>
        /// Gates the right-click reset item together with DifferentValueDraw; it does not affect
        /// the background tint.
        /// </summary>
        public bool UseDifferentValueReset { get; set; }

        /// <summary>
        /// When true, UpdateBackColor keeps SystemColors.Control even if Color differs from
        /// DifferentValue; this setter does not call UpdateBackColor, so the change shows only at
        /// the next call.
        /// </summary>
        public bool DisableDifferentValueBackColor { get; set; }

        /// <summary>
        /// Upper limits handed to the picker each time OnClick builds a popup; changing them while
        /// a popup is open does not reach that popup.
        /// </summary>
        private decimal MaximumR_ = 1.0m;
        private decimal MaximumG_ = 1.0m;
        private decimal MaximumB_ = 1.0m;
        private decimal MaximumA_ = 1.0m;

        public decimal MaximumR
        {
            get
            {
                return MaximumR_;
            }
            set
            {
                MaximumR_ = value;
            }
        }
        public decimal MaximumG
        {
            get
            {
                return MaximumG_;
            }
            set
            {
                MaximumG_ = value;
            }
        }
        public decimal MaximumB
        {
            get
            {
                return MaximumB_;
            }
            set
            {
                MaximumB_ = value;
            }
        }
        public decimal MaximumA
        {
            get
            {
                return MaximumA_;
            }
            set
            {
                MaximumA_ = value;
            }
        }

        /// <summary>
        /// 背景色を更新します。
        /// </summary>
        private void UpdateBackColor()
        {
            // Tints only when the comparison is both drawn and allowed. Alpha takes part only when
            // VisibleAlpha is true, so with alpha hidden a colour differing only in A counts as
            // matching.
            if ( DifferentValueDraw && ! DisableDifferentValueBackColor )
            {
                bool is_default;

                if ( ! VisibleAlpha )
                {
                    is_default = DifferentValue.R == Color.R && DifferentValue.G == Color.G && DifferentValue.B == Color.B;
                }
                else
                {
                    is_default = DifferentValue.R == Color.R && DifferentValue.G == Color.G && DifferentValue.B == Color.B && DifferentValue.A == Color.A;
                }

                // Example: DifferentValue with A 1, R 1, G 0, B 0 and Color with A 0.5, R 1, G 0,
                // B 0 gives Control when VisibleAlpha is false, and PresetColor.Different when it
                // is true because A differs.
                BackColor = is_default ? SystemColors.Control : PresetColor.Different;
            }
            else
            {
                BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// リソース値
        /// </summary>
        public override string ResValue 
		{
			get
			{
				// Written as four space-separated fields in A, R, G, B order, such as "A=1 R=0.5
				// G=0 B=0.25", the layout the setter parses back.
				return "A=" + Color.A.ToString( ) + " R=" + Color.R.ToString( ) + " G=" + Color.G.ToString( ) + " B=" + Color.B.ToString( );
			}
			set
			{
				// Splits on single spaces and reads at most the first four fields by position; the
				// letters before '=' are not checked, so order alone decides which channel each
				// number feeds.
				string[] str_nums	= value.Split( new char[] { ' ' } );
				decimal[] nums		= new decimal[ 4 ];

				for( int i=0; ( i<4 && i<str_nums.Length ); ++i )
				{
					// Drops the two-character prefix such as "R=", leaving only the number.
					string str_num	= str_nums[ i ].Remove( 0, 2 );
					try
					{
						// A field that fails to parse is ignored and its channel stays 0, as does
						// any channel whose field is absent; "A=1 R=x" yields 1, 0, 0, 0.
						nums[ i ]		= decimal.Parse( str_num );
					}
					catch
					{
					}
				}
				// Assigned through the Color setter, so a changed value repaints and raises
				// ColorChange.
				Color = new DecimalColor( nums[ 0 ], nums[ 1 ], nums[ 2 ], nums[ 3 ] );
			}
		}

		/// <summary>
		/// リソース値かどうかを表示し、デフォルト値にリセットする機能のための項目。
		/// </summary>
		public override bool IsDefaultValue
		{
			get
			{
				// Compares whole values with ==, unlike UpdateBackColor and the reset menu, which
				// compare channels and ignore alpha when VisibleAlpha is false.
				return Color == DifferentValue;
			}
		}
		/// <summary>
		/// デフォルト値にリセットする機能のための項目。
		/// </summary>
		public override void SetDefault( )
		{
            // Builds a new DecimalColor from DifferentValue's channels in the same A, R, G, B
            // order the ResValue setter uses, and assigns it through the setter.
            Color = new DecimalColor(DifferentValue.A, DifferentValue.R, DifferentValue.G, DifferentValue.B);
		}

        public bool ViewCirclePicker { get; set; }
        public bool ViewBarPicker { get; set; }

        /// <summary>
        /// ポップアップ位置のオフセット。
        /// </summary>
        public Point PopupOffset { get; set; }

        /// <summary>
        /// Passed to the ColorSelectButtonPopup constructor each time OnClick builds a popup.
        /// </summary>
        public bool VisiblePopupOkCancelButton { get; set; }

        /// <summary>
        /// Arguments for PopupButtonClick: Popup is the open drop-down, Type says which button was
        /// pressed, and IsClosePopup lets a handler keep the popup open.
        /// </summary>
        public class PopupButtonClickEventArgs : EventArgs
        {
            public enum ButtonType
            {
                Ok,
                Cancel
            }

            public PopupButtonClickEventArgs()
            {
                // Defaults to closing; a handler must set IsClosePopup to false to keep the popup
                // open after the click.
                IsClosePopup = true;
            }

            public Object Popup
            {
                get;
                set;
            }

            public ButtonType Type {
                get; set;
            }

            public bool IsClosePopup {
                get; set;
            }
        }

        /// <summary>
        /// Besides the comparison in UpdateBackColor, this decides whether DrawColor adds the alpha
        /// triangle, and it is passed to each new popup.
        /// </summary>
        public bool VisibleAlpha {
            get {
                return VisibleAlpha_;
            }
            set {
                VisibleAlpha_ = value;
                UpdateBackColor();
                Invalidate();
            }
        }

        public delegate void PopupButtonClickEventHandler( Object sender, PopupButtonClickEventArgs e );

        public event PopupButtonClickEventHandler PopupButtonClick;

		#region  デフォルトコンストラクタ
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public ColorSelectButton( ) : base( )
		{
            // Renders the checkbox as a push button, so its checked state shows as pressed while
            // the popup is open.
            this.Appearance = Appearance.Button;

            this.ViewCirclePicker = true;
            this.ViewBarPicker = true;
            // Set through the field, so no background update or repaint runs during construction.
            this.VisibleAlpha_ = true;
            VisiblePopupOkCancelButton = false;

            this.UseDifferentValueReset = true;
            this.DisableDifferentValueBackColor = false;

            base.Text = " ";
		}
		#endregion // デフォルトコンストラクタ

		#region  OnPaint
		/// <summary>
		/// 色の確認ボタン描画処理
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint (e);

			// Inset of the swatch and arrow from the client edges, in pixels.
			int space       = 5;

            Rectangle color_frame;
            if ( ! ViewArrow_ )
            {
                color_frame = new Rectangle(ClientRectangle.Left + space, ClientRectangle.Top + space, ClientRectangle.Width - space * 2, ClientRectangle.Height - space * 2 - 1);
            }
            else
            {
                // With the arrow, the swatch loses (3 + 4) * 2 = 14 pixels of width; for a 60x24
                // client area the swatch is (5, 5, 36, 13).
                color_frame = new Rectangle(ClientRectangle.Left + space, ClientRectangle.Top + space, ClientRectangle.Width - space * 2 - (arrow_size + arrow_edge_size) * 2, ClientRectangle.Height - space * 2 - 1);
            }

            DrawColor(e.Graphics, color_frame);

            if ( ViewArrow_ )
            {
                // The arrow box starts 7 pixels right of the swatch and is 7 wide; in the 60x24
                // example it is (48, 5, 7, 14).
                Rectangle arrow = new Rectangle(color_frame.Right + arrow_edge_size + arrow_size, ClientRectangle.Top + space, (arrow_size + arrow_edge_size), ClientRectangle.Height - space * 2);
                DrawArrow(e.Graphics, arrow);
            }
        }
        #endregion // OnPaint

        #region DrawColor
        /// <summary>
        /// 色の四角を描画します。
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="rect">四角の長方形</param>
        private void DrawColor(Graphics g, Rectangle rect)
        {
            int left = rect.Left;
            int top = rect.Top;
            int right = rect.Right;
            int bottom = rect.Bottom;

            Point[] color_points =
            {
                new Point(left, top),
                new Point(right, top),
                new Point(right, bottom),
                new Point(left, bottom)
            };

            Point[] alpha_points =
            {
                new Point(right, top),
                new Point(left, bottom),
                new Point(right, bottom)
            };

            // Invalidate draws a black diagonal cross hatch instead of the colour; a ValueValidate
            // value other than Invalidate or Validate leaves only the border.
            if ( ValueValidate == ValueValidateType.Invalidate)
            {
                using ( HatchBrush brush = new HatchBrush(HatchStyle.DiagonalCross, System.Drawing.Color.Black))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    g.FillPolygon(brush, color_points);
                }
            }
            else if (ValueValidate == ValueValidateType.Validate)
            {
                // The swatch is always drawn opaque; the Clamp methods supply integer channels for
                // FromArgb, which accepts 0 to 255.
                using ( SolidBrush brush = new SolidBrush(System.Drawing.Color.FromArgb(255, Color_.ClampIR(), Color_.ClampIG(), Color_.ClampIB())))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    g.FillPolygon(brush, color_points);
                }

                if ( VisibleAlpha )
                {
                    // Each channel is multiplied by A, scaled to 0-255, clamped, then truncated; R
                    // 1 with A 0.5 gives 127.5, which becomes 127, so the triangle fades toward
                    // black as alpha drops.
                    int gray = (int)Math.Min(Math.Max(Color_.R * Color_.A * 255m, 0), 255);
                    int gray2 = (int)Math.Min(Math.Max(Color_.G * Color_.A * 255m, 0), 255);
                    int gray3 = (int)Math.Min(Math.Max(Color_.B * Color_.A * 255m, 0), 255);

                    System.Drawing.Color alpha_color = System.Drawing.Color.FromArgb( 255, gray, gray2, gray3 );

                    using ( SolidBrush brush = new SolidBrush( alpha_color ) )
                    {
                        // Antialiasing is turned on only for this triangle's diagonal edge; the
                        // rectangular fills use the default mode.
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.FillPolygon( brush, alpha_points );
                    }
                }
            }
            // The border is drawn last so it stays on top of the fills, including the hatch.
            g.DrawRectangle(Pens.Black, rect);
        }
        #endregion // DrawColor

        /// <summary>
        /// Shared by OnPaint for the layout and by DrawArrow for the depth of the triangle.
        /// </summary>
        private int arrow_size = 3;
        private int arrow_edge_size = 4;

        #region DrawArrow
        /// <summary>
        /// 矢印を描画します。
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="rect">矢印の長方形</param>
        private void DrawArrow(Graphics g, Rectangle rect)
        {
            // Downward triangle: the top edge lies at the box's vertical middle minus one, and the
            // tip sits arrow_size pixels lower; for box (48, 5, 7, 14) the points are (47, 11),
            // (54, 11) and (50, 15).
            Point[] points =
            {
                new Point(rect.Left - 1, (rect.Top + rect.Bottom) / 2 - 1),
                new Point(rect.Right - 1, (rect.Top + rect.Bottom) / 2 - 1),
                new Point((rect.Left + rect.Right) / 2 - 1, (rect.Top + rect.Bottom) / 2 + arrow_size)
            };

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // Grey while the control is disabled, which includes the whole time a popup is open.
            g.FillPolygon(this.Enabled ? Brushes.Black : Brushes.Gray, points);
        }
        #endregion // DrawArrow

        #region OnMouseUp のオーバーライド
        /// <summary>
        /// 左・右・中央ボタンを離したときのイベントハンドラの処理です。
        /// </summary>
        /// <param name="e">マウスイベント引数</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing the right button opens a one-item context menu at the cursor; releases of
            // other buttons go to the base handling.
            if ( e.Button == MouseButtons.Right )
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                bool disable_return_button = false;

                if ( ! VisibleAlpha )
                {
                    // Same per-channel comparison as UpdateBackColor: the reset item is disabled
                    // when Color already matches DifferentValue.
                    disable_return_button = DifferentValue.R == Color.R && DifferentValue.G == Color.G && DifferentValue.B == Color.B;
                }
                else
                {
                    disable_return_button = DifferentValue.R == Color.R && DifferentValue.G == Color.G && DifferentValue.B == Color.B && DifferentValue.A == Color.A;
                }

                ToolStripMenuItem return_menu = new ToolStripMenuItem(global::Fenvarex.Control.Resources.NumberEdit.ReturnInitialValue);
                // The reset item also needs DifferentValueDraw and UseDifferentValueReset to be
                // true.
                return_menu.Enabled = DifferentValueDraw && UseDifferentValueReset && ! disable_return_button;
                return_menu.Click += delegate(object param0, EventArgs param1)
                {
					// Assigns DifferentValue itself through the setter, so the change repaints and
					// raises ColorChange.
					Color = DifferentValue;
                };
                menu.Items.Add(return_menu);

                menu.Show(Cursor.Position);
            }
            else
            {
                base.OnMouseUp(e);
            }
        }
        #endregion // OnMouseUp のオーバーライド

        private void OnPopoupColorChange( Object sender, EventArgs e )
        {
            // Relays each picker change into Color; the setter filters repeats, so ColorChange
            // fires only for real changes.
            if ( popup_ != null )
            {
                Color = popup_.Color;
            }
        }

        private void OnPopoupButtonClick( Object sender, ColorSelectButtonPopup.ButtonClickEventArgs e )
        {
            // With subscribers, the picker's button type is mapped onto PopupButtonClickEventArgs
            // and the handler decides whether to close; without subscribers, either button closes
            // the popup.
            if ( PopupButtonClick != null )
            {
                PopupButtonClickEventArgs e2 = new PopupButtonClickEventArgs();
                e2.Popup = popup_;

                // Any type other than Ok is reported as Cancel.
                if ( e.Type == ColorSelectButtonPopup.ButtonClickEventArgs.ButtonType.Ok )
                {
                    e2.Type = PopupButtonClickEventArgs.ButtonType.Ok;
                }
                else
                {
                    e2.Type = PopupButtonClickEventArgs.ButtonType.Cancel;
                }

                PopupButtonClick( this, e2 );

                if ( e2.IsClosePopup )
                {
                    popup_.Close( );
                }
            }
            else
            {
                popup_.Close( );
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // With the default AutoCheck, the base click toggles Checked, so the button looks
            // pressed until the Closed handler clears it.
            base.OnClick(e);

            // Any earlier popup is disposed before a new one is created, so each button holds at
            // most one.
            if ( popup_ != null )
            {
                popup_.Dispose();

                popup_ = null;
            }

            // Disabling blocks further clicks while the popup is open; Refresh paints the disabled
            // state at once instead of at a later paint.
            Enabled = false;
            UpdateBackColor( );
            Refresh( );

            Rectangle bounds = this.Bounds;
            // Bounds is in the parent's coordinates, so it is converted to screen coordinates
            // through Parent; the button needs a parent at this point.
            bounds = this.Parent.RectangleToScreen(bounds);

            // Taken before the popup exists, so PopupBeginColor holds the colour from before any
            // edit.
            popup_begin_color_ = new DecimalColor();
            popup_begin_color_.Copy( Color );

            popup_ = new Popup(
                Color,
                new EventHandler( OnPopoupColorChange ),
                new ColorSelectButtonPopup.ButtonClickEventHandler( OnPopoupButtonClick ),
                ViewCirclePicker, ViewBarPicker, VisibleAlpha, VisiblePopupOkCancelButton, MaximumR, MaximumG, MaximumB, MaximumA
            );

            // Runs when the drop-down closes, undoing the pressed and disabled state set above,
            // then raising PopupClose and recomputing the tint.
            popup_.Closed += delegate ( Object sender, ToolStripDropDownClosedEventArgs closed_args )
            {
                Checked = false;
                Enabled = true;

                if ( PopupClose != null )
                {
                    PopupClose( this, EventArgs.Empty );
                }
                UpdateBackColor();

                Invalidate( );
            };

            // Opens at the button's lower-left corner in screen coordinates, shifted by
            // PopupOffset.
            popup_.Show(new Point(bounds.Left + PopupOffset.X, bounds.Bottom + PopupOffset.Y));
        }

		#region private class Popup
		/// <summary>
		/// Drop-down that hosts a ColorSelectButtonPopup through a ToolStripControlHost and exposes
		/// the picker's current colour.
		/// </summary>
		private class Popup : ToolStripDropDown
		{
			public DecimalColor Color
			{
				get
				{
					// Read live from the picker, so it reflects every edit, not the colour passed
					// in.
					return picker_.Color;
				}
			}

			private ColorSelectButtonPopup picker_;
            private ToolStripControlHost host_;

            public Popup(DecimalColor color, EventHandler ColorChange, ColorSelectButtonPopup.ButtonClickEventHandler ButtonClickEvent, bool is_view_circle, bool is_view_bar, bool is_visible_alpha, bool is_visible_ok_cancel_button, decimal maximum_r, decimal maximum_g, decimal maximum_b, decimal maximum_a)
			{
                picker_ = new ColorSelectButtonPopup( is_visible_ok_cancel_button );
                host_ = new ToolStripControlHost( picker_ );

                // Limits and view flags are applied before the colour is assigned.
                picker_.MaximumR = maximum_r;
                picker_.MaximumG = maximum_g;
                picker_.MaximumB = maximum_b;
                picker_.MaximumA = maximum_a;

				picker_.BorderStyle	= BorderStyle.FixedSingle;
				picker_.ViewCirclePicker = is_view_circle;
                picker_.ViewBarPicker = is_view_bar;
                picker_.VisibleAlpha = is_visible_alpha;
                picker_.Color		= color;
                // Handlers are attached after the initial colour is set, so any change event from
                // that assignment does not reach the button.
                picker_.ColorChange += ColorChange;
                picker_.ButtonClick += ButtonClickEvent;

				AutoSize		= true;
				DoubleBuffered	= true;
				ResizeRedraw	= true;

				// Zero padding and margins on both the drop-down and the host keep the picker at
				// the drop-down's origin with no gap.
				Padding = Margin = host_.Padding = host_.Margin = Padding.Empty;

				//ControlParent コントロールのリサイズが禁止されているのでサイズを上書き
				MinimumSize = picker_.MinimumSize;
				// The picker and drop-down are sized to the picker's size plus one pixel each way,
				// which is also the maximum size; a 200x150 picker gives a 201x151 drop-down that
				// cannot grow.
				picker_.MinimumSize = picker_.Size;
                MaximumSize = new Size(picker_.Size.Width + 1, picker_.Size.Height + 1);
                picker_.MaximumSize = new Size(picker_.Size.Width + 1, picker_.Size.Height + 1);
                Size = new Size(picker_.Size.Width + 1, picker_.Size.Height + 1);
                picker_.Location = new Point(0, 0);

				Items.Add(host_);
			}
		};
		#endregion
    }
}
