/*
 * Edits one keyframe of a timeline curve. Initialize wraps the source panel and key id in an
 * ITimelineCurveEdit held in object_, sizes the control for the element count, and shows the value
 * editor that fits the curve type: color, single number, or 2/3-component vector. It then loads
 * the key's time, value, interpolation types and slopes into the controls. Each edit is written
 * straight into object_ by a change handler. The navigation buttons move object_ to another key
 * and reload every control. Cancel calls ResetNode before closing the shared TimelineCurveForm,
 * while OK only closes it.
 */
using System;
using Fenvarex.BM.Enums;
using Fenvarex.Control;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
  /// <summary>
  /// キーフレーム編集を行うコントロール
  /// </summary>
  public partial class TimelineCurveEdit : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// 編集対象オブジェクト
    /// </summary>
    private ITimelineCurveEdit object_;

    /// <summary>
    /// 要素数
    /// </summary>
    private int element_num_;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public TimelineCurveEdit()
    {
      // The designer builds the controls first. The three combos must be filled before Initialize
      // sets their SelectedIndex, because setting an index outside the item count throws.
      InitializeComponent();
      InitializeKeyTypeControl();
    }

    /// <summary>
    /// キータイプ用コンボボックスへの初期化処理を行います。
    /// </summary>
    private void InitializeKeyTypeControl()
    {
      BuildKeyframeTypeControl(this.Element0ComboBox);
      BuildKeyframeTypeControl(this.Element1ComboBox);
      BuildKeyframeTypeControl(this.Element2ComboBox);
    }

    /// <summary>
    /// キータイプ用コンボボックスへの初期化処理を行います。
    /// </summary>
    /// <param name="combobox">初期化対象コンボボックス</param>
    private void BuildKeyframeTypeControl(System.Windows.Forms.ComboBox combobox)
    {
      // Lists the KeyframeType members in Enum.GetValues order (sorted by value), skipping MAX.
      // The handlers later cast a combo's SelectedIndex straight back to KeyframeType, so item i
      // must stand for value i. That holds only while the values run 0, 1, 2 … with no gaps and
      // every listed member carries an EnumAttribute.
      System.Type type = typeof(Fenvarex.BM.Enums.KeyframeType);

      foreach (Fenvarex.BM.Enums.KeyframeType element in System.Enum.GetValues(type))
      {
        // MAX is not offered as a choice.
        if (element != KeyframeType.MAX)
        {
          string name = System.Enum.GetName(type, element);

          // Reads the attributes declared on the enum field itself (inherit is false). A member
          // with none adds no item, which would shift all later indexes.
          object[] attr = type.GetField(name).GetCustomAttributes(typeof(Fenvarex.BM.Enums.EnumAttribute), false);

          // Only the first EnumAttribute is used. The break stops after one item, so each member
          // yields at most one entry, captioned through LocalizationManager.
          foreach (Fenvarex.BM.Enums.EnumAttribute value in attr)
          {
            combobox.Items.Add(Fenvarex.BM.IdeCore.LocalizationManager.Instance.SelectString(value.Caption));
            break;
          }
        }
      }
    }

    /// <summary>
    /// 現在のパネルの初期化処理を行います。
    /// </summary>
    /// <param name="n">元のキーフレームパネル</param>
    /// <param name="keyframe_id">編集対象キーID</param>
    public void Initialize(TimelineCurvePanelBase n, int keyframe_id)
    {
      // object_ must exist before any control is loaded. Setting the combos' SelectedIndex in
      // SetCurveParameter raises SelectedIndexChanged, whose handler writes into object_.
      CreateObject(n, keyframe_id, ApplicationManager.Instance.IsTimelineKeyframeFrameDisplayded);
      // SetPanelSize, the slope loop and SetCurveParameter all read element_num_, so it is set
      // before them.
      element_num_ = n.ElementCount;
      SetPanelSize();
      InitializeKeyframeFrame(n,ApplicationManager.Instance.IsTimelineKeyframeFrameDisplayded);
      InitializeKeyframeValueControl(n.GetTypeName());
      InitializeKeyframeElementGroupBox(n.GetTypeName());
      // Slope enabling here takes the type from the source panel n, not from object_. This covers
      // keys whose combo is later cleared to -1, whose handler then never runs SetSlopeControl.
      for (int i = 0;i < element_num_;i++)
      {
        SetSlopeControl(i, n.GetKeyframeType(i, keyframe_id));
      }
      // Loads the values last, after the frame range, visible editor and captions are in place.
      SetCurveParameter();
    }

    /// <summary>
    /// キーフレーム編集パネルのサイズを、要素数に応じて変更します。
    /// </summary>
    private void SetPanelSize()
    {
      // Width covers the first element_num_ group slots plus the left margin, and the owning form
      // is resized to match. The formula assumes the group boxes sit left to right at even
      // spacing, starting from Element0GroupBox.
      TimelineCurveForm form = TimelineCurveForm.GetInstance();

      // 横幅　要素間幅＊要素数＋要素グループ幅＊要素数　＋　左側の領域
      int width;
      // Gap between adjacent group boxes. Example: Element0 at X=100, 150 wide, Element1 at X=260
      // gives a gap of 10.
      width = this.Element1GroupBox.Location.X - this.Element0GroupBox.Location.X -
        this.Element0GroupBox.Width;
      // Continuing the example with 2 elements: (150 + 10) * 2 + 100 + 5 = 425. With 0 elements
      // only the left margin plus 5 remains.
      this.Width = (this.Element0GroupBox.Width + width) * element_num_ + this.Element0GroupBox.Location.X + 5;
      form.SetFormSize(this.Width);
    }

    /// <summary>
    /// 各GroupBox要素の有効無効状態を変更する
    /// </summary>
    /// <param name="xr">0要素GroupBox</param>
    /// <param name="yg">1GroupBox</param>
    /// <param name="zb">2GroupBox</param>
    public void SetElementVisibility(bool xr, bool yg, bool zb)
    {
      // Sets Enabled, not Visible, so a group that is turned off stays on screen but greyed out.
      this.Element0GroupBox.Enabled = xr;
      this.Element1GroupBox.Enabled = yg;
      this.Element2GroupBox.Enabled = zb;
    }

    /// <summary>
    /// キーフレーム指定NumberEdit初期化
    /// </summary>
    /// <param name="n">初期化元パネル</param>
    /// <param name="is_frame_display">フレーム表示ボタンの状態</param>
    private void InitializeKeyframeFrame(TimelineCurvePanelBase n, bool is_frame_display)
    {
      // In frame display mode the key time is edited in whole frames up to n.Life. Otherwise it is
      // a 0..1 fraction stepped by 0.01.
      if (is_frame_display)
      {
        this.Keyframe.Maximum = (decimal)n.Life;
        this.Keyframe.Increment = new decimal(1);
      }
      else
      {
        this.Keyframe.Maximum = new decimal(1.0f);
        this.Keyframe.Increment = new decimal(0.01f);
      }
    }

    /// <summary>
    /// 値表示コントロールを初期化する
    /// </summary>
    /// <param name="name">TimelineCurvePanelBaseのGetTypeNameの値</param>
    private void InitializeKeyframeValueControl(string name)
    {
      // Any type name not listed leaves the editors' visibility as the designer set it.
      switch (name)
      {
        case "CurveColorRgb":
          SetKeyFrameValueControl(true, false, false, false);
          break;
        case "CurveFloat":
          SetKeyFrameValueControl(false, true, false, false);
          break;
        // 2D vectors reuse Vector3Edit with only its Z field hidden.
        case "CurveVector2d":
          SetKeyFrameValueControl(false, false, true, false);
          break;
        case "CurveVector3d":
          SetKeyFrameValueControl(false, false, true, true);
          break;
      }
    }

    /// <summary>
    /// キーフレーム参照値に使用するコントロールを定義します。
    /// </summary>
    /// <param name="color">カラー値で構成されるコントロール表示</param>
    /// <param name="element1">1要素で構成されるコントロール表示</param>
    /// <param name="element2">2要素のコントロール表示</param>
    /// <param name="vector3edit_visible_z">VectorEditのZ要素の表示非表示</param>
    private void SetKeyFrameValueControl(bool color, bool element1, bool element2, bool vector3edit_visible_z)
    {
      ColorEdit.Visible = color;
      FloatEdit.Visible = element1;
      Vector3Edit.Visible = element2;
      Vector3Edit.VisibleZ = vector3edit_visible_z;
    }

    /// <summary>
    /// スロープコントロールを初期化する。
    /// </summary>
    /// <param name="elment_id">要素ID</param>
    /// <param name="type">補間方法</param>
    private void SetSlopeControl(int elment_id, Fenvarex.BM.Enums.KeyframeType type)
    {
      // Linear and Constant disable both slope sides. Spline and BreakSpline enable them. Any
      // other value, such as the -1 a cleared combo would cast to, leaves the current state
      // untouched.
      switch (type)
      {
        case Fenvarex.BM.Enums.KeyframeType.Linear:
        case Fenvarex.BM.Enums.KeyframeType.Constant:
          EnabledSlopeControl(elment_id, false, false, false, false);
          break;
        case Fenvarex.BM.Enums.KeyframeType.Spline:
        case Fenvarex.BM.Enums.KeyframeType.BreakSpline:
          EnabledSlopeControl(elment_id, true, true, true, true);
          break;
      }
    }

    /// <summary>
    /// キーフレーム値グループボックスを初期化する
    /// </summary>
    /// <param name="name">TimelineCurvePanelBaseのGetTypeNameの値</param>
    private void InitializeKeyframeElementGroupBox(string name)
    {
      // Only captions change here. Groups beyond element_num_ fall outside the width set by
      // SetPanelSize, so for CurveFloat only the first group's caption is cleared.
      switch (name)
      {
        case "CurveColorRgb":
          this.Element0GroupBox.Text = "R";
          this.Element1GroupBox.Text = "G";
          this.Element2GroupBox.Text = "B";
          break;
        case "CurveFloat":
          this.Element0GroupBox.Text = "";
          break;
        case "CurveVector2d":
          this.Element0GroupBox.Text = "X";
          this.Element1GroupBox.Text = "Y";
          break;
        case "CurveVector3d":
          this.Element0GroupBox.Text = "X";
          this.Element1GroupBox.Text = "Y";
          this.Element2GroupBox.Text = "Z";
          break;
      }
    }

    /// <summary>
    /// スロープコントロールの有効無効状態を配置する
    /// </summary>
    /// <param name="element_id">要素ID</param>
    /// <param name="slope_r">R側スロープの有効無効状態</param>
    /// <param name="slope_l">L側スロープの有効無効状態</param>
    /// <param name="slope_r_label">R側スロープラベルの有効無効状態</param>
    /// <param name="slope_l_label">L側スロープラベルの有効無効状態</param>
    private void EnabledSlopeControl(int element_id, bool slope_r, bool slope_l, 
      bool slope_r_label, bool slope_l_label)
    {
      // Each side's label flag drives both that side's label and the NumberEdit beside it. An
      // element id outside 0..2 changes nothing.
      switch (element_id)
      {
        case 0:
          Element0SlopeLLabel.Enabled = slope_l_label;
          Element0SlopeLNumberEdit.Enabled = slope_l_label;
          Element0SlopeRLabel.Enabled = slope_r_label;
          Element0SlopeRNumberEdit.Enabled = slope_r_label;
          break;
        case 1:
          Element1SlopeLLabel.Enabled = slope_l_label;
          Element1SlopeLNumberEdit.Enabled = slope_l_label;
          Element1SlopeRLabel.Enabled = slope_r_label;
          Element1SlopeRNumberEdit.Enabled = slope_r_label;
          break;
        case 2:
          Element2SlopeLLabel.Enabled = slope_l_label;
          Element2SlopeLNumberEdit.Enabled = slope_l_label;
          Element2SlopeRLabel.Enabled = slope_r_label;
          Element2SlopeRNumberEdit.Enabled = slope_r_label;
          break;
      }
    }

    /// <summary>
    /// オブジェクトを作成します。
    /// </summary>
    /// <param name="n">元になるカーブ</param>
    /// <param name="keyframe_id">編集対象のキーID</param>
    /// <param name="is_frame_display">フレーム表示状態</param>
    private void CreateObject(TimelineCurvePanelBase n, int keyframe_id, bool is_frame_display)
    {
      // Created anew on every Initialize, replacing any earlier edit object.
      object_ = new ITimelineCurveEdit(n, keyframe_id, is_frame_display);
    }

    /// <summary>
    /// 現在のカーブのパラメータを初期化します。
    /// </summary>
    private void SetCurveParameter()
    {
      // Key time first, in the units chosen by InitializeKeyframeFrame.
      Keyframe.Value = (decimal)object_.KeyFrame();

      SetKeyframeValue();

      // Sets the combos. Each index change raises SelectedIndexChanged, which writes the type back
      // into object_ and refreshes that element's slope enabling and values.
      EnableKeyframeType(object_.IsNeedDrawCurve());

      // Loads slopes for every element again. If a combo's index did not change, no event fired
      // above, so this loop is what refreshes the slope edits after moving to another key.
      for (int i = 0;i < element_num_;i++)
      {
        SetSlopeValue(i,(Fenvarex.BM.Enums.KeyframeType)object_.KeyframeType(i));
      }
    }

    /// <summary>
    /// 補間変更コンボボックスの初期化状態を定義します。
    /// </summary>
    /// <param name="curve_type">通常のカーブ状態かどうか</param>
    private void EnableKeyframeType(bool curve_type)
    {
      //  現在の選択状態を反映する。
      if (curve_type)
      {
        // Only counts 1 to 3 select types. Combos past the element count are cleared to -1, and
        // any other count clears all three.
        switch (element_num_)
        {
          case 1:
            Element0ComboBox.SelectedIndex = object_.KeyframeType(0);
            Element1ComboBox.SelectedIndex = -1;
            Element2ComboBox.SelectedIndex = -1;
            break;
          case 2:
            Element0ComboBox.SelectedIndex = object_.KeyframeType(0);
            Element1ComboBox.SelectedIndex = object_.KeyframeType(1);
            Element2ComboBox.SelectedIndex = -1;
            break;
          case 3:
            Element0ComboBox.SelectedIndex = object_.KeyframeType(0);
            Element1ComboBox.SelectedIndex = object_.KeyframeType(1);
            Element2ComboBox.SelectedIndex = object_.KeyframeType(2);
            break;
          // Clearing to -1 is ignored by the combo handlers (0 <= SelectedIndex), so no type is
          // written for these elements.
          default:
            Element0ComboBox.SelectedIndex = -1;
            Element1ComboBox.SelectedIndex = -1;
            Element2ComboBox.SelectedIndex = -1;
            break;
        }
      }
      else
      {
        //  特殊表示のため、表示無効化
        Element0ComboBox.SelectedIndex = -1;
        // When IsNeedDrawCurve is false, nothing is selected, so no type is written and slope
        // enable states stay as they were.
        Element1ComboBox.SelectedIndex = -1;
        Element2ComboBox.SelectedIndex = -1;
      }

      //  補完方法変更コントロールの有効無効化
      if (curve_type)
      {
        // All three combos are enabled together, including those past element_num_, which lie
        // outside the panel width.
        Element0TypeLabel.Enabled = true;
        Element0ComboBox.Enabled = true;
        Element1TypeLabel.Enabled = true;
        Element1ComboBox.Enabled = true;
        Element2TypeLabel.Enabled = true;
        Element2ComboBox.Enabled = true;
      }
      else
      {
        Element0TypeLabel.Enabled = false;
        Element0ComboBox.Enabled = false;
        Element1TypeLabel.Enabled = false;
        Element1ComboBox.Enabled = false;
        Element2TypeLabel.Enabled = false;
        Element2ComboBox.Enabled = false;
      }
    }

    /// <summary>
    /// 各カーブ要素の値を反映する
    /// </summary>
    private void SetKeyframeValue()
    {
      // Only the editor shown by InitializeKeyframeValueControl is loaded. An unknown type name
      // loads nothing.
      switch (object_.GetTypeName())
      {
        case "CurveColorRgb":
          ColorEdit.MaximumR = ApplicationManager.Instance.ColorMaximumR;
          ColorEdit.MaximumG = ApplicationManager.Instance.ColorMaximumG;
          ColorEdit.MaximumB = ApplicationManager.Instance.ColorMaximumB;
          ColorEdit.MaximumA = ApplicationManager.Instance.ColorMaximumA;
          // Maxima come from ApplicationManager before the color is set. Only channels 0 to 2 are
          // read, so the alpha of the new DecimalColor comes from its constructor.
          ColorEdit.Color = new DecimalColor(
              (decimal)object_.Value(0),
              (decimal)object_.Value(1),
              (decimal)object_.Value(2));
          break;
        case "CurveFloat":
          // Range is set before Value so the value is checked against this curve's limits rather
          // than the designer's defaults.
          FloatEdit.Minimum = (decimal)object_.MinValue(0);
          FloatEdit.Maximum = (decimal)object_.MaxValue(0);
          FloatEdit.Value = (decimal)object_.Value();
          // Integer curves edit whole numbers with step 1. All others edit 3 decimals with step
          // 0.01.
          if (object_.NumberType == NumberType.Integer)
          {
            FloatEdit.DecimalPlaces = 0;
            FloatEdit.Increment = 1;
          }
          else
          {
            FloatEdit.DecimalPlaces = 3;
            FloatEdit.Increment = (decimal)0.01;
          }
          break;
        // Only X and Y are loaded. Z stays hidden and keeps its previous value.
        case "CurveVector2d":
          Vector3Edit.MinimumX = (decimal)object_.MinValue(0);
          Vector3Edit.MinimumY = (decimal)object_.MinValue(1);
          Vector3Edit.MaximumX = (decimal)object_.MaxValue(0);
          Vector3Edit.MaximumY = (decimal)object_.MaxValue(1);
          Vector3Edit.ValueX = (decimal)object_.Value(0);
          Vector3Edit.ValueY = (decimal)object_.Value(1);
          if (object_.NumberType == NumberType.Integer)
          {
            Vector3Edit.DecimalPlaces = 0;
            Vector3Edit.Increment = 1;
          }
          else
          {
            Vector3Edit.DecimalPlaces = 3;
            Vector3Edit.Increment = (decimal)0.01;
          }
          break;
        // Same order as the 2D case, with Z added: limits, then values, then precision.
        case "CurveVector3d":
          Vector3Edit.MinimumX = (decimal)object_.MinValue(0);
          Vector3Edit.MinimumY = (decimal)object_.MinValue(1);
          Vector3Edit.MinimumZ = (decimal)object_.MinValue(2);
          Vector3Edit.MaximumX = (decimal)object_.MaxValue(0);
          Vector3Edit.MaximumY = (decimal)object_.MaxValue(1);
          Vector3Edit.MaximumZ = (decimal)object_.MaxValue(2);
          Vector3Edit.ValueX = (decimal)object_.Value(0);
          Vector3Edit.ValueY = (decimal)object_.Value(1);
          Vector3Edit.ValueZ = (decimal)object_.Value(2);
          if (object_.NumberType == NumberType.Integer)
          {
            Vector3Edit.DecimalPlaces = 0;
            Vector3Edit.Increment = 1;
          }
          else
          {
            Vector3Edit.DecimalPlaces = 3;
            Vector3Edit.Increment = (decimal)0.01;
          }
          break;
      }
    }

    /// <summary>
    /// 各要素補間に関する値を反映する
    /// </summary>
    private void SetSlopeValue(int element_id, Fenvarex.BM.Enums.KeyframeType type)
    {
      // Loads values only for spline types. For Linear, Constant or a cast -1, the slope edits
      // keep whatever they showed.
      if (0 <= element_id)
      {
        if (type == KeyframeType.Spline || type == KeyframeType.BreakSpline)
        {
          switch (element_id)
          {
            case 0:
              Element0SlopeLNumberEdit.Value = (decimal)object_.SlopeLeft(element_id);
              Element0SlopeRNumberEdit.Value = (decimal)object_.SlopeRight(element_id);
              break;
            case 1:
              Element1SlopeLNumberEdit.Value = (decimal)object_.SlopeLeft(element_id);
              Element1SlopeRNumberEdit.Value = (decimal)object_.SlopeRight(element_id);
              break;
            case 2:
              Element2SlopeLNumberEdit.Value = (decimal)object_.SlopeLeft(element_id);
              Element2SlopeRNumberEdit.Value = (decimal)object_.SlopeRight(element_id);
              break;
          }
        }
      }
    }

    /// <summary>
    /// キーフレーム値が変更したときのイベント
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Keyframe_ValueChanged(object sender, EventArgs e)
    {
      // Decimal to float, so the key time is stored at float precision.
      object_.SetKeyFrame(Convert.ToSingle(Keyframe.Value));
    }

    /// <summary>
    /// float入力値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void FloatEdit_ValueChanged(object sender, EventArgs e)
    {
      // Each editor writes on every change. There is no separate apply step, so OK only needs to
      // close the form.
      object_.SetValue((float)FloatEdit.Value);
    }

    /// <summary>
    /// X座標入力値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Vector3Edit_ValueXChanged(object sender, EventArgs e)
    {
      // Vector components map to element indexes X=0, Y=1, Z=2.
      object_.SetValue((float)Vector3Edit.ValueX, 0);
    }

    /// <summary>
    /// Y座標入力値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Vector3Edit_ValueYChanged(object sender, EventArgs e)
    {
      object_.SetValue((float)Vector3Edit.ValueY, 1);
    }

    /// <summary>
    /// Z座標入力値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Vector3Edit_ValueZChanged(object sender, EventArgs e)
    {
      object_.SetValue((float)Vector3Edit.ValueZ, 2);
    }

    /// <summary>
    /// 色入力値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void ColorEdit_ColorChange(object sender, EventArgs e)
    {
      // Writes the four channels to indexes 0 to 3. Alpha goes to index 3 even though the alpha
      // field is hidden and SetKeyframeValue reads only 0 to 2.
      object_.SetValue((float)ColorEdit.Color.R, 0);
      object_.SetValue((float)ColorEdit.Color.G, 1);
      object_.SetValue((float)ColorEdit.Color.B, 2);
      object_.SetValue((float)ColorEdit.Color.A, 3);
    }

    /// <summary>
    /// 閉じるボタンを押したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void OkBtn_Click(object sender, EventArgs e)
    {
      // Edits are already in object_, so closing keeps them.
      TimelineCurveForm.GetInstance().Close();
    }

    /// <summary>
    /// 最初のキーフレームへ移動する。
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void FrameStartBtn_Click(object sender, EventArgs e)
    {
      // Move first, then reload every control from the new key. The same order is used by the
      // other three navigation buttons.
      object_.SetStartKeyframe();
      SetCurveParameter();
    }

    /// <summary>
    /// １つ前のフレームへ移動する
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void FramePrevBtn_Click(object sender, EventArgs e)
    {
      object_.SetPrevKeyframe();
      SetCurveParameter();
    }

    /// <summary>
    /// １つ先のキーフレームへ移動するボタンを押したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void FrameNextBtn_Click(object sender, EventArgs e)
    {
      object_.SetNextKeyframe();
      SetCurveParameter();
    }

    /// <summary>
    /// 最後のキーフレームへ移動する。
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void FrameEndBtn_Click(object sender, EventArgs e)
    {
      object_.SetEndKeyframe();
      SetCurveParameter();
    }

    /// <summary>
    /// キーフレーム移動ボタンの上にマウスが移動したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void KeyframeSelectStrip_MouseEnter(object sender, EventArgs e)
    {
      // 外枠オブジェクトに対して説明文を表示する。
      TimelineCurveForm parent = TimelineCurveForm.GetInstance();

      // Hint text goes to the shared form's status bar, and MouseLeave clears it.
      parent.SetStatusBarText(Resources.TimelineString.MoveKeyframe);
    }

    /// <summary>
    /// キーフレーム移動ボタンの上からマウスが出て行ったとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void KeyframeSelectStrip_MouseLeave(object sender, EventArgs e)
    {
      // 外枠オブジェクトの説明文を消去する。
      TimelineCurveForm parent = TimelineCurveForm.GetInstance();

      // Empty text clears the hint.
      parent.SetStatusBarText("");
    }

    /// <summary>
    /// キャンセルボタンを押したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void CancelBtn_Click(object sender, EventArgs e)
    {
      // ResetNode runs before Close while object_ still points at the edited key, undoing the live
      // edits before the form goes away.
      object_.ResetNode();
      TimelineCurveForm.GetInstance().Close();
    }

    /// <summary>
    /// 0要素補間方法変更ボックスの値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Element0ComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Skips -1, which EnableKeyframeType sets to clear a combo, so clearing never writes a type.
      if (0 <= Element0ComboBox.SelectedIndex)
      {
        // The index is cast directly to the enum, relying on the item order built in
        // BuildKeyframeTypeControl.
        KeyframeTypeComboBox_SelectedIndexChanged(0, (Fenvarex.BM.Enums.KeyframeType)Element0ComboBox.SelectedIndex);
      }
    }

    /// <summary>
    /// 1要素補間方法変更ボックスの値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Element1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (0 <= Element1ComboBox.SelectedIndex)
      {
        KeyframeTypeComboBox_SelectedIndexChanged(1, (Fenvarex.BM.Enums.KeyframeType)Element1ComboBox.SelectedIndex);
      }
    }

    /// <summary>
    /// 2要素補間方法変更ボックスの値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Element2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (0 <= Element2ComboBox.SelectedIndex)
      {
        KeyframeTypeComboBox_SelectedIndexChanged(2, (Fenvarex.BM.Enums.KeyframeType)Element2ComboBox.SelectedIndex);
      }
    }

    /// <summary>
    /// 補間方法変更コンボボックスの値が変更したとき
    /// </summary>
    /// <param name="element_id">要素番号</param>
    /// <param name="type">現在の値</param>
    private void KeyframeTypeComboBox_SelectedIndexChanged(int element_id,Fenvarex.BM.Enums.KeyframeType type)
    {
      if (0 <= element_id)
      {
        // Type is written first, so SetSlopeValue below reads slopes computed under the new type.
        object_.SetKeyFrameType(element_id, type);
        // Enables or disables the slope edits for this element, then fills them if the new type is
        // a spline.
        SetSlopeControl(element_id, type);
        SetSlopeValue(element_id, type);
      }
    }

    /// <summary>
    /// 要素０左スロープ値が変更
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Element0SlopeLNumberEdit_ValueChanged(object sender, EventArgs e)
    {
      // The element's current combo selection decides whether the slopes are re-read. A cleared
      // combo casts to -1, so the write still happens but nothing is reloaded.
      SlopeLeft_ValueChanged(0, (float)Element0SlopeLNumberEdit.Value,(Fenvarex.BM.Enums.KeyframeType)Element0ComboBox.SelectedIndex);
    }

    /// <summary>
    /// 要素０右スロープ値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Element0SlopeRNumberEdit_ValueChanged(object sender, EventArgs e)
    {
      SlopeRight_ValueChanged(0, (float)Element0SlopeRNumberEdit.Value,(Fenvarex.BM.Enums.KeyframeType)Element0ComboBox.SelectedIndex);
    }

    /// <summary>
    /// 要素１左スロープ値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Element1SlopeLNumberEdit_ValueChanged(object sender, EventArgs e)
    {
      SlopeLeft_ValueChanged(1, (float)Element1SlopeLNumberEdit.Value,(Fenvarex.BM.Enums.KeyframeType)Element1ComboBox.SelectedIndex);
    }

    /// <summary>
    /// 要素１右スロープ値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Element1SlopeRNumberEdit_ValueChanged(object sender, EventArgs e)
    {
      SlopeRight_ValueChanged(1, (float)Element1SlopeRNumberEdit.Value,(Fenvarex.BM.Enums.KeyframeType)Element1ComboBox.SelectedIndex);
    }

    /// <summary>
    /// 要素２左スロープ値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Element2SlopeLNumberEdit_ValueChanged(object sender, EventArgs e)
    {
      SlopeLeft_ValueChanged(2, (float)Element2SlopeLNumberEdit.Value,(Fenvarex.BM.Enums.KeyframeType)Element2ComboBox.SelectedIndex);
    }

    /// <summary>
    /// 要素２右スロープ値が変更したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void Element2SlopeRNumberEdit_ValueChanged(object sender, EventArgs e)
    {
      SlopeRight_ValueChanged(2, (float)Element2SlopeRNumberEdit.Value,(Fenvarex.BM.Enums.KeyframeType)Element2ComboBox.SelectedIndex);
    }

    /// <summary>
    /// 左スロープ値が変更した時
    /// </summary>
    /// <param name="element_id">要素ＩＤ</param>
    /// <param name="value">新しい値</param>
    /// <param name="type">キーフレーム補間方法</param>
    private void SlopeLeft_ValueChanged(int element_id, float value, Fenvarex.BM.Enums.KeyframeType type)
    {
      // After the write, both slope edits of the element are reloaded from object_, so they show
      // what object_ holds, including the opposite side.
      object_.SetSlopeLeft(element_id, value);
      SetSlopeValue(element_id, type);
    }

    /// <summary>
    /// 右スロープ値が変更した時
    /// </summary>
    /// <param name="element_id">要素ＩＤ</param>
    /// <param name="value">新しい値</param>
    /// <param name="type">キーフレーム補間方法</param>
    private void SlopeRight_ValueChanged(int element_id, float value, Fenvarex.BM.Enums.KeyframeType type)
    {
      object_.SetSlopeRight(element_id, value);
      SetSlopeValue(element_id, type);
    }

    /// <summary>
    /// 透過ボタンを押したとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs</param>
    private void TransparencyToolStripButton_Click(object sender, EventArgs e)
    {
      TimelineCurveForm popup = TimelineCurveForm.GetInstance();

      // The transparency toggle itself is handled by the shared form.
      popup.Transparency();
    }

    /// <summary>
    /// フォーム上からマウスが出て行ったとき
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void TimelineEditPanel_MouseLeave(object sender, EventArgs e)
    {
      TimelineCurveForm parent_form = TimelineCurveForm.GetInstance();

      // Leaving the panel clears any hint set by the strip or the group boxes.
      parent_form.SetStatusBarText("");
    }

    /// <summary>
    ///　各Groupの上にカーソルが来た時の処理
    /// </summary>
    /// <param name="sender">イベントのソース</param>
    /// <param name="e">イベント データを格納している EventArgs。</param>
    private void ElementGroupBox_MouseHover(object sender, EventArgs e)
    {
      TimelineCurveForm parent_form = TimelineCurveForm.GetInstance();

      // One handler is shared by all three element group boxes, so the hint is the same for each.
      parent_form.SetStatusBarText(Resources.TimelineString.EditWhileSeeView);
    }
  }
}
