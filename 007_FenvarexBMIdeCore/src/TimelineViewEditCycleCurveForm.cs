/*
 * Builds a dialog that writes a periodic curve into one chosen timeline curve panel, rebuilding it
 * as the user edits. The constructor flattens every panel of every node in the holder into
 * panelList, and the list box shows one entry per panel in that same order, so a list index is
 * also a panelList index. Any edit of a number field or type combo runs ValueChanged, which reads
 * all fields back through the public properties and passes MakeCycleCurve to the node edit command
 * for the selected panel's data node. The resettingType flag stops that rebuild while
 * ActivateControl resets the type combos.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.IdeCore.cmd.run;

namespace Fenvarex.BM.IdeCore {
	/// <summary>サイクルカーブ一括編集フォーム</summary>
	public partial class TimelineViewEditCycleCurveForm : Form {
		/// <summary>カーブパネルリスト</summary>
		private List<TimelineCurvePanelBase> panelList = new List<TimelineCurvePanelBase>();
		/// <summary>補間リセット中</summary>
		private bool resettingType = false;

		/// <summary>コンストラクタ</summary>
		public TimelineViewEditCycleCurveForm( TimelineViewNodeHolder holder ) {
			this.InitializeComponent();

			foreach( TimelineNode node in holder.ObjectList ) {
				foreach( TimelineCurvePanelBase panel in node.PanelList ) {
					this.panelList.Add( panel );
				}
			}
			// Must run after panelList is filled, since the list entries are built from it and
			// SelectedPanel indexes it by list position.
			this.InitializeControl();
		}

		/// <summary>開始キーフレーム</summary>
		public float StartFrame { get { return (float)this.StartKeyframeEdit.Value; } }
		/// <summary>終了キーフレーム</summary>
		public float EndFrame { get { return (float)this.EndKeyframeEdit.Value; } }
		/// <summary>周期</summary>
		public int Cycle { get { return (int)this.CycleEdit.Value; } }
		/// <summary>1周期の時間</summary>
		public float CycleWidth { get { return (float)this.CycleWidthEdit.Value; } }
		/// <summary>振動幅</summary>
		public float[] OscillationWidth {
			// Each per-axis property returns a new array ordered X, Y, Z, matching the red, green
			// and blue group boxes.
			get {
				return new float[] {
					(float)this.OscillationWidthXEdit.Value,
					(float)this.OscillationWidthYEdit.Value,
					(float)this.OscillationWidthZEdit.Value
				};
			}
		}
		/// <summary>中心</summary>
		public float[] Center {
			get {
				return new float[] {
					(float)this.CenterXEdit.Value,
					(float)this.CenterYEdit.Value,
					(float)this.CenterZEdit.Value
				};
			}
		}

		/// <summary>補間</summary>
		public List<KeyframeType> KeyframeTypeList {
			// Combo indices are cast straight to KeyframeType, so each combo's item order must
			// match the enum values; no selection gives -1.
			get {
				return new List<KeyframeType>() {
					(KeyframeType)this.TypeXEdit.SelectedIndex,
					(KeyframeType)this.TypeYEdit.SelectedIndex,
					(KeyframeType)this.TypeZEdit.SelectedIndex
				};
			}
		}

		/// <summary>左スロープ</summary>
		public float[] SlopeLeftValue {
			get {
				return new float[] {
					(float)this.SlopeLXEdit.Value,
					(float)this.SlopeLYEdit.Value,
					(float)this.SlopeLZEdit.Value
				};
			}
		}
		/// <summary>右スロープ</summary>
		public float[] SlopeRightValue {
			get {
				return new float[] {
					(float)this.SlopeRXEdit.Value,
					(float)this.SlopeRYEdit.Value,
					(float)this.SlopeRZEdit.Value
				};
			}
		}

		/// <summary>選択中のパネル</summary>
		public TimelineCurvePanelBase SelectedPanel {
			get {
				if( this.TargetCurveListView.SelectedIndex != -1 ) {
					return this.panelList[this.TargetCurveListView.SelectedIndex];
				}
				return null;
			}
		}


		/// <summary>コントロール初期化</summary>
		public void InitializeControl() {
			// Runs while the list is still empty, so the selection is -1 and all inputs start
			// disabled; selecting item 0 below fires SelectedIndexChanged, which runs
			// ActivateControl again and enables them.
			this.ActivateControl();
			foreach( TimelineCurvePanelBase panel in this.panelList ) {
				this.TargetCurveListView.Items.Add( panel.Parent.DataNode.Name + "[" + panel.Caption + "]" );
			}
			if( this.TargetCurveListView.Items.Count > 0 ) {
				this.TargetCurveListView.SelectedIndex = 0;
			}
		}

		/// <summary>コントロールのイネーブル状態を設定</summary>
		public void ActivateControl() {
			bool activate = this.TargetCurveListView.SelectedIndex != -1;
			this.CycleEdit.Enabled = activate;
			this.StartKeyframeEdit.Enabled = activate;
			this.EndKeyframeEdit.Enabled = activate;
			this.CycleWidthEdit.Enabled = activate;
			this.XRGroupBox.Enabled = activate;
			this.YGGroupBox.Enabled = activate;
			this.ZBGroupBox.Enabled = activate;

			// SelectedTypeChanged fires only when the index actually changes. This reset does
			// not rebuild the selected curve.
			this.resettingType = true;
			try {
				this.TypeXEdit.SelectedIndex = 1;
				this.TypeYEdit.SelectedIndex = 1;
				this.TypeZEdit.SelectedIndex = 1;
			}
			finally {
				this.resettingType = false;
			}
		}

		/// <summary>リストコントロールの選択インデックス変更</summary>
		private void TargetCurveListView_SelectedIndexChanged(object sender,EventArgs e) {
			this.ActivateControl();
		}

		/// <summary>値が変わった</summary>
		private void ValueChanged(object sender,EventArgs e) {
			TimelineCurvePanelBase panel = this.SelectedPanel;
			if( panel == null || this.resettingType ) {
				return;
			}
			// 時間がゼロ以下なら何もしない
			if( CycleWidth <= 0 ) {
				return;
			}
			TimelineViewEditCycleCurveForm form = this;
			// The delegate reads the form's properties when the edit command invokes it, not when
			// it is created, and ignores its node argument, rebuilding the captured panel instead.
			Fenvarex.BM.IdeCore.cmd.Node.Edit<Fenvarex.BM.IDEParam.NodeBase>.EditDelegate action = delegate( NodeBase sender2 ) {
				float startFrame = form.StartFrame;
				float endFrame = form.EndFrame;
				// CycleEdit allows whole values from 1 to 300, so this int cast drops nothing.
				int cycle = form.Cycle;
				float w = form.CycleWidth;
				float[] oscillationWidth = form.OscillationWidth;
				float[] center = form.Center;
				List<KeyframeType> keyframeTypeList = form.KeyframeTypeList;
				float[] slopeLeftValue = form.SlopeLeftValue;
				float[] slopeRightValue = form.SlopeRightValue;
				panel.MakeCycleCurve( startFrame,endFrame,cycle,w,center,oscillationWidth,keyframeTypeList,slopeLeftValue,slopeRightValue );
			};
			// The edit targets the data node that owns the panel; every view is then repainted so
			// the new curve shows at once.
			Fenvarex.BM.IdeCore.cmd.run.Node.Edit<Fenvarex.BM.IDEParam.NodeBase>( panel.Parent.DataNode,action );
			ApplicationManager.Instance.ForceRepaintAll();	// 強制再描画
		}

		/// <summary>補完が選択された</summary>
		private void SelectedTypeChanged(object sender,EventArgs e) {
			// Per axis, the slope fields are enabled only for type index 2 or 3; any other index,
			// including the reset value 1, disables both.
			if( this.TypeXEdit.SelectedIndex == 2 || this.TypeXEdit.SelectedIndex == 3 ) {
				this.SlopeLXEdit.Enabled = this.SlopeRXEdit.Enabled = true;
			}
			else {
				this.SlopeLXEdit.Enabled = this.SlopeRXEdit.Enabled = false;
			}
			if( this.TypeYEdit.SelectedIndex == 2 || this.TypeYEdit.SelectedIndex == 3 ) {
				this.SlopeLYEdit.Enabled = this.SlopeRYEdit.Enabled = true;
			}
			else {
				this.SlopeLYEdit.Enabled = this.SlopeRYEdit.Enabled = false;
			}
			if( this.TypeZEdit.SelectedIndex == 2 || this.TypeZEdit.SelectedIndex == 3 ) {
				this.SlopeLZEdit.Enabled = this.SlopeRZEdit.Enabled = true;
			}
			else {
				this.SlopeLZEdit.Enabled = this.SlopeRZEdit.Enabled = false;
			}

			// A type change also rebuilds the curve, except during ActivateControl's reset, where
			// ValueChanged returns early.
			this.ValueChanged( sender,e );
		}
	}
}
