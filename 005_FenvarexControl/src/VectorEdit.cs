/*
 * Builds a three-axis decimal input from three NumberEdit children placed side by side. Per-axis
 * properties read and write one child. The shared range, precision and step setters write all
 * three, while their getters read X only. Each child's ValueChanged and MouseUp is re-raised with
 * this control as the sender, and a mouse-up that ends a drag also raises that axis's DragEnd.
 * Hiding Z relayouts the control so that X and Y split the width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
	/// <summary>
	/// X, Y, Z の3つの NumberEdit を並べたベクトル入力コントロールです.
	/// </summary>
	[DefaultEvent("ValueXChanged")]
	public class VectorEdit : UserControl
	{
		/// <summary>
		/// The axis editors are created once and never replaced, and every per-axis property below
		/// reads or writes one of them.
		/// </summary>
		private NumberEdit x_ = new NumberEdit();
		private NumberEdit y_ = new NumberEdit();
		private NumberEdit z_ = new NumberEdit();
		/// <summary>
		/// OnLayout reads this flag to choose between two and three columns.
		/// </summary>
		private bool visible_z_ = true;

		public event EventHandler ValueXChanged;
		public event EventHandler ValueYChanged;
		public event EventHandler ValueZChanged;
		public event MouseEventHandler MouseUpX;
		public event MouseEventHandler MouseUpY;
		public event MouseEventHandler MouseUpZ;
		/// <summary>
		/// Raised on the mouse-up that ends a drag of the axis, after MouseUpX and before
		/// InDragging turns false.
		/// </summary>
		public event EventHandler<MouseEventArgs> DragEndX;
		public event EventHandler<MouseEventArgs> DragEndY;
		public event EventHandler<MouseEventArgs> DragEndZ;

		public VectorEdit()
		{
			// Re-raised with this control as the sender, so handlers see the VectorEdit rather
			// than the inner NumberEdit. The event args pass through unchanged.
			x_.ValueChanged += (s, e) => { if (ValueXChanged != null) ValueXChanged(this, e); };
			y_.ValueChanged += (s, e) => { if (ValueYChanged != null) ValueYChanged(this, e); };
			z_.ValueChanged += (s, e) => { if (ValueZChanged != null) ValueZChanged(this, e); };
			// Each axis sends its mouse-up through one helper, together with that axis's own pair
			// of events.
			x_.MouseUp += (s, e) => OnAxisMouseUp(x_, MouseUpX, DragEndX, e);
			y_.MouseUp += (s, e) => OnAxisMouseUp(y_, MouseUpY, DragEndY, e);
			z_.MouseUp += (s, e) => OnAxisMouseUp(z_, MouseUpZ, DragEndZ, e);
			Controls.Add(x_);
			Controls.Add(y_);
			Controls.Add(z_);
			Size = new Size(150, 20);
		}

		/// <summary>
		/// Checks edit.InDragging at the moment of release, so DragEnd fires only when this
		/// mouse-up ends a drag. A plain click raises only the mouse-up event.
		/// </summary>
		private void OnAxisMouseUp(NumberEdit edit, MouseEventHandler mouse_up, EventHandler<MouseEventArgs> drag_end, MouseEventArgs e)
		{
			if (mouse_up != null) mouse_up(this, e);
			if (edit.InDragging && drag_end != null) drag_end(this, e);
		}

		/// <summary>
		/// The visible axes share the width equally, side by side.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// Example: a client 150 pixels wide with Z shown gives w = 50, so X spans 0–48, Y
			// 50–98 and Z 100–148. With Z hidden, w = 75, and X and Y take 0–73 and 75–148.
			// Integer division drops any remainder, and w - 2 leaves a 2-pixel gap.
			int count = visible_z_ ? 3 : 2;
			int w = ClientSize.Width / count;
			x_.SetBounds(0, 0, w - 2, ClientSize.Height);
			y_.SetBounds(w, 0, w - 2, ClientSize.Height);
			// Z is positioned even when hidden. Its Visible flag is set right after, so these
			// bounds do not matter then.
			z_.SetBounds(2 * w, 0, w - 2, ClientSize.Height);
			z_.Visible = visible_z_;
		}

		/// <summary>
		/// Reads and writes go straight to the child NumberEdit, so any range handling is the
		/// child's.
		/// </summary>
		public decimal ValueX { get { return x_.Value; } set { x_.Value = value; } }
		public decimal ValueY { get { return y_.Value; } set { y_.Value = value; } }
		public decimal ValueZ { get { return z_.Value; } set { z_.Value = value; } }

		public decimal MinimumX { get { return x_.Minimum; } set { x_.Minimum = value; } }
		public decimal MinimumY { get { return y_.Minimum; } set { y_.Minimum = value; } }
		public decimal MinimumZ { get { return z_.Minimum; } set { z_.Minimum = value; } }
		public decimal MaximumX { get { return x_.Maximum; } set { x_.Maximum = value; } }
		public decimal MaximumY { get { return y_.Maximum; } set { y_.Maximum = value; } }
		public decimal MaximumZ { get { return z_.Maximum; } set { z_.Maximum = value; } }

		/// <summary>
		/// Sets the minimum of all three axes; reads X's.
		/// </summary>
		public decimal Minimum
		{
			get { return x_.Minimum; }
			set { x_.Minimum = value; y_.Minimum = value; z_.Minimum = value; }
		}

		/// <summary>
		/// Works like Minimum: the setter writes all three axes and the getter reports X's value. A
		/// maximum set separately through MaximumY or MaximumZ is therefore not reflected here.
		/// </summary>
		public decimal Maximum
		{
			get { return x_.Maximum; }
			set { x_.Maximum = value; y_.Maximum = value; z_.Maximum = value; }
		}

		/// <summary>
		/// A single setter keeps all axes at the same precision. Reading returns X's value.
		/// </summary>
		public int DecimalPlaces
		{
			get { return x_.DecimalPlaces; }
			set { x_.DecimalPlaces = value; y_.DecimalPlaces = value; z_.DecimalPlaces = value; }
		}

		public decimal Increment
		{
			get { return x_.Increment; }
			set { x_.Increment = value; y_.Increment = value; z_.Increment = value; }
		}

		/// <summary>
		/// Per-axis pass-throughs to the children's DifferentValue settings. How these are drawn is
		/// up to NumberEdit.
		/// </summary>
		public decimal DifferentValueX { get { return x_.DifferentValue; } set { x_.DifferentValue = value; } }
		public decimal DifferentValueY { get { return y_.DifferentValue; } set { y_.DifferentValue = value; } }
		public decimal DifferentValueZ { get { return z_.DifferentValue; } set { z_.DifferentValue = value; } }
		public bool DifferentValueDrawX { get { return x_.DifferentValueDraw; } set { x_.DifferentValueDraw = value; } }
		public bool DifferentValueDrawY { get { return y_.DifferentValueDraw; } set { y_.DifferentValueDraw = value; } }
		public bool DifferentValueDrawZ { get { return z_.DifferentValueDraw; } set { z_.DifferentValueDraw = value; } }

		public bool EnabledX { get { return x_.Enabled; } set { x_.Enabled = value; } }
		public bool EnabledY { get { return y_.Enabled; } set { y_.Enabled = value; } }
		public bool EnabledZ { get { return z_.Enabled; } set { z_.Enabled = value; } }

		[DefaultValue(true)]
		public bool VisibleZ
		{
			get { return visible_z_; }
			// PerformLayout runs OnLayout immediately, so the width is re-split and Z is hidden or
			// shown as soon as this is set.
			set { visible_z_ = value; PerformLayout(); }
		}

		public string TextX { get { return x_.Text; } set { x_.Text = value; } }
		public string TextY { get { return y_.Text; } set { y_.Text = value; } }
		public string TextZ { get { return z_.Text; } set { z_.Text = value; } }

		public ValueValidateType ValueValidateX { get { return x_.ValueValidate; } set { x_.ValueValidate = value; } }
		public ValueValidateType ValueValidateY { get { return y_.ValueValidate; } set { y_.ValueValidate = value; } }
		public ValueValidateType ValueValidateZ { get { return z_.ValueValidate; } set { z_.ValueValidate = value; } }

		/// <summary>
		/// True while any axis is being dragged.
		/// </summary>
		public bool InDragging
		{
			get { return x_.InDragging || y_.InDragging || z_.InDragging; }
		}

		/// <summary>
		/// The value each axis held when its drag began, as kept by its NumberEdit. It can be read
		/// from a DragEnd handler to compare with the final value.
		/// </summary>
		public decimal DragBeginValueX { get { return x_.DragBeginValue; } }
		public decimal DragBeginValueY { get { return y_.DragBeginValue; } }
		public decimal DragBeginValueZ { get { return z_.DragBeginValue; } }
	}
}
