/*
 * Keeps one DecimalColor in sync between a bar picker and a circle picker and reports changes
 * through ColorChange. A change in either child runs its handler, which sets Color; the setter
 * copies the value to the other child while both child handlers are detached, then raises
 * ColorChange. The is_set flags stop the value from being written back into the child that
 * produced it. SetFormState stacks the visible children vertically and resizes the control to fit
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
	[ToolboxBitmap("res\\ColorPicker.bmp")]
	[DefaultEvent("ColorChange")]
	public partial class ColorPicker : UserControl
	{
		private DecimalColor Color_ = new DecimalColor(1, 1, 1);

		public ColorPicker()
		{
			this.InitializeComponent();

            // This equals the initial field value, so the setter returns early and raises nothing;
            // the children get the color directly on the next lines.
            this.Color = new DecimalColor(1, 1, 1);
			BarPicker.Color = Color_;
			CirclePicker.Color = Color_;
			this.VisibleAlpha_ = true;
		}
		#region IEÇ©ÇÁÇÃÉCÉxÉìÉg

		public event EventHandler ColorChange;
		#endregion

		#region ÉvÉçÉpÉeÉB
		public DecimalColor Color
		{
			get
			{
				return Color_;
			}
			set
			{
				// Equal values stop here, which ends any round trip between the children and this
				// control and avoids raising ColorChange when nothing changed.
				if (!this.Color_.Equals(value))
				{
					Color_ = value;
					// The handlers are removed while the children are updated so that their own
					// ColorChange events cannot reenter this setter; EnableEvent adds them back
					// afterwards.
					this.DisableEvent();
					if (this.is_set_bar_)
					{
						BarPicker.Color = Color_;
					}
					if (this.is_set_circle_)
					{
						CirclePicker.Color = Color_;
					}
					this.EnableEvent();

					if (ColorChange != null)
					{
						ColorChange(this, EventArgs.Empty);
					}
				}
			}
		}

		public bool ViewCirclePicker
		{
			get
			{
				return CirclePicker.Visible;
			}
			set
			{
				CirclePicker.Visible = value;
				this.SetFormState();
			}
		}

		public bool ViewBarPicker
		{
			get
			{
				return BarPicker.Visible;
			}
			set
			{
				BarPicker.Visible = value;
				this.SetFormState();
			}
		}

		public decimal MaximumR
		{
			get
			{
				return CirclePicker.MaximumR;
			}
			set
			{
				CirclePicker.MaximumR = value;
				BarPicker.MaximumR = value;
			}
		}

		public decimal MaximumG
		{
			get
			{
				return CirclePicker.MaximumG;
			}
			set
			{
				CirclePicker.MaximumG = value;
				BarPicker.MaximumG = value;
			}
		}

		public decimal MaximumB
		{
			get
			{
				return CirclePicker.MaximumB;
			}
			set
			{
				CirclePicker.MaximumB = value;
				BarPicker.MaximumB = value;
			}
		}

		public decimal MaximumA
		{
			get
			{
				return CirclePicker.MaximumA;
			}
			set
			{
				CirclePicker.MaximumA = value;
				BarPicker.MaximumA = value;
			}
		}

		private bool VisibleAlpha_;

		public bool VisibleAlpha
		{
			get
			{
				return VisibleAlpha_;
			}
			set
			{
				VisibleAlpha_ = value;
				BarPicker.VisibleAlpha = VisibleAlpha_;
				CirclePicker.VisibleAlpha = VisibleAlpha_;
			}
		}
		#endregion

		#region protectedÉÅÉ\ÉbÉh
		/// <summary>
		/// ÉtÉHÅ[ÉÄÇÃÅ@bSizeÇïœçXÇ∑ÇÈ
		/// </summary>
		protected virtual void SetFormState()
		{
			int w = 0;
			// Layout starts 2 pixels down. For example, a 73-pixel bar and a 176-pixel circle put
			// the circle at y 75 and give a total height of 253.
			int height = 2;
			if (this.ViewBarPicker)
			{
				w = System.Math.Max(this.Size.Width, BarPicker.Size.Width);
				BarPicker.Location = new Point(BarPicker.Location.X,height);
				height += BarPicker.Size.Height;
			}
			
			if (this.ViewCirclePicker)
			{
				w = System.Math.Max( this.Size.Width, CirclePicker.Size.Width);
				CirclePicker.Location = new Point(CirclePicker.Location.X,height);
				height += CirclePicker.Size.Height;
			}
			this.Size = new Size(w, height + 2);
		}
		#endregion

		#region ÉvÉâÉCÉxÅ[ÉgÉÅÉ\ÉbÉh
		bool is_set_bar_ = true;

		private void Bar_ColorChange(object sender, EventArgs e)
		{
			// Cleared while Color is assigned so the setter skips writing the bar's own value back
			// into it, then restored for later changes.
			this.is_set_bar_ = false;
			this.Color = BarPicker.Color;
			this.is_set_bar_ = true;
		}

		bool is_set_circle_ = true;
		private void Circle_ColorChange(object sender, EventArgs e)
		{
			this.is_set_circle_ =false;
			this.Color = CirclePicker.Color;
			this.is_set_circle_ =true;
		}
		#endregion

		#region ÉCÉxÉìÉgä÷òAÉÅÉ\ÉbÉh

		private void EnableEvent()
		{
			BarPicker.ColorChange += new EventHandler(Bar_ColorChange);
			CirclePicker.ColorChange += new EventHandler(Circle_ColorChange);
		}

		private void DisableEvent()
		{
			BarPicker.ColorChange -= new EventHandler(Bar_ColorChange);
			CirclePicker.ColorChange -= new EventHandler(Circle_ColorChange);
		}
		#endregion

	}
}
