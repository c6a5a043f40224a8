/*
 * A borderless popup form for stepping an integer decimal-places value between a minimum and a
 * maximum with minus and plus buttons. SetDigitParameter sets the limits, clamps the starting
 * value and attaches the caller's close handler. The form closes itself as soon as it loses
 * activation, so a FormClosed handler is where the chosen DecimalPlaces can be read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Fenvarex.Control
{
	/// <summary>
	/// ês“`ìäÇçsÇ§äÓè¬ÇÃÉtÉHÅ[ÉÄ
	/// </summary>
    public partial class SettingDigitForm : Form
    {
		/// <summary>
		/// çÇÇøÇÃç≈ëÂílÇÉfÉtÉHÉãÉgÇ≈é¿ëïÇµÇΩíËêî
		/// çÇÇøÇÃç≈ëÂílÇïœçXÇµÇﬂÇ∆Ç´ÇÕÇ±ÇÃílÇïœçXÇµÇƒÇ≠ÇæÇ≥Ç¢
		/// </summary>
		public const int DEF_MAX_DIGITCOUNT = 10;
		/// <summary>
		/// çÇÇøÇÃç≈è¨ílÇÉfÉtÉHÉãÉgÇ≈é¿ëïÇµÇΩíËêî
		/// </summary>
		public const int DEF_MIN_DIGITCOUNT = 0;

		#region ÉvÉçÉpÉeÉB

		/// <summary>
		/// ç≈ëÂè¨êîì_à íl
		/// </summary>
		[DefaultValue(DEF_MAX_DIGITCOUNT)]
		public int MaxDigitCount { get; set; }	//! ç≈ëÂè¨êîì_à íl

		/// <summary>
		/// ç≈è¨è¨êîì_à íl
		/// </summary>
		[DefaultValue(DEF_MIN_DIGITCOUNT)]
		public int MinDigitCount { get; set; }	//! ç≈è¨è¨êîì_à íl

		/// <summary>
		/// è¨êîì_à íl
		/// </summary>
		public int DecimalPlaces { get; set; }

		#endregion

		public SettingDigitForm()
			:base()
		{
			this.MaxDigitCount = DEF_MAX_DIGITCOUNT;

			this.InitializeComponent();
		}

		public void SetDigitParameter(int digit, int min, int max, FormClosedEventHandler OnClose)
		{
			this.MinDigitCount = min;
			this.MaxDigitCount = max;
			// Clamps the starting value into the limits: digit 12 with limits 0 and 10 gives 10,
			// and digit -3 gives 0.
			this.DecimalPlaces = digit < min ? min : digit > max ? max : digit;
			// Each call adds another handler, so calling this twice on one form runs both handlers
			// on close.
			this.FormClosed +=OnClose;
			this.Refresh();
		}

        #region ÉIÅ[ÉoÅ[ÉâÉCÉh
		/// <summary>
		/// Ç±ÇÃÉRÉìÉgÉçÅ[ÉãÇÃéOå≥ï`âÊÇçsÇ§ÅB
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Subtracting 1 from the width and height keeps the one-pixel border inside the client
			// area.
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
		}
		#endregion

		#region publicÉÅÉ\ÉbÉh
		/// <summary>
		/// ÉÅÉìÉoï\é¶èÓïÒÇç∑èÄìIÇ…ë„è´Ç∑ÇÈ
		/// </summary>
		public void Refresh()
		{
			labelDigit.Text = this.DecimalPlaces.ToString();
		}
		#endregion

		#region ÉCÉxÉìÉgÉnÉìÉhÉâ
		/// <summary>
		/// ÉEÉBÉìÉhÉEÇ™î Õﬂ∏¬≤ï€î∫∂ÌƒÇ…Ç»Ç¡ÇΩÇ∆Ç´ÇÕÅAÇ±ÇÃÉtÉHÅ[ÉÄÇï¬Ç∂ÇÈ
		/// </summary>
		private void SettingDigitForm_Deactivate(object sender, EventArgs e)
		{
			this.Close();
		}

		private void buttonMinus_Click(object sender, EventArgs e)
		{
			// Stepping stops at the limits, and the label is refreshed either way.
			if (this.DecimalPlaces > this.MinDigitCount)
			{
				this.DecimalPlaces--;
			}
			this.Refresh();
		}

		private void buttonPlus_Click(object sender, EventArgs e)
		{
			if (this.DecimalPlaces < this.MaxDigitCount)
			{
				this.DecimalPlaces++;
			}
			this.Refresh();
		}
		#endregion
	
    }
}
