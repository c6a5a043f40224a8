/*
 * Renders a hue and saturation wheel for picking a color. Hue is the angle, counterclockwise from
 * the right-hand side, as a fraction of a turn. Saturation is the distance from the centre as a
 * fraction of the radius. Hue, Saturation and SetHueSaturation clamp to 0..1, rebuild Color
 * through the static MakeColor with value 1, repaint and raise ColorChange. DrawingValue only
 * darkens the painted wheel. Drags map the pointer to hue and saturation and keep the raw pointer
 * so the cursor can be drawn right under it, while a nested cache redraws the wheel bitmap only
 * when radius or brightness changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
	[DefaultEvent("ColorChange")]
	[ToolboxBitmap("res\\ColorCircle.bmp")]
	public class ColorCircle : UserControl
	{
		private const int unit_count_ = 6;
		private const int cursol_radius_ = 3;

		public event EventHandler ColorChange;
		private static DecimalColor[] unit_color_array_;
		/// <summary>
		/// Seven anchors split the wheel into six sectors: red, yellow, green, cyan, blue, magenta
		/// and red again. Repeating red keeps index + 1 in range for the last sector.
		/// </summary>
		static ColorCircle()
		{
			unit_color_array_ = new DecimalColor[unit_count_ + 1];
			unit_color_array_[0] = new DecimalColor(1.0m, 0.0m, 0.0m);
			unit_color_array_[1] = new DecimalColor(1.0m, 1.0m, 0.0m);
			unit_color_array_[2] = new DecimalColor(0.0m, 1.0m, 0.0m);
			unit_color_array_[3] = new DecimalColor(0.0m, 1.0m, 1.0m);
			unit_color_array_[4] = new DecimalColor(0.0m, 0.0m, 1.0m);
			unit_color_array_[5] = new DecimalColor(1.0m, 0.0m, 1.0m);
			unit_color_array_[6] = new DecimalColor(1.0m, 0.0m, 0.0m);
		}

		private System.ComponentModel.IContainer components = null;

		private ColorCircleImageHolder image_holder_ = new ColorCircleImageHolder();

		private bool is_in_drag_ = false;
		/// <summary>
		/// Set during a drag so DrawCursol uses the stored pointer; each programmatic change of
		/// hue, saturation or brightness clears it.
		/// </summary>
		private bool is_cursol_draw_priority_mouse_pos_;
		private int mouse_pos_x_;
		private int mouse_pos_y_;

		private decimal Hue_;
		public decimal Hue
		{
			get
			{
				return Hue_;
			}
			set
			{
				value = Math.Min(1m, Math.Max(0m, value));

				if( value != Hue_ )
				{
					is_cursol_draw_priority_mouse_pos_ = false;

					Hue_ = value;
					MakeColor();
					Refresh();
					if (ColorChange != null)
					{
						ColorChange(this, System.EventArgs.Empty);
					}
				}
			}
		}
		private decimal Saturation_ = 1;
		public decimal Saturation
		{
			get
			{
				return Saturation_;
			}
			set
			{
				value = Math.Min(1m, Math.Max(0m, value));

				if (value != Saturation_)
				{
					is_cursol_draw_priority_mouse_pos_ = false;

					Saturation_ = value;
					MakeColor();
					Refresh();
					if (ColorChange != null)
					{
						ColorChange(this, System.EventArgs.Empty);
					}
				}
			}
		}
		/// <summary>
		/// Brightness of the painted wheel only; it raises no ColorChange and MakeColor ignores it.
		/// </summary>
		private decimal DrawingValue_ = 1;
		public decimal DrawingValue
		{
			get
			{
				return DrawingValue_;
			}
			set
			{
				value = Math.Min(1m, Math.Max(0m, value));

				if (value != DrawingValue_)
				{
					is_cursol_draw_priority_mouse_pos_ = false;

					DrawingValue_ = value;
					MakeColor();
					Refresh();
				}
			}
		}
		private DecimalColor Color_ = new DecimalColor();
		public DecimalColor Color
		{
			get
			{
				return Color_;
			}
			set
			{
				SetColor(value);
			}
		}

		public ColorCircle()
		{
			InitializeComponent();

			MakeColor();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(e.Graphics);
		}
		/// <summary>
		/// Half the shorter side minus the cursor half-size, never below 1. The default 200 by 200
		/// gives 97, and the wheel is drawn offset by cursol_radius_ so a cursor on the rim still
		/// fits.
		/// </summary>
		private int Radius()
		{
			return Math.Max(1, Math.Min(Size.Width, Size.Height) / 2 - cursol_radius_);
		}
		private void Draw(Graphics g)
		{
			DrawCircle(g);
			DrawCursol(g);
		}
		private void DrawCircle(Graphics g)
		{
			g.DrawImage(image_holder_.CircleImage(Radius(), DrawingValue_), new Point(cursol_radius_, cursol_radius_));
		}
		/// <summary>
		/// Maps hue and saturation back to pixels, negating the sine because screen y grows
		/// downward. Hue 0, saturation 1 and radius 97 put the cursor centre at (197, 100). During
		/// a drag the stored pointer is used instead when it lies within r of (r, r).
		/// </summary>
		private void DrawCursol(Graphics g)
		{
			double angle = (2.0 * Math.PI) * (double)(Hue_);
			double r = Radius();
			int x = (int)(Math.Cos(angle) * r * (double)(Saturation_) + r + cursol_radius_);
			int y = (int)(-Math.Sin(angle) * r * (double)(Saturation_) + r + cursol_radius_);
			if (is_cursol_draw_priority_mouse_pos_)
			{
				double cx = r;
				double cy = r;
				double dx = cx - mouse_pos_x_;
				double dy = cy - mouse_pos_y_;
				if (dx * dx + dy * dy <= r * r)
				{
					x = mouse_pos_x_;
					y = mouse_pos_y_;
				}
			}
			Rectangle rc = new Rectangle(new Point(x - cursol_radius_, y - cursol_radius_), new Size(cursol_radius_ * 2, cursol_radius_ * 2));
			g.FillRectangle(Brushes.White, rc);
			g.DrawRectangle(Pens.Black, rc);
		}

		/// <summary>
		/// Takes the vector from the pointer to the centre, so its atan2 angle plus π runs 0 to 2π,
		/// and subtracting the turn fraction from 1 makes hue grow counterclockwise. A pointer d
		/// pixels straight above the centre gives atan2(d, 0) = π/2, so hue is 0.25. Within 0.01
		/// pixel of the centre both stay 0, and saturation clamps to 1 past the rim.
		/// </summary>
		private void Update(int mouse_x, int mouse_y)
		{
			double h = 0;
			double s = 0;
			double r = Radius();
			double cx = r;
			double cy = r;
			double x = cx - (mouse_x - cursol_radius_);
			double y = cy - (mouse_y - cursol_radius_);
			if (Math.Abs(x) > 0.01 || Math.Abs(y) > 0.01)
			{
				h = 1.0 - (Math.Atan2(y, x) + Math.PI) / (2.0 * Math.PI);
				s = Math.Sqrt(x * x + y * y) / r;
			}
			h = Math.Min(1, Math.Max(0, h));
			s = Math.Min(1, Math.Max(0, s));
			SetHueSaturation((decimal)h, (decimal)s);
			// Set after SetHueSaturation, because that call clears it.
			is_cursol_draw_priority_mouse_pos_ = true;
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if (!is_in_drag_ && e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				is_in_drag_ = true;

				is_cursol_draw_priority_mouse_pos_ = true;
				mouse_pos_x_ = e.X;
				mouse_pos_y_ = e.Y;

				Update(e.X, e.Y);
			}
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (is_in_drag_)
			{
				is_cursol_draw_priority_mouse_pos_ = true;
				mouse_pos_x_ = e.X;
				mouse_pos_y_ = e.Y;

				Update(e.X, e.Y);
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
		private void MakeColor()
		{
			HueSaturationValue hsv = new HueSaturationValue();
			hsv.h_ = Hue;
			hsv.s_ = Saturation;
			hsv.v_ = 1;
			Color_ = MakeColor(hsv);
		}
		public class HueSaturationValue
		{
			public decimal h_ { get; set; }
			public decimal s_ { get; set; }
			public decimal v_ { get; set; }
		}
		/// <summary>
		/// Hue is wrapped into [0, 1) and split into a sector index and a fraction: h 0.25 gives
		/// 1.5, so index 1 and fraction 0.5, halfway from yellow to green, (0.5, 1, 0). Each
		/// channel is then mixed toward white as 1 + (c - 1)·s, so s 0 gives white, and scaled by
		/// v. Alpha is always 1.
		/// </summary>
		public static DecimalColor MakeColor(HueSaturationValue hsv)
		{
			decimal h = hsv.h_;
			decimal s = hsv.s_;
			decimal v = hsv.v_;
			while (h < 0.0m)
			{
				h += 1.0m;
			}
			while (h >= 1.0m)
			{
				h -= 1.0m;
			}
			int index = ((int)(h * unit_count_)) % unit_count_;
			decimal dindex = Math.Min(1.0m, Math.Max(0.0m, h * unit_count_ - (decimal)index));
			DecimalColor color0 = unit_color_array_[index];
			DecimalColor color1 = unit_color_array_[index + 1];
			DecimalColor hue_color =
				new DecimalColor(
					color0.R + (color1.R - color0.R) * dindex,
					color0.G + (color1.G - color0.G) * dindex,
					color0.B + (color1.B - color0.B) * dindex);
			return
				new DecimalColor(
					1.0m,
					(1.0m + (hue_color.R - 1.0m) * s) * v,
					(1.0m + (hue_color.G - 1.0m) * s) * v,
					(1.0m + (hue_color.B - 1.0m) * s) * v);
		}

		/// <summary>
		/// The usual RGB to HSV conversion: the largest channel's branch gives hue in 60-degree
		/// sectors offset by 0, 2 or 4, then multiplied by 1/6 and wrapped by one turn if negative.
		/// For (1, 0, 0.5): -0.5, then about -0.083, then about 0.917, with s 1 and v 1. Grey input
		/// leaves hue and saturation at 0.
		/// </summary>
		public static HueSaturationValue MakeHueSaturationValue(DecimalColor color)
		{
			HueSaturationValue hsv = new HueSaturationValue();

			decimal max = Math.Max(color.R, Math.Max(color.G, color.B));
			decimal min = Math.Min(color.R, Math.Min(color.G, color.B));
			decimal diff = max - min;

			hsv.v_ = max;
			if (diff == 0)
			{
				hsv.s_ = 0;
			}
			else
			{
				if (max != 0)
				{
					hsv.s_ = diff / max;
				}
				else
				{
					hsv.s_ = 0;
				}
				if (color.R == max)
				{
					hsv.h_ = (color.G - color.B) / diff;
				}
				else if (color.G == max)
				{
					hsv.h_ = 2 + (color.B - color.R) / diff;
				}
				else
				{
					hsv.h_ = 4 + (color.R - color.G) / diff;
				}
			}

			hsv.h_ *= 60 / 360m;
			if (hsv.h_ < 0)
			{
				++hsv.h_;
			}

			return hsv;
		}
		/// <summary>
		/// The value component is dropped; Color is rebuilt with v 1, so a dark input comes back at
		/// full brightness.
		/// </summary>
		private void SetColor(DecimalColor color)
		{
			HueSaturationValue hsv = MakeHueSaturationValue(color);
			SetHueSaturation(hsv.h_, hsv.s_);
		}
		/// <summary>
		/// The change test uses the raw arguments and clamps only afterwards; both fields are set
		/// before a single repaint and a single ColorChange.
		/// </summary>
		public void SetHueSaturation(decimal h, decimal s)
		{
			if (Saturation != s || Hue != h)
			{
				Hue_ = Math.Min(1m, Math.Max(0m, h));
				Saturation_ = Math.Min(1m, Math.Max(0m, s));
				is_cursol_draw_priority_mouse_pos_ = false;

				MakeColor();
				Refresh();
				if (ColorChange != null)
				{
					ColorChange(this, System.EventArgs.Empty);
				}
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
			this.Name = "ColorCircle";
			this.Size = new System.Drawing.Size(200, 200);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Holds one bitmap keyed by radius and brightness. Radius() is at least 1, so the empty
		/// initial entry never matches and the first call always draws. A rebuild disposes the
		/// earlier bitmap, so one returned before a size or brightness change is no longer usable.
		/// </summary>
		private class ColorCircleImageHolder
		{
			private struct ImageCache
			{
				public int Radius { get; set; }
				public decimal Brightness { get; set; }
				public System.Drawing.Bitmap Image { get; set; }
			}
			private ImageCache image_cache_ = new ImageCache();
			public System.Drawing.Bitmap CircleImage(int radius, decimal brightness)
			{
				if (image_cache_.Radius == radius && image_cache_.Brightness == brightness)
				{
					return image_cache_.Image;
				}

				Bitmap img = new Bitmap(radius * 2, radius * 2);
				using (Graphics gr = Graphics.FromImage(img))
				{
					DrawCircle(gr, radius, brightness);
				}

				if (image_cache_.Image != null)
				{
					image_cache_.Image.Dispose();
				}
				image_cache_.Radius = radius;
				image_cache_.Brightness = brightness;
				image_cache_.Image = img;
				return img;
			}
			public void DrawCircle(Graphics g, int radius, decimal brightness)
			{
				// The brush blends from a grey centre, scaled by brightness, out to the per-vertex
				// hue colors, so saturation falls toward the middle.
				using (System.Drawing.Drawing2D.PathGradientBrush path_brush = new System.Drawing.Drawing2D.PathGradientBrush(GetPositionArray(radius)))
				{
					path_brush.CenterColor =
						System.Drawing.Color.FromArgb(255, (byte)(255 * brightness), (byte)(255 * brightness), (byte)(255 * brightness));
					path_brush.CenterPoint = new Point(radius, radius);
					path_brush.SurroundColors = GetColorArray(radius, brightness);

					g.FillEllipse(path_brush, 0, 0, radius * 2, radius * 2);
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					g.DrawEllipse(Pens.Black, 0, 0, radius * 2 - 1, radius * 2 - 1);
				}
			}
			/// <summary>
			/// Vertices step through negative angles, which on a y-down screen run counterclockwise
			/// from the rightmost point, the same direction hue uses for the cursor.
			/// </summary>
			private Point[] GetPositionArray(int radius)
			{
				int vtx_cnt = VertexCount(radius);
				Point[] ret = new Point[vtx_cnt];
				double unit = (-2.0 * Math.PI) / vtx_cnt;
				for (int vtx = 0; vtx != vtx_cnt; ++vtx)
				{
					double theta = vtx * unit;
					ret[vtx] = new Point((int)(Math.Cos(theta) * radius + radius), (int)(Math.Sin(theta) * radius + radius));
				}
				return ret;
			}
			/// <summary>
			/// Each sector blends from its start color toward its end color in steps of 1/unit_vtx
			/// without reaching it, so the next sector begins where this one stops.
			/// </summary>
			private System.Drawing.Color[] GetColorArray(int radius, decimal brightness)
			{
				System.Drawing.Color[] colors = new System.Drawing.Color[VertexCount(radius)];
				int unit_vtx = UnitVertexCount(radius);
				decimal vtx_unit = 1.0m / unit_vtx;
				for (int unit_cnt = 0; unit_cnt != unit_count_; ++unit_cnt)
				{
					DecimalColor st = unit_color_array_[unit_cnt];
					DecimalColor ed = unit_color_array_[unit_cnt + 1];

					int base_vtx = unit_cnt * unit_vtx;
					for (int unit_vtx_cnt = 0; unit_vtx_cnt != unit_vtx; ++unit_vtx_cnt)
					{
						decimal lerp = unit_vtx_cnt * vtx_unit;
						colors[base_vtx + unit_vtx_cnt] =
							System.Drawing.Color.FromArgb(
								255,
								(byte)((st.R + (ed.R - st.R) * lerp) * 255 * brightness),
								(byte)((st.G + (ed.G - st.G) * lerp) * 255 * brightness),
								(byte)((st.B + (ed.B - st.B) * lerp) * 255 * brightness));
					}
				}
				return colors;
			}
			/// <summary>
			/// Each of the six sectors gets about a full circumference of vertices: radius 97 gives
			/// (int)609.47 = 609 per sector, 3654 in all.
			/// </summary>
			private int UnitVertexCount(int radius)
			{
				return (int)(radius * 2 * Math.PI);
			}
			private int VertexCount(int radius)
			{
				return unit_count_ * UnitVertexCount(radius);
			}
		}
	}
}
