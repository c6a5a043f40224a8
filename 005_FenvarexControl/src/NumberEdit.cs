/*
 * A numeric entry control built on UpDownBase that keeps a decimal value within Minimum..Maximum
 * and shows it with DecimalPlaces digits. Every change goes through the Value setter. It clamps
 * the value, may widen DecimalPlaces, raises ValueChanged only when the stored value moves, and
 * then refreshes the text, the background colour and the multi-select peers. Typed text is checked
 * as arithmetic and evaluated through a script engine when Enter is pressed or focus leaves.
 * UpButton and DownButton set the drag flag that the mouse-down, move and up handlers then use to
 * change the value by vertical mouse movement. A right-click builds a fresh context menu each
 * time, including a dialog for choosing the number of decimal digits.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IO = System.IO;

namespace Fenvarex.Control
{
	/// <summary>
	/// 数値入力コントロールです.
	/// </summary>
	[DefaultEvent("ValueChanged")]
	[ToolboxBitmap(typeof(NumericUpDown))]
	public class NumberEdit : UpDownBase, ISupportInitialize, IMultiSelect , IRollupElement
	{
		/// <summary>
		/// 上下ボタンを押した方向を表す.
		/// </summary>
		public enum Dir
		{
			Up,
			Down,
			/// <summary>
			/// No means the last mouse press did not come through a button, so DragBeginValue
			/// applies no correction.
			/// </summary>
			No
		}

		/// <summary>
		/// WndProc calls this to drop mouse capture when a right-button drag leaves the client
		/// area.
		/// </summary>
		[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true)]
		static extern void ReleaseCapture();

		private const int WM_MOUSEMOVE = 0x0200;
		private const int MK_RBUTTON = 0x0002;		// 右ボタンが押されているかどうか

		/// <summary>
		/// Set by UpButton and DownButton when the step did not come from the keyboard, and cleared
		/// in OnMouseUp.
		/// </summary>
		private bool in_dragging_ = false;		// ドラッグ中かどうか.
		/// <summary>
		/// True only while the base text-box key handler runs, so arrow-key steps made inside it do
		/// not start a drag.
		/// </summary>
		private bool in_keydown_ = false;		// キー押下中か.
		/// <summary>
		/// The Y anchor for drag deltas, moved to the pointer whenever dragging hits a limit.
		/// </summary>
		private int drag_y_ = 0;				// 現在のドラッグ位置.
		/// <summary>
		/// "0." followed by one zero per decimal place, for example "0.00" for two places; MakeText
		/// ignores it when places are zero.
		/// </summary>
		private string format_ = "0.";			// 表示書式.
		private decimal drag_value_ = 0;		// ドラッグ中の値.
		private decimal drag_begin_value_ = 0;	// ドラッグ開始位置の値
		/// <summary>
		/// Together with button_prev_value_, this lets DragBeginValue undo the step made by the
		/// button press.
		/// </summary>
		private Dir old_button_dir_ = Dir.No;	// 最後にクリックしたボタン.
		private decimal button_prev_value_ = 0;	// ボタンを押す前の値.
		private Cursor drag_cursor_ = null;		// ドラッグ前のカーソル.
		private decimal Minimum_ = 0;			// 最小値.
		private decimal Maximum_ = 100;			// 最大値.
		private int DecimalPlaces_ = 0;			// 小数点以下の浮動小数第.
		private decimal Increment_ = 1;			// 増加量.
		private decimal Value_ = 0;				// 現在の値.

		/// <summary>
		/// Read by ProcessCmdKey to swallow Ctrl+Z.
		/// </summary>
		private bool IgnoreUndo_ = false;

		/// <summary>
		/// The baseline value used for the colour, IsDefaultValue, SetDefault and the reset menu
		/// item.
		/// </summary>
		private decimal DifferentValue_ = 0;	//異なる値.
		private ValueValidateType ValueValidate_ = ValueValidateType.Validate;	//値精査.
		private bool DifferentValueDraw_ = false;	// 初期値との違いの色変更描画.
		private EventHandler value_changed_;
		private EventHandler up_button_click_;
		private EventHandler down_button_click_;
		/// <summary>
		/// The fallback for an invalid expression, refreshed on focus entry and on Enter.
		/// </summary>
		private decimal on_enter_value_ = 0;	// フォーカスが入ったときの値.
		/// <summary>
		/// The script control type and instance are static, so every NumberEdit shares one engine,
		/// created on the first evaluation.
		/// </summary>
		private static Type s_expression_type = null;
		private static object s_inst_expression = null;
		private SettingDigitForm settingDigitForm;

		/// <summary>
		/// ドラッグ中なのかを取得します.
		/// </summary>
		public bool InDragging
		{
			get { return in_dragging_; }
		}

		/// <summary>
		/// ドラッグ開始時の値を取得します.
		/// </summary>
		public decimal DragBeginValue
		{
			get
			{
				// When the last press was a button, one Increment is taken back against its
				// direction, unless the value before the press was already at that limit. For
				// example, with Maximum 100 and Increment 1, pressing Up at 50 gives 51 and this
				// returns 50; pressing Up at 100 leaves 100.
				decimal result = drag_begin_value_;
				switch (old_button_dir_)
				{
					case Dir.Up:
						if (button_prev_value_ != Maximum)
						{
							result -= Increment;
						}
						break;

					case Dir.Down:
						if (button_prev_value_ != Minimum)
						{
							result += Increment;
						}
						break;
				}
				return Clamp(result);
			}
		}

		/// <summary>
		/// リソース名を設定・取得するプロパティです.
		/// </summary>
		public string ResName
		{
			get;
			set;
		}

		/// <summary>
		/// リソース値を設定・取得するプロパティです. インスペクタ表示用
		/// </summary>
		public string ResValue
		{
			get { return Value.ToString(); }
			set
			{
				// Starting from the current Value means unparsable text keeps the value, but the
				// setter still runs and refreshes the display.
				decimal temp = Value;
				try
				{
					temp = decimal.Parse(value);
				}
				catch
				{
				}

				Value = temp;
			}
		}

		/// <summary>
		/// 値が初期値になってるかどうか.
		/// </summary>
		public bool IsDefaultValue
		{
			get { return Value == DifferentValue; }
		}

		/// <summary>
		/// 設定値を初期値にする.
		/// </summary>
		public void SetDefault()
		{
			// The check skips the refresh and multi-select push that every Value assignment
			// otherwise performs.
			if (Value != DifferentValue)
			{
				Value = DifferentValue;
			}
		}

		/// <summary>
		/// IOCのシリアライズ時に無視するかどうか
		/// </summary>
		public bool IsIgnoreAtSerialize
		{
			get;
			set;
		}
		
		/// <summary>
		/// マルチ選択機能が有効かどうか.
		/// </summary>
		public bool EnableMultiSelect
		{
			get;
			set;
		}

		/// <summary>
		/// 自身をマルチ選択の対象とする.
		/// </summary>
		public void AddMeToMultiSelect()
		{
			// The multi-select helpers all do nothing when no manager instance exists.
			if (MultiSelectManager.Instance != null)
			{
				MultiSelectManager.Instance.Add(this);
			}
		}

		/// <summary>
		/// 自身をマルチ選択の対象外とする.
		/// </summary>
		public void RemoveMeFromMultiSelect()
		{
			if (MultiSelectManager.Instance != null)
			{
				MultiSelectManager.Instance.Remove(this);
			}
		}

		/// <summary>
		/// マルチ選択の対象に自身が入っているかどうか返す.
		/// </summary>
		/// <returns>マルチ選択の対象に自身が入っているかどうか.</returns>
		public bool ContainsMeInMultiSelect()
		{
			if (MultiSelectManager.Instance != null)
			{
				return MultiSelectManager.Instance.Contains(this);
			}

			return false;
		}

		/// <summary>
		/// マルチ選択対象をクリアする.
		/// </summary>
		public void ClearInMultiSelect()
		{
			if (MultiSelectManager.Instance != null)
			{
				MultiSelectManager.Instance.Clear();
			}
		}

		/// <summary>
		/// 基底クラスの BackColor 設定を無視するためのメソッドです.
		/// 各サブクラスで BackColor 設定するようにし,
		/// UpDownBase.UpdateEditText() でのリソース生成を回避しています.
		/// </summary>
		public override void ResetBackColor()
		{
			// Reapplies the class's own colour rule instead of the base default.
			UpdateBackColor();
		}

		/// <summary>
		/// マルチ選択時に指定した値を設定する.
		/// </summary>
		/// <param name="strVal">所定の値.</param>
		public void SetValueToMultiSelect(string strVal)
		{
			// Called at the end of every Value assignment; values reach the manager only when
			// multi-select is enabled.
			if (MultiSelectManager.Instance != null)
			{
				if (EnableMultiSelect)
				{
					MultiSelectManager.Instance.SetValueToMultiSelect(this, strVal);
				}
			}
		}

		/// <summary>
		/// 文字列から値を設定する. 変換できない場合は 0 になる.
		/// </summary>
		/// <param name="strVal">設定する値の文字列.</param>
		public void SetPersonalValue(string strVal)
		{
			// Unlike ResValue, unparsable text becomes 0, which the Value setter then clamps into
			// range.
			decimal temp = 0;
			try
			{
				temp = decimal.Parse(strVal);
			}
			catch
			{
			}

			Value = temp;
		}
		

		/// <summary>
		/// 選択できる値の最小値.
		/// </summary>
		[DefaultValue(typeof(decimal), "0")]
		public decimal Minimum
		{
			get { return Minimum_; }
			set
			{
				// The new minimum is capped at the current maximum; with Maximum 100, setting 150
				// gives 100. The self-assignment re-clamps Value into the new range and raises
				// ValueChanged if it moved.
				Minimum_ = Math.Min(Maximum_, value);
				Value = Value;
				UpdateEditText();
				UpdateBackColor();
			}
		}

		/// <summary>
		/// 選択できる値の最大値.
		/// </summary>
		[DefaultValue(typeof(decimal), "100")]
		public decimal Maximum
		{
			get { return Maximum_; }
			set
			{
				// Mirrors Minimum: the new maximum never goes below the current minimum, and Value
				// is re-clamped.
				Maximum_ = Math.Max(Minimum_, value);
				Value = Value;
				UpdateEditText();
				UpdateBackColor();
			}
		}

		/// <summary>
		/// DecimalPlaces プロパティを取得または設定します.
		/// 素直にプロパティ値を設定します.
		/// </summary>
		/// <value>The decimal places.</value>
		[DefaultValue(typeof(int), "0")]
		public int DecimalPlaces
		{
			get { return DecimalPlaces_; }
			set
			{
				// Negative input becomes 0, and the format is rebuilt only on change; three places
				// gives "0.000". The text and colour are refreshed either way.
				int nNewValue = Math.Max(0, value);
				if (nNewValue != DecimalPlaces_)
				{
					DecimalPlaces_ = nNewValue;
					format_ = "0.";
					for (int i = 0; i != DecimalPlaces_; ++i)
					{
						format_ += "0";
					}
				}
                UpdateEditText();
                UpdateBackColor();
			}
		}

		/// <summary>
		/// 入力単位値.
		/// </summary>
		[DefaultValue(typeof(decimal), "1")]
		public decimal Increment
		{
			get { return Increment_; }
			// No validation is done; buttons and dragging step by this amount.
			set { Increment_ = value; }
		}

		/// <summary>
		/// 入力値.
		/// </summary>
		[Bindable(true)]
		public decimal Value
		{
			get { return Value_; }
			set
			{
				// Clamping comes first, so anything below converts an in-range value.
				decimal v = Clamp(value);
				if (DecimalPlaces_ == 0)
				{
					// Round-tripping through MakeText truncates toward zero, for example 3.7 to 3
					// and -3.7 to -3.
					v = decimal.Parse(MakeText(v));
				}
				else
				{
					//値の精度が小数位置の桁数に収まらない場合は桁数を増やす
					int nMaxLoop = 10;		//念のためループ回数制限をかけておく(指数表記で桁数合わなかったんでね
					// The raw incoming value's default text is compared with the clamped value in
					// the current format. While the formatted text is shorter, one more zero is
					// appended and the raw value is reformatted, for at most 10 rounds. With one
					// place and 1.25, "1.3" is shorter than "1.25", so the format becomes "0.00",
					// the text matches, and DecimalPlaces becomes 2.
					int nDecimalPlaces = DecimalPlaces;
					string strFormat = format_;
					string strValue = value.ToString();
					string strCompareValue = v.ToString(strFormat);
					while ((strCompareValue != strValue) && (strCompareValue.Length < strValue.Length) && (nMaxLoop > 0))
					{
						nDecimalPlaces ++;
						// The format begins with the two characters "0.", so Length-2 is the
						// current count of zeros.
						for (int i = strFormat.Length -2; i < nDecimalPlaces; i ++)
						{
							strFormat += "0";
						}
						nMaxLoop --;
						strCompareValue = value.ToString(strFormat);
					}

					// The places are widened only on an exact match and are never narrowed here.
					// This assignment refreshes the text from the old Value_ before the new value
					// is stored below.
					if (strCompareValue == strValue)
					{
						DecimalPlaces = nDecimalPlaces;
					}
				}

				// ValueChanged fires only on a real change, while the text, colour and
				// multi-select refresh on every assignment. That is why Value = Value serves as a
				// re-clamp and refresh.
				if (v != Value_)
				{
					Value_ = v;
					if (value_changed_ != null) value_changed_(this, EventArgs.Empty);
				}
				UpdateEditText();
				UpdateBackColor();
				SetValueToMultiSelect(v.ToString());
			}
		}

		/// <summary>
		/// 入力Undoを無視するかどうか
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		public bool IgnoreUndo
		{
			get { return IgnoreUndo_; }
			set { IgnoreUndo_ = value; }
		}

		/// <summary>
		/// 値の精査種別
		/// </summary>
		[DefaultValue(typeof(ValueValidateType), "ValueValidateType.Validate")]
		public ValueValidateType ValueValidate
		{
			get { return ValueValidate_; }
			set { ValueValidate_ = value; UpdateBackColor(); }
		}

		/// <summary>
		/// 初期値 （愛称.DefaultValueは属性に使われてるため、代替プロパティ)
		/// </summary>
		[Bindable(true)]
		public decimal DifferentValue
		{
			get { return DifferentValue_; }
			set { DifferentValue_ = value; UpdateBackColor(); }
		}

		/// <summary>
		/// 初期値との違いの色変更描画
		/// </summary>
		public bool DifferentValueDraw
		{
			get { return DifferentValueDraw_; }
			set { DifferentValueDraw_ = value; UpdateBackColor(); }
		}

		/// <summary>
		/// 右クリックメニューにおいて「初期値に戻す」メニューを有効にするかどうか
		/// </summary>
		public bool UseDifferentValueReset
		{
			get;
			set;
		}

		/// <summary>
		/// 入力値が変わると呼ばれる.
		/// </summary>
		public event EventHandler ValueChanged
		{
			add { value_changed_ += value; }
			remove { value_changed_ -= value; }
		}

		/// <summary>
		/// 上ボタンが押されると呼ばれる.
		/// </summary>
		public event EventHandler UpButtonClick
		{
			add { up_button_click_ += value; }
			remove { up_button_click_ -= value; }
		}

		/// <summary>
		/// 下ボタンが押されると呼ばれる.
		/// </summary>
		public event EventHandler DownButtonClick
		{
			add { down_button_click_ += value; }
			remove { down_button_click_ -= value; }
		}

		/// <summary>
		/// v を最小から最大の範囲に制限して返す.
		/// </summary>
		/// <param name="v">対象とする値.</param>
		/// <returns>最小以上で最大以下に制限した値.</returns>
		private decimal Clamp(decimal v)
		{
			return Math.Min(Maximum, Math.Max(Minimum, v));
		}

		/// <summary>
		/// フォーカスが入ると呼ばれる.
		/// </summary>
		/// <param name="e">イベント情報.</param>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// This snapshot is what a bad expression falls back to when focus later leaves.
			on_enter_value_ = Value;
			this.Select(0, this.Text.Length);

			// 既存選択時にCtrlキー押下で登録・解除を行う
			if(System.Windows.Forms.Control.ModifierKeys == Keys.Control)
			{
				if(!ContainsMeInMultiSelect())
				{
					AddMeToMultiSelect();
				}
				else
				{
					RemoveMeFromMultiSelect();
				}
			}
			// Clear
			else
			{
				// Only exactly Ctrl toggles membership; any other focus entry, Ctrl+Shift
				// included, clears the whole selection set.
				ClearInMultiSelect();
			}
		}

		/// <summary>
		/// フォーカスが外れると呼ばれる.
		/// </summary>
		/// <param name="e">イベント情報.</param>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			// Empty text leaves Value untouched instead of evaluating.
			if (!string.IsNullOrEmpty(Text))
			{
				Value = EvaluateExpression(Text, on_enter_value_);
			}

			// Clear
			if(System.Windows.Forms.Control.ModifierKeys != Keys.Control)
			{
				// Leaving with Ctrl held keeps the set, so the next Ctrl-focused control can join
				// it.
				ClearInMultiSelect();
			}
		}

		/// <summary>
		/// キーが押されると呼ばれる.
		/// </summary>
		/// <param name="e">イベント情報.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Return)
			{
				// Commits the expression and re-bases the fallback, so a later invalid entry
				// returns to this committed value rather than the one at focus entry.
				Value = EvaluateExpression(Text, on_enter_value_);
				on_enter_value_ = Value;
				this.Select(0, this.Text.Length);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				// Restores the text from the stored value without evaluating what was typed.
				Text = Value.ToString();
			}
		}

		// 「編集」→「元に戻す」コマンドからのUndo禁止
		/// <summary>
		/// コマンドキー.
		/// </summary>
		/// <param name="msg">Windowsメッセージ.</param>
		/// <param name="keyData">キー情報.</param>
		/// <returns>処理が終了した場合は true.</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			
			//無視フラグがあり、かつ、Ctrl+Zキー押下時はtrueを返して何もしない.
			if ((IgnoreUndo == true ) 
				&& (msg.Msg == 0x0100) && (keyData == (Keys.Z | Keys.Control)))
			{
				// The message is WM_KEYDOWN; returning true stops the base from handling Ctrl+Z.
				return true;
			}
			// return false   : 処理を継続する
			// return true    : 処理を終了する
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// マウスのホイール操作.
		/// </summary>
		/// <param name="e">イベント</param>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
		}

		/// <summary>
		/// テキストボックスでのキー押下.
		/// </summary>
		/// <param name="source">イベントの発生源</param>
		/// <param name="e">イベント</param>
		protected override void OnTextBoxKeyDown(object source, KeyEventArgs e)
		{
			// Brackets the base handler so that UpButton and DownButton can tell keyboard steps
			// from mouse presses.
			in_keydown_ = true;
			base.OnTextBoxKeyDown(source, e);
			in_keydown_ = false;
		}

		/// <summary>
		/// 式を評価する.
		/// </summary>
		/// <param name="expression">式</param>
		/// <param name="default_answer">式が正しくない場合に返す値</param>
		/// <returns>式の評価結果.</returns>
		private decimal EvaluateExpression(string expression, decimal default_answer)
		{
			double temp;
			decimal answer;
			// Only text passing the character filter reaches the script engine.
			if (!IsArithmeticExpression(expression))
			{
				return default_answer;
			}
			try
			{
				// Multiplying by 1.0 makes the script return a floating value for the double cast
				// below; "7\2" becomes "(7\2)*1.0", which gives 3.0.
				expression = "(" + expression + ")*1.0";
				if (s_inst_expression == null)
				{
					// The type is resolved by assembly name, or failing that by COM ProgID, and
					// the instance is cached in the statics.
					s_expression_type = Type.GetType("MSScriptControl.ScriptControl, MSScriptControl") ?? Type.GetTypeFromProgID("MSScriptControl.ScriptControl");
					s_inst_expression = Activator.CreateInstance(s_expression_type);
				}
				s_expression_type.InvokeMember("Language", BindingFlags.SetProperty, null, s_inst_expression, new object[] { "vbscript" });
				temp = (double)s_expression_type.InvokeMember("Eval", BindingFlags.InvokeMethod, null, s_inst_expression, new object[] { expression });
				// The result is rounded to the current places through "F" formatting; with two
				// places, 10/3 becomes "3.33" and then 3.33.
				answer = decimal.Parse(temp.ToString("F" + DecimalPlaces.ToString()));
			}
			catch
			{
				// Any failure falls back to the default, whether from a missing script control, a
				// syntax error such as "1+", or division by zero.
				answer = default_answer;
			}
			return answer;
		}

		/// <summary>
		/// 数値と算術演算子だけで構成された式かどうかを返す.
		/// </summary>
		/// <param name="expression">式</param>
		/// <returns>算術式として評価できる文字だけの場合は true.</returns>
		private static bool IsArithmeticExpression(string expression)
		{
			if (expression == null)
			{
				return false;
			}
			// Allowed are digits, e and E for exponents, whitespace and + - * / \ ^ ( ) and the
			// dot. An empty string passes, then fails in Eval and falls back to the default.
			return expression.All(c =>
				(c >= '0' && c <= '9') ||
				c == 'e' || c == 'E' ||
				char.IsWhiteSpace(c) ||
				"+-*/\\^().".IndexOf(c) >= 0);
		}

		/// <summary>
		/// コントロールを初期化する.
		/// </summary>
		public NumberEdit()
		{
			InitializeComponent();

			//オーナーが設定したデフォルト値がなかった場合のデフォルト値をセット
			Minimum_ = 0;
			Maximum_ = 100;
			DecimalPlaces_ = 0;
			Increment_ = 1;
			Value_ = 0;
			// The fields are set directly, so no setter logic or ValueChanged runs, and the
			// display is refreshed explicitly.
			UpdateEditText();
			UpdateBackColor();	//背景色更新

			// The empty ContextMenu set next replaces the default text-box menu, and OnMouseUp
			// builds its own instead.
			UseDifferentValueReset = true;

			// 既定の右クリックメニューを空にする
			this.ContextMenu = new ContextMenu();

			// 既定値は true
			this.EnableMultiSelect = true;
		}

		/// <summary>
		/// InitializeComponent の概要の説明
		/// </summary>
		/// <returns>戻り値は有りません。</returns>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// 描画処理.
		/// </summary>
		/// <param name="e">描画イベント.</param>
		protected override void OnPaint(PaintEventArgs e)
		{

			base.OnPaint(e);
			// When the control is disabled without visual styles, the whole client area is filled
			// with BackColor so the UpdateBackColor colour still shows.
			if (Enabled == false && Application.RenderWithVisualStyles == false)
			{
				using (Brush background_brush = new SolidBrush(BackColor))
				{
					Rectangle control_rect = new Rectangle(0, 0, Width, Height);
					e.Graphics.FillRectangle(background_brush, control_rect);
				}
			}
		}

		/// <summary>
		/// Mono's UpDownBase reports a preferred height of a few pixels; the rows of
		/// RollupControlGridPanel take their height from it, so the one-line height is given, as on Windows.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			return new Size(base.GetPreferredSize(proposedSize).Width, PreferredHeight);
		}

		/// <summary>
		/// 表示するテキストを更新する.
		/// </summary>
		protected override void UpdateEditText()
		{
			// Reads the field directly, so no clamping or event happens here.
			Text = MakeText(Value_);
		}

		/// <summary>
		/// テキストを生成する.
		/// </summary>
		/// <param name="value">数値.</param>
		/// <returns>テキスト.</returns>
		private string MakeText(decimal value)
		{
			// The format rounds to the set places, for example 2.346 to "2.35" with two places.
			if (DecimalPlaces_ != 0)
			{
				return value.ToString(format_);
			}
			else
			{
				// The int cast truncates toward zero, for example -2.9 to "-2".
				return ((int)value).ToString();
			}
		}

		/// <summary>
		/// 新しい BeginInit の概要の説明
		/// </summary>
		/// <returns>戻り値は有りません。</returns>
		public void BeginInit()
		{
			// Only BeginInit refreshes, because EndInit does nothing; properties set during
			// initialisation refresh through their own setters.
			UpdateEditText();
			UpdateBackColor();
		}

		/// <summary>
		/// 新しい EndInit の概要の説明
		/// </summary>
		/// <returns>戻り値は有りません。</returns>
		public void EndInit()
		{
		}

		/// <summary>
		/// 上ボタンがクリックされると呼ばれる.
		/// </summary>
		public override void UpButton()
		{
			// Records the direction and the prior value for DragBeginValue. The event fires before
			// the step, so handlers see the old Value.
			old_button_dir_ = Dir.Up;
			button_prev_value_ = Value;
			if (up_button_click_ != null)
			{
				up_button_click_(this, EventArgs.Empty);
			}
			in_dragging_ = !in_keydown_;
			// The setter clamps the step, so at Maximum the value stays put.
			Value = Value + Increment;
		}

		/// <summary>
		/// 下ボタンがクリックされると呼ばれる.
		/// </summary>
		public override void DownButton()
		{
			// Mirrors UpButton, stepping down by Increment with clamping at Minimum.
			old_button_dir_ = Dir.Down;
			button_prev_value_ = Value;
			if (down_button_click_ != null)
			{
				down_button_click_(this , EventArgs.Empty);
			}
			in_dragging_ = !in_keydown_;
			Value = Value - Increment;
		}

		/// <summary>
		/// マウスがクリックされると呼ばれる.
		/// </summary>
		/// <param name="e">イベント情報.</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// The drag base and the recorded start both take the current value.
			drag_value_ = Value;
			drag_begin_value_ = Value;
			// A drag is set up only when a button press set the flag; the anchor Y and cursor are
			// saved and the resize cursor is shown.
			if (in_dragging_)
			{
				drag_y_ = e.Y;
				drag_cursor_ = Cursor.Current;
				Cursor.Current = Cursors.SizeNS;
			}
			else
			{
				// A press not made through a button clears the direction, so DragBeginValue
				// returns the stored value unchanged.
				old_button_dir_ = Dir.No;
			}
		}

		/// <summary>
		/// マウスが動かされると呼ばれる.
		/// </summary>
		/// <param name="e">イベント情報.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (in_dragging_)
			{
				// Each pixel moved upward adds one Increment from the anchor; with base 10,
				// Increment 0.5 and a move from y 100 to 90, the result is 15.
				decimal v = drag_value_ + (drag_y_ - e.Y) * Increment;
				if (v < Minimum)
				{
					v = Minimum;
					drag_y_ = e.Y;
					drag_value_ = v;
				}
				if (v > Maximum)
				{
					v = Maximum;
					drag_y_ = e.Y;
					drag_value_ = v;
				}
				Value = v;
			}
		}

		/// <summary>
		/// クラス固有の背景色を反映する
		/// </summary>
		private void UpdateBackColor()
		{
			// Validate colours the background only when DifferentValueDraw is on and the value
			// differs from the baseline. Invalidate uses its preset colour, and any other type
			// leaves BackColor unchanged.
			switch (ValueValidate_)
			{
				case Fenvarex.Control.ValueValidateType.Validate:	//通常バリデート
					if (DifferentValueDraw)
					{
						this.BackColor = (DifferentValue == Value) ? SystemColors.Window : PresetColor.Different;
					}
					else
					{
						this.BackColor = SystemColors.Window;
					}
					break;
				case Fenvarex.Control.ValueValidateType.Invalidate:	//表示禁止
					this.BackColor = Fenvarex.Control.PresetColor.Invalidate;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// ウィンドウプロシージャ.
		/// </summary>
		/// <param name="m">Windowsメッセージ.</param>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_MOUSEMOVE)
			{
				// 右クリックされてて
				IntPtr wparam = m.WParam;
				// The MK_RBUTTON bit in wParam shows that the right button is held during the
				// move.
				if((wparam.ToInt32() & MK_RBUTTON) != 0)
				{
					// コントロール外だったら、マウスキャプチャを解除する
					IntPtr lparam = m.LParam;
					// The low and high words of lParam are read as signed 16-bit client
					// coordinates, which go negative left of or above the control while captured.
					short value_x = (short)(lparam.ToInt64() & 0xffff);
					short value_y = (short)((m.LParam.ToInt64() >> 16) & 0xffff);
					
					if(value_x < 0 || value_y < 0 ||
						this.ClientSize.Width <= value_x ||
						this.ClientSize.Height <= value_y)
					{
						ReleaseCapture();
					}
				}
			}

			// Every message, including the one that triggered the release, still reaches the base.
			base.WndProc(ref m);
		}

		/// <summary>
		/// マウスの上げ・下げで呼ばれる.
		/// </summary>
		/// <param name="e">イベント情報.</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// 右クリック時
			if(e.Button == MouseButtons.Right)
			{
				// A new menu is built on every right-click, so each item's enabled state reflects
				// the current values.
				ContextMenuStrip mnu = new ContextMenuStrip();
				// The cast takes the second child control as the TextBox that the cut, copy, paste
				// and select-all items act on.
				System.Windows.Forms.TextBox text_box = (System.Windows.Forms.TextBox)this.Controls[1];

				// 124 初期値に戻す
				{
					// 現在値と初期値が同一でない場合に指定可能
					ToolStripMenuItem mnu_retrun_initial_value
						= new ToolStripMenuItem(Fenvarex.Control.Resources.NumberEdit.ReturnInitialValue);
					// Enabled only when colouring is on, reset is allowed and the value differs
					// from the baseline.
					mnu_retrun_initial_value.Enabled = DifferentValueDraw && UseDifferentValueReset && (DifferentValue != Value);
					mnu_retrun_initial_value.Click += (param0, param1) => {this.Value = this.DifferentValue; };
					mnu.Items.Add(mnu_retrun_initial_value);
					
					// 区切り線
					mnu.Items.Add(new ToolStripSeparator());
				}

				// 101 切り取り
				{
					// 文字選択時のみ有効
					ToolStripMenuItem mnu_cut
						= new ToolStripMenuItem(Fenvarex.Control.Resources.NumberEdit.Cut);
					// Cut and copy need a text selection; paste and select-all are always enabled.
					mnu_cut.Enabled = (text_box.SelectionLength > 0);
					mnu_cut.Click += (param0, param1) => {text_box.Cut(); };
					mnu.Items.Add(mnu_cut);
				}

				// 102 コピー
				{
					// 文字選択時のみ有効
					ToolStripMenuItem mnu_copy
						= new ToolStripMenuItem(Fenvarex.Control.Resources.NumberEdit.Copy);
					mnu_copy.Enabled = (text_box.SelectionLength > 0);
					mnu_copy.Click += (param0, param1) => {text_box.Copy(); };
					mnu.Items.Add(mnu_copy);
				}

				// 103 貼り付け
				{
					ToolStripMenuItem mnu_paste
						= new ToolStripMenuItem(Fenvarex.Control.Resources.NumberEdit.Paste);
					mnu_paste.Click += (param0, param1) => {text_box.Paste(); };
					mnu.Items.Add(mnu_paste);
				}
				
				// 区切り線
				mnu.Items.Add(new ToolStripSeparator());

				// 107 すべて選択
				{
					ToolStripMenuItem mnu_all_select
						= new ToolStripMenuItem(Fenvarex.Control.Resources.NumberEdit.AllSelect);
					mnu_all_select.Click += (param0, param1) => {text_box.SelectAll(); };
					mnu.Items.Add(mnu_all_select);
				}

				//小数点桁数
				ToolStripMenuItem mnuDecimalDigit;
				// The label shows the current places; the item is disabled at zero places, so such
				// a control cannot open the digit dialog.
				mnuDecimalDigit = new ToolStripMenuItem(string.Format(Fenvarex.Control.Resources.NumberEdit.DecimalDigit, DecimalPlaces));
				mnuDecimalDigit.Click += OnClickDecimalDigit;
				mnu.Items.Add(mnuDecimalDigit);
				mnuDecimalDigit.Enabled = (DecimalPlaces > 0);

				// 表示
				mnu.Show(Cursor.Position);
			}

			// The drag ends here for any button, restoring the cursor saved at mouse-down.
			base.OnMouseUp(e);
			if (in_dragging_)
			{
				in_dragging_ = false;
				Cursor.Current = drag_cursor_;
			}
		}
		/// <summary>
		/// 小数点桁数設定ウィンドウを開く
		/// </summary>
		private void OnClickDecimalDigit(object sender, EventArgs e)
		{
			// Any previous dialog is disposed first, so each control has at most one open.
			if (settingDigitForm != null)
			{
				settingDigitForm.Dispose();
				settingDigitForm = null;
			}

			Point point;			//表示座標
			Point point_base;
			//フォームのサイズと表示座標の制限
			point_base = this.Location;
			// The point just below the control is in parent coordinates, so the parent converts it
			// to screen coordinates; without a parent, the control itself converts it.
			point = new Point(point_base.X, (this.Location.Y + this.Height));
			if (this.Parent != null)
			{
				point = this.Parent.PointToScreen(point);
			}
			else
			{
				point = this.PointToScreen(point);
			}

			settingDigitForm = new SettingDigitForm();
			settingDigitForm.Location = point;
			// Passes the current places and the close handler that applies the chosen value.
			settingDigitForm.SetDigitParameter(DecimalPlaces, 1, 10, new FormClosedEventHandler(OnCloseForDecimalDigit));
			settingDigitForm.Show();
			settingDigitForm.Activate();
		}

		/// <summary>
		/// 小数点桁数設定ウィンドウが閉じられる
		/// </summary>
		private void OnCloseForDecimalDigit(object sender, FormClosedEventArgs e)
		{
			// The close handler does not check how the form closed, so whatever places the form
			// holds at closing are applied through the setter.
			DecimalPlaces = settingDigitForm.DecimalPlaces;
		}
	}
}
