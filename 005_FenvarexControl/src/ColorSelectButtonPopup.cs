/*
 * Extends the color picker with OK and Cancel buttons and reports their clicks through
 * ButtonClick, with the pressed button carried in the event arguments. When the buttons are shown,
 * SetFormState grows the control below the pickers and moves both buttons to the new bottom edge.
 */
using System;
using System.Windows.Forms;

namespace Fenvarex.Control
{
	public partial class ColorSelectButtonPopup : ColorPicker
	{
		#region IEÇ©ÇÁÇÃÉCÉxÉìÉg
		public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);
		public class ButtonClickEventArgs : EventArgs
		{
			public enum ButtonType
			{
				Ok,
				Cancel,
			}
			public ButtonType Type { get; set; }
		}
		public event ButtonClickEventHandler ButtonClick;
		#endregion

		public ColorSelectButtonPopup(bool is_visible_ok_cancel_button)
		{
			this.is_visible_ok_cancel_button_ = is_visible_ok_cancel_button;
			InitializeComponent();
		}

		/// <summary>
		/// OkÅ^CancelÉ{É^ÉìÇÃï\é¶
		/// </summary>
		private bool is_visible_ok_cancel_button_;

		#region protectedÉÅÉ\ÉbÉh
		/// <summary>
		/// ÉtÉHÅ[ÉÄÇÃÅ@bSizeÇïœçXÇ∑ÇÈ
		/// </summary>
		protected override void SetFormState()
		{
			base.SetFormState();
			if (is_visible_ok_cancel_button_)
			{
				// Adds the button height plus 8. A 254-pixel base height with 23-pixel buttons
				// gives 285, and both buttons land at y 254, leaving an 8-pixel margin below them.
				this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + OkButton.Height + 8);
				OkButton.Location = new System.Drawing.Point(OkButton.Left, this.Height - 8 - OkButton.Height);
				CancelButton.Location = new System.Drawing.Point(CancelButton.Left, this.Height - 8 - CancelButton.Height);
			}
		}
		#endregion

		#region ÉvÉâÉCÉxÅ[ÉgÉÅÉ\ÉbÉh
		private void OkButton_Click(object sender, EventArgs e)
		{
			// Nothing is raised when no handler is attached.
			if (this.ButtonClick != null)
			{
                var args = new ButtonClickEventArgs{
                    Type = ButtonClickEventArgs.ButtonType.Ok
                };

				this.ButtonClick(this, args);
			}
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			if (this.ButtonClick != null)
			{
                var args = new ButtonClickEventArgs
                {
                    Type = ButtonClickEventArgs.ButtonType.Cancel
                };

				this.ButtonClick(this, args);
			}
		}
		#endregion
	}
}
