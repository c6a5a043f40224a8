/*
 * Draws a gradient bar from MinColor to MaxColor with a triangular cursor at Position, a fraction
 * clamped to 0..1, and exposes the color at that point as a linear blend of the two ends. A left
 * press starts a drag; each press and move turns the pointer's x (horizontal) or y (vertical)
 * pixel into a fraction of the width or height and assigns it to Position. That setter pushes the
 * value to data bindings, repaints, and raises ColorChange then PositionChange. Changing either
 * end color repaints and raises ColorChange, since the blended color moves with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
	[ToolboxBitmap("res\\ColorBar.bmp")]
	[DefaultEvent("ColorChange")]
	public class ColorBar : UserControl
	{
		private const int cursol_size_ = 7;
		private const int edge_size_ = 8;
		public enum OrientationType
		{
			Horizonal,
			Vertical,
		}
		public event EventHandler ColorChange;
		public event EventHandler PositionChange;

		private System.ComponentModel.IContainer components = null;

		private DecimalColor MinColor_ = new DecimalColor(0, 0, 0);
		/// <summary>
		/// Each channel is interpolated by Position: with R running from 0 to 1 and Position 0.25,
		/// R is 0.25; Position 0 gives MinColor and 1 gives MaxColor.
		/// </summary>
		public DecimalColor Color
		{
			get
			{
				return new DecimalColor(
					MinColor_.A + (MaxColor_.A - MinColor_.A) * Position_,
					MinColor_.R + (MaxColor_.R - MinColor_.R) * Position_,
					MinColor_.G + (MaxColor_.G - MinColor_.G) * Position_,
					MinColor_.B + (MaxColor_.B - MinColor_.B) * Position_);
			}
		}
		public DecimalColor MinColor
		{
			get
			{
				return MinColor_;
			}
			set
			{
				// An equal value is ignored, so no repaint or event fires.
				if (!MinColor_.Equals(value))
				{
					MinColor_ = value;
					Invalidate();
					if (ColorChange != null)
					{
						ColorChange(this, EventArgs.Empty);
					}
				}
			}
		}
		private DecimalColor MaxColor_ = new DecimalColor(1, 1, 1);
		public DecimalColor MaxColor
		{
			get
			{
				return MaxColor_;
			}
			set
			{
				if (!MaxColor_.Equals(value))
				{
					MaxColor_ = value;
					Invalidate();
					if (ColorChange != null)
					{
						ColorChange(this, EventArgs.Empty);
					}
				}
			}
		}

		private decimal Position_ = 1;
		[Bindable(true)]
		public decimal Position
		{
			get
			{
				return Position_;
			}
			set
			{
				// Input is clamped before the change test, so setting 1.5 while already at 1 does
				// nothing.
				value = Math.Min(1m, Math.Max(0m, value));

				if (value != Position)
				{
					Position_ = value;
					// Bound sources receive the new value before either event handler runs.
					foreach (Binding binding in DataBindings)
					{
						binding.WriteValue();
					}
					Refresh();
					if (ColorChange != null)
					{
						ColorChange(this, EventArgs.Empty);
					}
					if (PositionChange != null)
					{
						PositionChange(this, EventArgs.Empty);
					}
				}
			}
		}

		private OrientationType Orientation_;
		public OrientationType Orientation
		{
			get
			{
				return Orientation_;
			}
			set
			{
				Orientation_ = value;
				Invalidate();
			}
		}

		public ColorBar()
		{
			InitializeComponent();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(e.Graphics);
		}

		/// <summary>
		/// Fill first, then the cursor, then the outline, so the border is drawn over the cursor's
		/// base edge.
		/// </summary>
		private void Draw(Graphics g)
		{
			DrawBar(g, true, false);
			DrawCursol(g);
			DrawBar(g, false, true);
		}
		/// <summary>
		/// is_in fills and is_out outlines; both stop at Width-1 and Height-1 so the one-pixel
		/// border stays inside the client area.
		/// </summary>
		private void DrawBar(Graphics g, bool is_in, bool is_out)
		{
			Brush brush = null;
			switch (Orientation_)
			{
				case OrientationType.Horizonal:
					brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(Size.Width, 0), MinColor.Color, MaxColor.Color);
					break;
				case OrientationType.Vertical:
					brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, Size.Height), MinColor.Color, MaxColor.Color);
					break;
			};
			if (is_in)
			{
				g.FillRectangle(brush, 0, 0, Size.Width - 1, Size.Height - 1);
			}
			if (is_out)
			{
				g.DrawRectangle(Pens.Black, 0, 0, Size.Width - 1, Size.Height - 1);
			};
			brush.Dispose();
		}
		/// <summary>
		/// The apex sits edge_size_ pixels in from the bottom (horizontal) or right (vertical)
		/// edge, and the base lies cursol_size_ pixels further out. At 260 by 26 with Position 0.5
		/// the points are (123,25), (137,25) and apex (130,18). Anti-aliasing is switched on after
		/// the fill, so it applies to this outline and to the border drawn next.
		/// </summary>
		private void DrawCursol(Graphics g)
		{
			switch (Orientation_)
			{
				case OrientationType.Horizonal:
					{
						int x = (int)(Size.Width * Position);
						int y = Size.Height - edge_size_;
						x = Math.Min(Size.Width - 1, Math.Max(0, x));

						Point[] pa = new Point[]
						{
							new Point(x - cursol_size_, y + cursol_size_),
							new Point(x + cursol_size_, y + cursol_size_),
							new Point(x, y),
						};
						g.FillPolygon(Brushes.White, pa);
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
						g.DrawPolygon(Pens.Black, pa);
					}
					break;

				case OrientationType.Vertical:
					{
						int x = Size.Width - edge_size_;
						int y = (int)(Size.Height * Position);
						y = Math.Min(Size.Height - 1, Math.Max(0, y));

						Point[] pa = new Point[]
						{
							new Point(x + cursol_size_, y - cursol_size_),
							new Point(x + cursol_size_, y + cursol_size_),
							new Point(x, y),
						};
						g.FillPolygon(Brushes.White, pa);
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
						g.DrawPolygon(Pens.Black, pa);
					}
					break;
			}
		}
		/// <summary>
		/// Turns a pointer coordinate into a fraction of the bar: x 65 on a 260-pixel bar gives
		/// 0.25, and a drag past either end clamps to 0 or 1.
		/// </summary>
		private void Update(int mouse_p)
		{
			decimal new_position = (decimal)mouse_p;
			switch (Orientation_)
			{
				case OrientationType.Horizonal:
					new_position /= Size.Width;
					break;
				case OrientationType.Vertical:
					new_position /= Size.Height;
					break;
			};
			Position = Math.Min(1m, Math.Max(0m, new_position));
		}
		private bool is_in_drag_ = false;
		/// <summary>
		/// Only a left press starts a drag and sets the position at once; moves keep updating it
		/// until any button is released.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if (!is_in_drag_ && e.Button == MouseButtons.Left)
			{
				is_in_drag_ = true;
				switch (Orientation_)
				{
					case OrientationType.Horizonal:
						Update(e.X);
						break;
					case OrientationType.Vertical:
						Update(e.Y);
						break;
				}
			}
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (is_in_drag_)
			{
				switch (Orientation_)
				{
					case OrientationType.Horizonal:
						Update(e.X);
						break;
					case OrientationType.Vertical:
						Update(e.Y);
						break;
				}
			}
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (is_in_drag_)
			{
				is_in_drag_ = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.DoubleBuffered = true;
			this.Name = "ColorBar";
			this.Size = new System.Drawing.Size(260, 26);
			this.ResumeLayout(false);
		}
	}
}
