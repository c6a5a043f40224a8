/*
 * Holds a color as decimal alpha, red, green and blue channels, where 1 means full intensity, and
 * converts to and from System.Drawing.Color on a 0 to 255 scale. Channel values are not limited to
 * 0 through 1; only Color and the Clamp methods force results into the byte range. Equality
 * compares all four channels exactly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
	public struct DecimalColor
	{
		#region ÉvÉçÉpÉeÉB
		private decimal a_;
		public decimal A
		{
			get
			{
				return a_;
			}
			set
			{
				this.a_ = value;
			}
		}

		private decimal r_;
		public decimal R
		{
			get
			{
				return r_;
			}
			set
			{
				this.r_ = value;
			}
		}

		private decimal g_;
		public decimal G
		{
			get
			{
				return g_;
			}
			set
			{
				this.g_ = value;
			}
		}

		private decimal b_;
		public decimal B
		{
			get
			{
				return b_;
			}
			set
			{
				this.b_ = value;
			}
		}
		#endregion

		#region ÉRÉìÉXÉgÉâÉNÉ^
		public DecimalColor(decimal r, decimal g, decimal b)
		{
			// Alpha defaults to fully opaque when only the RGB channels are given.
			this.a_ = 1.0m;
			this.r_ = r;
			this.g_ = g;
			this.b_ = b;
		}

		public DecimalColor(decimal a, decimal r, decimal g, decimal b)
		{
			this.a_ = a;
			this.r_ = r;
			this.g_ = g;
			this.b_ = b;
		}

		public DecimalColor(Color color)
		{
			// Maps each byte onto 0 through 1, so 255 becomes 1 and 0 becomes 0.
			this.a_ = (decimal)color.A / 255.0m;
			this.r_ = (decimal)color.R / 255.0m;
			this.g_ = (decimal)color.G / 255.0m;
			this.b_ = (decimal)color.B / 255.0m;
		}
		#endregion

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			DecimalColor d_color = (DecimalColor)obj;
			if ((object)d_color == null)
				return false;

			return (A == d_color.A) && (R == d_color.R) && (G == d_color.G) && (B == d_color.B);
		}

		public override int GetHashCode()
		{
			return
				this.a_.GetHashCode() ^
				this.r_.GetHashCode() ^
				this.g_.GetHashCode() ^
				this.b_.GetHashCode();
		}

		public Color Color
		{
			get
			{
				// Scales each channel by 255, truncates toward zero, then clamps. For example, R
				// 0.5 gives 127, and R 1.2 gives 306, which is clamped to 255.
				return Color.FromArgb(
                    Math.Min(Math.Max(this.IA(), 0), 255),
                    Math.Min(Math.Max(this.IR(), 0), 255),
                    Math.Min(Math.Max(this.IG(), 0), 255),
                    Math.Min(Math.Max(this.IB(), 0), 255));
			}
		}

		/// <summary>
		/// Scales by the given factor and truncates toward zero without clamping, so results can
		/// fall outside any range.
		/// </summary>
		public int IA(int scale)
		{
			return (int)(this.A * scale);
		}

		public int IR(int scale)
		{
			return (int)(this.R * scale);
		}
		public int IG(int scale)
		{
			return (int)(this.G * scale);
		}
		public int IB(int scale)
		{
			return (int)(this.B * scale);
		}

		public int IA()
		{
			return (int)(this.A * 255);
		}

		public int IR()
		{
			return (int)(this.R * 255);
		}
		public int IG()
		{
			return (int)(this.G * 255);
		}
		public int IB()
		{
			return (int)(this.B * 255);
		}

		public int ClampIA()
		{
			return Math.Min(Math.Max(this.IA(), 0), 255);
		}

		public int ClampIR()
		{
			return Math.Min(Math.Max(this.IR(), 0), 255);
		}
		public int ClampIG()
		{
			return Math.Min(Math.Max(this.IG(), 0), 255);
		}
		public int ClampIB()
		{
			return Math.Min(Math.Max(this.IB(), 0), 255);
		}
		#region o[^L[h 
		public static bool operator ==(DecimalColor lhs, DecimalColor rhs)
		{
			return lhs.Equals(rhs);
		}

		public static bool operator !=(DecimalColor lhs, DecimalColor rhs)
		{
			return !lhs.Equals(rhs);
		}
		#endregion

		/// <summary>
		/// Copies every channel into this value; because the struct is a value type, calling this
		/// on a copy leaves the original unchanged.
		/// </summary>
		public void Copy(DecimalColor src)
		{
			this.a_ = src.a_;
			this.r_ = src.r_;
			this.g_ = src.g_;
			this.b_ = src.b_;
		}
	}
}
