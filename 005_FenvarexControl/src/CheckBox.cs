/*
 * Extends the WinForms check box with a string value for the rollup element interface and a
 * reference value, DifferentValue, that the current state is compared against. Each change to the
 * state, to the validity or to the reference settings ends in UpdateBackColor, which keeps the
 * tint in step. A right-click menu can put the reference value back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
	[ToolboxBitmap(typeof(CheckBox))]
	public class CheckBox : System.Windows.Forms.CheckBox, IRollupElement
	{
		public string ResName { get; set; }
		public virtual string ResValue
		{
			get
			{
				return Checked.ToString();
			}
			// Text that bool.Parse rejects, null included, is caught and the current state is
			// kept, so "True" or "false" switch the box but "yes" leaves it as it was.
			set
			{
				bool val = Checked;
				try
				{
					val = bool.Parse(value);
				}
				catch {}

				Checked = val;
			}
		}
		/// <summary>
		/// DifferentValue doubles as the default: SetDefault copies it into Checked, after which
		/// this reads true.
		/// </summary>
		public virtual bool IsDefaultValue { get { return Checked == DifferentValue; } }
		public virtual void SetDefault()
		{
			Checked = DifferentValue;
		}
		public virtual bool IsIgnoreAtSerialize { get; set; }

		private bool suspendUpdate;
		/// <summary>
		/// The back color is refreshed even when the base event is held back.
		/// </summary>
		protected override void OnCheckedChanged(EventArgs e)
		{
			if (!suspendUpdate)
			{
				base.OnCheckedChanged(e);
			}
			UpdateBackColor();
		}
		private bool ThreeStateOnClickTwoState_;
		public bool ThreeStateOnClickTwoState
		{
			get
			{
				return ThreeStateOnClickTwoState_;
			}
			// Turning this on forces ThreeState and switches AutoCheck off, so only OnClick flips
			// Checked between true and false; turning it off restores neither setting.
			set
			{
				ThreeStateOnClickTwoState_ = value;

				if (ThreeStateOnClickTwoState_)
				{
					ThreeState = true;
					AutoCheck = false;
				}
			}
		}
		public CheckBox()
		{
			UpdateBackColor();
			UseDifferentValueReset=true;
		}
		private ValueValidateType ValueValidate_;
		/** 値が妥当かどうか */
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
			}
		}
		protected override void OnClick(EventArgs e)
		{
			if (ThreeStateOnClickTwoState)
			{
				Checked = !Checked;
			}
			base.OnClick(e);
			UpdateBackColor();
		}

		private bool DifferentValue_;
		/** 値がDifferentValue と DifferentValueDraw が true のときに違う値が入っていることを示す */
		public bool DifferentValue
		{
			get
			{
				return DifferentValue_;
			}
			set
			{
				DifferentValue_ = value;
				UpdateBackColor();
			}
		}

		private bool DifferentValueDraw_;
		/** 値がDifferentValue と DifferentValueDraw が true のときに違う値が入っていることを示す */
		public bool DifferentValueDraw
		{
			get
			{
				return DifferentValueDraw_;
			}
			set
			{
				DifferentValueDraw_ = value;
				UpdateBackColor();
			}
		}
		/** 右クリックで DifferentValue を戻す処理を使うかどうか */
		public bool UseDifferentValueReset { get; set; }
		/// <summary>
		/// Under Validate the control color shows unless DifferentValueDraw is set and Checked
		/// differs from DifferentValue. Invalidate always shows the invalid color, and any other
		/// value leaves BackColor unchanged.
		/// </summary>
		private void UpdateBackColor()
		{
			switch (ValueValidate_)
			{
				case ValueValidateType.Validate:
					if (DifferentValueDraw)
					{
						BackColor = DifferentValue == Checked ? SystemColors.Control : PresetColor.Different;
					}
					else
					{
						BackColor = SystemColors.Control;
					}
					break;
				case ValueValidateType.Invalidate:
					BackColor = PresetColor.Invalidate;
					break;
			}
		}
		/// <summary>
		/// A new one-item menu is built on each right-button release. The item is enabled only when
		/// the difference is drawn, reset is allowed and the state really differs; clicking it
		/// copies DifferentValue into Checked.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ContextMenuStrip menu = new ContextMenuStrip();

				ToolStripMenuItem InitialValueMenuItem = new ToolStripMenuItem(Resources.NumberEdit.ReturnInitialValue);
				InitialValueMenuItem.Enabled = DifferentValueDraw && UseDifferentValueReset && DifferentValue != Checked;
				InitialValueMenuItem.Click += (param0, param1) => { Checked = DifferentValue; };

				menu.Items.Add(InitialValueMenuItem);
				menu.Show(System.Windows.Forms.Cursor.Position);
			};

			base.OnMouseUp(e);
		}
	}
}
