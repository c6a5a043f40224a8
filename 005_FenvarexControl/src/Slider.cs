/*
 * Draws a horizontal or vertical slider with a sunken rail and a raised knob, and maps a decimal
 * Value between Minimum and Maximum onto a Position fraction from 0 to 1. Setting either Value or
 * Position clamps it to its range, recomputes the other, repaints and raises ValueChanged when the
 * number changes. A left press jumps the knob to the pointer and starts a drag, and mouse moves
 * then pass through Update into Position until a button is released. Only the Value setter writes
 * the number back to data bindings.
 */
namespace Fenvarex.Control
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// DefaultEvent makes ValueChanged the handler the designer creates on double-click.
	/// </summary>
	[System.Drawing.ToolboxBitmap("res\\Slider.bmp")]
	[DefaultEvent("ValueChanged")]
	public class Slider : UserControl
	{
		public event EventHandler ValueChanged;

		/// <summary>
		/// Pixel geometry shared by Draw and Update: the rail is inset rail_edge_ from each end and
		/// starts knob_offset_ below the knob's top, so the 12-pixel knob overhangs the 6-pixel
		/// rail by 3 on each side.
		/// </summary>
		private const int rail_height_ = 6;
		private const int knob_offset_ = 3;
		private const int knob_height_ = 12;
		private const int knob_width_ = 16;
		private const int rail_edge_ = 8;

		public Slider()
		{
			InitializeComponent();
		}

		public decimal Minimum
		{
			get { return Minimum_; }
			set
			{
				// Minimum may not pass Maximum; reassigning Value afterwards re-clamps the current
				// number into the new range and recomputes Position.
				value = Math.Min(value, Maximum);

				Minimum_ = value;
				Value = Value;
				Invalidate();
			}
		}

		public decimal Maximum
		{
			get { return Maximum_; }
			set
			{
				// Mirrors Minimum: a Maximum below Minimum snaps to Minimum, leaving an empty
				// range.
				value = Math.Max(value, Minimum);

				Maximum_ = value;
				Value = Value;
				Invalidate();
			}
		}

		public decimal Position
		{
			get { return Position_; }
			set
			{
				value = Math.Min(1, Math.Max(0, value));

				// Only a real change updates Value_, repaints and notifies; e.g. range 10..20 with
				// Position 0.25 gives Value 12.5. Value_ is written directly, so bindings are not
				// written here.
				if (value != Position)
				{
					Position_ = value;
					Value_ = Minimum_ + (Maximum_ - Minimum_) * Position;
					Invalidate();

					if (ValueChanged != null) { ValueChanged(this, EventArgs.Empty); }
				}
			}
		}

		[Bindable(true)]
		public decimal Value
		{
			get { return Value_; }
			set
			{
				// Clamps into the range and derives the fraction, e.g. range 10..20 with value 15
				// gives Position 0.5.
				value = Math.Min(Maximum_, Math.Max(Minimum_, value));
				var old_value = Value_;
				Value_ = value;
				Position_ = (Maximum_ != Minimum_ ? (value - Minimum_) / (Maximum_ - Minimum_) : Minimum_);
				Invalidate();

				if (value != old_value)
				{
					if (ValueChanged != null)
					{
						ValueChanged(this, EventArgs.Empty);
					}
				}

				// Bindings are written on every assignment, even when the value did not change.
				foreach (Binding binding in DataBindings)
				{
					binding.WriteValue();
				}
			}
		}

		public enum OrientationType
		{
			Horizonal,
			Vertical,
		}

		public OrientationType Orientation
		{
			get { return Orientation_; }
			set { Orientation_ = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(e.Graphics);
		}

		/// <summary>
		/// Paints the rail first and the knob over it; the rail has dark top and left edges and
		/// bright bottom and right edges to look sunken, and the knob reverses them to look raised.
		/// </summary>
		void Draw(Graphics g)
		{
			var brush = SystemBrushes.Control;
			var stroke_dark = SystemPens.ControlDark;
			var stroke_bright = SystemPens.ControlLightLight;
			var stroke_dd = SystemPens.ControlDarkDark;

			if (Orientation_ == OrientationType.Horizonal)
			{
				var w = this.Size.Width - 1;

				var rail_rect = new Rectangle(
					new Point(rail_edge_, knob_offset_),
					new Size(w - rail_edge_ * 2, rail_height_));

				g.FillRectangle(brush, rail_rect);
				g.DrawLine(stroke_dark, new Point(rail_edge_, knob_offset_), new Point(rail_edge_, knob_offset_ + rail_height_));
				g.DrawLine(stroke_dark, new Point(rail_edge_, knob_offset_), new Point(w - rail_edge_, knob_offset_));
				g.DrawLine(stroke_dd, new Point(rail_edge_ + 1, knob_offset_ + 1), new Point(rail_edge_ + 1, knob_offset_ + rail_height_ - 2));
				g.DrawLine(stroke_dd, new Point(rail_edge_ + 1, knob_offset_ + 1), new Point(w - rail_edge_ - 2, knob_offset_ + 1));
				g.DrawLine(stroke_bright, new Point(w - rail_edge_, knob_offset_ + rail_height_), new Point(rail_edge_, knob_offset_ + rail_height_));
				g.DrawLine(stroke_bright, new Point(w - rail_edge_, knob_offset_ + rail_height_), new Point(w - rail_edge_, knob_offset_));
			}
			else if (Orientation_ == OrientationType.Vertical)
			{
				var h = this.Size.Height - 1;

				var rail_rect = new Rectangle(
					new Point(knob_offset_, rail_edge_),
					new Size(rail_height_, h - rail_edge_ * 2));

				g.FillRectangle(brush, rail_rect);
				g.DrawLine(stroke_dark, new Point(knob_offset_, rail_edge_), new Point(knob_offset_ + rail_height_, rail_edge_));
				g.DrawLine(stroke_dark, new Point(knob_offset_, rail_edge_), new Point(knob_offset_, h - rail_edge_));
				g.DrawLine(stroke_dd, new Point(knob_offset_ + 1, rail_edge_ + 1), new Point(knob_offset_ + rail_height_ - 2, rail_edge_ + 1));
				g.DrawLine(stroke_dd, new Point(knob_offset_ + 1, rail_edge_ + 1), new Point(knob_offset_ + 1, h - rail_edge_ - 2));
				g.DrawLine(stroke_bright, new Point(knob_offset_ + rail_height_, h - rail_edge_), new Point(knob_offset_ + rail_height_, rail_edge_));
				g.DrawLine(stroke_bright, new Point(knob_offset_ + rail_height_, h - rail_edge_), new Point(knob_offset_, h - rail_edge_));
			}

			if (Orientation_ == OrientationType.Horizonal)
			{
				// Knob travel runs from 0 to Width - knob_width_ - 1; e.g. Width 120 and Position
				// 0.5 put its left edge at 51 (103 × 0.5, truncated).
				var x = (int)((this.Width - knob_width_ - 1) * Position);

				var knob_rect = new Rectangle(
					new Point(x, 0),
					new Size(knob_width_, knob_height_));

				g.FillRectangle(brush, knob_rect);
				g.DrawLine(stroke_bright, new Point(x, 0), new Point(x + knob_width_, 0));
				g.DrawLine(stroke_bright, new Point(x, 0), new Point(x, knob_height_));
				g.DrawLine(stroke_dark, new Point(x + knob_width_, knob_height_), new Point(x + knob_width_, 0));
				g.DrawLine(stroke_dark, new Point(x + knob_width_, knob_height_), new Point(x, knob_height_));
			}
			else if (Orientation_ == OrientationType.Vertical)
			{
				var y = (int)((this.Height - knob_width_ - 1) * Position);

				var knob_rect = new Rectangle(
					new Point(0, y),
					new Size(knob_height_, knob_width_));

				g.FillRectangle(brush, knob_rect);
				g.DrawLine(stroke_bright, new Point(0, y), new Point(0, y + knob_width_));
				g.DrawLine(stroke_bright, new Point(0, y), new Point(knob_height_, y));
				g.DrawLine(stroke_dark, new Point(knob_height_, y + knob_width_), new Point(0, y + knob_width_));
				g.DrawLine(stroke_dark, new Point(knob_height_, y + knob_width_), new Point(knob_height_, y));
			}
		}

		/// <summary>
		/// Turns a pointer coordinate along the axis into a fraction of the rail, measured from
		/// rail_edge_; e.g. Width 120 and X 60 give (60 - 8) / 104 = 0.5, and Position clamps
		/// points past either end to 0 or 1.
		/// </summary>
		void Update(int mouse_p)
		{
			decimal position = mouse_p - rail_edge_;

			if (Orientation_ == OrientationType.Horizonal)
			{
				position /= (this.Width - rail_edge_ * 2);
			}
			else
			{
				position /= (this.Height - rail_edge_ * 2);
			}

			Position = position;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// A press during a drag is ignored, and only the left button starts a drag.
			if (is_in_drag_ == false)
			{
				if (e.Button == MouseButtons.Left)
				{
					is_in_drag_ = true;

					if (Orientation_ == OrientationType.Horizonal)
					{
						Update(e.X);
					}
					else if (Orientation_ == OrientationType.Vertical)
					{
						Update(e.Y);
					}
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// Moves count only between a left press and the next release of any button.
			if (is_in_drag_)
			{
				if (Orientation_ == OrientationType.Horizonal)
				{
					Update(e.X);
				}
				else if (Orientation_ == OrientationType.Vertical)
				{
					Update(e.Y);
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

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Double buffering keeps drag repaints from flickering; the 13-pixel default height fits
		/// the knob, whose bottom edge is drawn at y = 12.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Slider
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "Fader";
			this.Size = new System.Drawing.Size(120, 13);
			this.ResumeLayout(false);

		}

		decimal		Position_;
		decimal		Value_;
		decimal		Minimum_;
		/// <summary>
		/// A default range of 0..1 makes Value and Position equal until Minimum or Maximum change.
		/// </summary>
		decimal		Maximum_ = 1;
		bool		is_in_drag_;

		System.ComponentModel.IContainer components;
		OrientationType Orientation_;
	}
}
