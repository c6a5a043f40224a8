/*
 * Extends the standard text box with a reference text, DifferentValue, that drives the background
 * color: PresetColor.Different when the text departs from it and DifferentValueDraw is on, and
 * PresetColor.Invalidate when ValueValidate is Invalidate. Text changes and the color-related
 * setters all lead to UpdateBackColor, and each text change also sets the tooltip to the full
 * text. Gaining focus or pressing Enter selects everything, Ctrl+Z can be swallowed, and a
 * right-button release shows a menu built afresh that can restore the reference text.
 */
namespace Fenvarex.Control
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	[ToolboxBitmap(typeof(TextBox))]
	public class TextBox : System.Windows.Forms.TextBox, IRollupElement
	{
		///
		/// リソース名称
		/// 
		public string ResName { get; set; }

		///
		/// リソース値
		/// 
		public string ResValue
		{
			get { return Text; }
			set { Text = value; }
		}

		///
		/// 既定値かどうか
		/// 
		public bool IsDefaultValue
		{
			get { return this.Text == this.DifferentValue; }
		}

		/// 
		/// デフォルト値にする
		/// 
		public void SetDefault()
		{
			// Assigns only when the text differs, so no text-change handling runs for an equal
			// value.
			if (this.Text != this.DifferentValue)
			{
				this.Text = this.DifferentValue;
			}
		}

		/// 
		/// 設定せず、読み飛ばすかどうか
		/// 
		public bool IsIgnoreAtSerialize { get; set; }

		///
		/// アンドゥ動作を無視する（VS標準コントロールのような動作になる）
		/// 
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		public bool IgnoreUndo
		{
			get { return IgnoreUndo_; }
			set { IgnoreUndo_ = value; }
		}

		public TextBox()
		{
			// The empty ContextMenu assigned below replaces the native edit menu, leaving the
			// strip built in OnMouseUp as the right-click menu.
			UpdateBackColor();
			// Permits the restore item in the right-click menu, which still also needs
			// DifferentValueDraw and a differing text.
			UseDifferentValueReset = true;

			// コンテキストメニュー生成
			this.ContextMenu = new ContextMenu();

			// ToolTip生成
			toolTip = new ToolTip();
			// The tooltip appears 50 ms after hovering and stays for 10 seconds.
			toolTip.AutoPopDelay = 10000;
			toolTip.InitialDelay = 50;
			toolTip.ReshowDelay = 10;
		}

		[System.ComponentModel.DefaultValue(typeof(ValueValidateType), "ValueValidateType.Validate")]
		public ValueValidateType ValueValidate
		{
			get { return ValueValidate_; }
			set { ValueValidate_ = value; UpdateBackColor(); }
		}

		[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
		static extern void ReleaseCapture();

		// マウスメッセージ系
		const int WM_MOUSEMOVE = 0x0200;
		const int MK_RBUTTON = 0x0002;


		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// アンドゥ動作を無視
			if (IgnoreUndo && msg.Msg == 0x100 && keyData == (Keys.Z | Keys.Control))
			{
				// 0x100 is WM_KEYDOWN; returning true marks Ctrl+Z as handled, so the native undo
				// does not run.
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// Selecting all on entry lets typing replace the whole text.
			Select(0, this.Text.Length);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if (e.KeyCode == Keys.Return)
			{
				Select(0, this.Text.Length);
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);

			// ToolTip表示
			toolTip.SetToolTip(this, Text);

			// 背景色更新
			UpdateBackColor();
		}

		///
		/// 初期値とみなす値の文字列
		/// 
		public string DifferentValue
		{
			get { return this.DifferentValue_; }
			set { this.DifferentValue_ = value; UpdateBackColor(); }
		}

		/// 
		/// 初期値とみなす値の色を表示するか
		/// 
		public bool DifferentValueDraw
		{
			get { return DifferentValueDraw_; }
			set { DifferentValueDraw_ = value; UpdateBackColor(); }
		}

		public bool UseDifferentValueReset { get; set; }

		#region Private methods

		/// <summary>
		/// Only Validate and Invalidate set a color; any other ValueValidateType returns early and
		/// keeps the current BackColor. With DifferentValueDraw off, a valid box stays at the
		/// window color even when its text differs.
		/// </summary>
		void UpdateBackColor()
		{
			switch (ValueValidate_)
			{
				default:
					return;
				case ValueValidateType.Validate:
					if (this.DifferentValueDraw)
					{
						this.BackColor = (this.DifferentValue == this.Text) ? SystemColors.Window : PresetColor.Different;
					}
					else
					{
						this.BackColor = SystemColors.Window;
					}
					return;
				case ValueValidateType.Invalidate:
					this.BackColor = PresetColor.Invalidate;
					return;
			}
		}

		///
		/// ウィンドウのメッセージ受信処理
		/// 
		protected override void WndProc(ref Message m)
		{
			// マウスが移動したときの処理
			if (m.Msg == WM_MOUSEMOVE)
			{
				// 画面の領域外に持っていったらボタンのクリックを切る
				var p = m.WParam;

				// マウス右クリック中なら
				if ((p.ToInt32() & MK_RBUTTON) != 0)
				{
					// The low and high words of lParam hold signed client coordinates; casting
					// each 16 bits to Int16 turns e.g. 0xFFFB into -5, so points left of or above
					// the box come out negative.
					var lp = (IntPtr)m.LParam;
					// ↓がとても汚いように見えるけど、なんか上位ビットがゴミなので対応
					Int16 x = (Int16)(((long)lp & 0xffff));
					Int16 y = (Int16)(m.LParam.ToInt64() >> 16 & 0xffff);

					// 外に出ていたらマウスキャプチャを解放
					if (x < 0 || y < 0 || this.ClientSize.Width <= x || this.ClientSize.Height <= y)
					{
						// Once capture is released, later mouse messages go to the window under
						// the pointer, so a right release outside the box does not reach OnMouseUp
						// here.
						ReleaseCapture();
					}
				}
			}

			base.WndProc(ref m);
		}

		///
		/// マウスボタンが離されたときの処理
		/// 
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// マウスの右クリックだったら
			if (e.Button == MouseButtons.Right)
			{
				// 新しいコンテキストメニュー生成
				ContextMenuStrip menu = new ContextMenuStrip();

				{
					var item = new ToolStripMenuItem(Fenvarex.Control.Resources.NumberEdit.ReturnInitialValue);
					// The restore item is enabled only when the color cue is on, resetting is
					// allowed and the text differs from DifferentValue.
					item.Enabled = DifferentValueDraw && UseDifferentValueReset && this.DifferentValue != this.Text;
					item.Click += (sender, _e) => this.Text = DifferentValue;
					menu.Items.Add(item);

					menu.Items.Add(new ToolStripSeparator());
				}
				{
					var item = new ToolStripMenuItem(Fenvarex.Control.Resources.NumberEdit.Cut);
					// Cut and Copy need a selection, while Paste and select-all are always
					// enabled.
					item.Enabled = this.SelectionLength > 0;
					item.Click += (sender, _e) => this.Cut();
					menu.Items.Add(item);
				}
				{
					var item = new ToolStripMenuItem(Fenvarex.Control.Resources.NumberEdit.Copy);
					item.Enabled = this.SelectionLength > 0;
					item.Click += (sender, _e) => this.Copy();
					menu.Items.Add(item);
				}
				{
					var item = new ToolStripMenuItem(Fenvarex.Control.Resources.NumberEdit.Paste);
					item.Click += (sender, _e) => this.Paste();
					menu.Items.Add(item);
				}
				menu.Items.Add(new ToolStripSeparator());
				{
					var item = new ToolStripMenuItem(Fenvarex.Control.Resources.NumberEdit.AllSelect);
					item.Click += (sender, _e) => this.SelectAll();
					menu.Items.Add(item);
				}

				// A new strip is built on every right release and shown at the screen cursor
				// position.
				menu.Show(Cursor.Position);
			}

			base.OnMouseUp(e);
		}

		#endregion

		#region メンバ変数

		///
		/// アンドゥ動作を無視するか
		/// 
		bool IgnoreUndo_ = false;

		///
		/// ツールチップ
		/// 
		ToolTip toolTip;

		ValueValidateType ValueValidate_;

		///
		/// 初期値とみなす値の文字列
		/// 
		string DifferentValue_;

		///
		/// 初期値とみなす値の色を表示するかどうか
		/// 
		bool DifferentValueDraw_;

		#endregion
	}
}
