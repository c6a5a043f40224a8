/*
 * A WinForms control that shows the animation timeline in two panels. ViewPanel holds the tag,
 * value and keyframe area and is drawn through the render device. TimelineLifePanel is a GDI ruler
 * with frame ticks, frame numbers and a current-frame pointer. TimelineViewNodeHolder builds its
 * rows from SolutionManager's nodes and handles hit-testing, drawing and selection, while
 * TimelineViewRenderer keeps the column widths, channel visibility and ruler vertices. Two
 * TimelineViewInputControl objects turn mouse input into down, drag, up and wheel callbacks; each
 * press opens an undo group that the matching release closes. Both panels share one pixel-to-frame
 * mapping, built from the header column widths, the horizontal scroll value and FrameSpaceRate,
 * and the current frame is kept in step with PlayManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IdeCore.Resources;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Plugin;
using Fenvarex.BM.Plugin.RenderDevice;
using DepthTestType = Fenvarex.BM.Plugin.RenderDevice.DepthTestType;
using Fenvarex.Control;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
	public class TimelineView : UserControl, NeedRepaintInterface, DragableInterface
	{
		/// <summary>
		/// Created in the constructor and set to null by Release; OnResize and SetHeaderColumnWidth
		/// check for null before using it.
		/// </summary>
		private TimelineViewRenderer renderer_;
		/// <summary>
		/// Input handler for the keyframe panel; it also keeps the scroll positions recorded at
		/// mouse down, which both panels use for middle-button panning.
		/// </summary>
		private TimelineViewInputControl input_;
		/// <summary>
		/// Input handler for the ruler strip; it only carries lifeline drags and middle-button
		/// horizontal panning.
		/// </summary>
		private TimelineViewInputControl input_life_panel_;
		private TimelineViewNodeHolder nodes = new TimelineViewNodeHolder();
		/// <summary>
		/// Cursor last returned by the node hit-test in Input_OnMouseMove; Default means the
		/// pointer is over empty space, VSplit means a header splitter, and any other cursor means
		/// a draggable object.
		/// </summary>
		private Cursor cursor_ = Cursors.Default;
		/// <summary>
		/// Frame the ruler pointer and lifeline are drawn at; set from PlayManager or by clicking
		/// and dragging on the ruler.
		/// </summary>
		private int current_frame_;
		private System.Drawing.Image life_pointer_icon_ = Fenvarex.BM.IdeCore.Properties.Resources.timeline_life_pointer_icon;
		private IContainer components;
		private PaintPanel ViewPanel;
		private VScrollBar VScrollBar;
		private HScrollBar HScrollBar;
		private Panel panel1;
		private Panel panel2;
		private Fenvarex.Control.ListView Header;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Panel panel3;
		private ColumnHeader columnHeader3;
		private ToolStrip toolStrip1;
		private ToolStripButton ReductionBtn;
		private ToolStripButton ExpansionBtn;
		private PaintPanel TimelineLifePanel;
		private ToolStripButton NodeExpansionBtn;
		private ToolStripButton NodeReductionBtn;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripCheckBox ZB_VisibilityCheckBox;
		private ToolStripCheckBox YG_VisibilityCheckBox;
		private ToolStripCheckBox XR_VisibilityCheckBox;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton CycleCurveEdit;
		private ToolStripSlider ScaleSlider;
		private ToolStripButton NoizeCurveEdit;
		private ToolStripCheckBox FrameDisplayCheckBox;
		private ToolStripCheckBox SnapCheckBox;
		private ToolStripButton NodeAutoExpansionBtn;
		private ToolStripSeparator toolStripSeparator3;

		/// <summary>
		/// The renderer must exist before SetHeaderColumnWidth and the visibility check boxes are
		/// touched, because both write renderer_. InitializeComponent leaves the check boxes
		/// unchecked, so setting them to true here applies their state once renderer_ exists.
		/// </summary>
		public TimelineView(string platform_name)
		{
			InitializeComponent();
			renderer_ = new TimelineViewRenderer(ViewPanel, this);
			input_ = new TimelineViewInputControl(ViewPanel);
			input_life_panel_ = new TimelineViewInputControl(TimelineLifePanel);
			SetHeaderHeight();
			SetHeaderColumnWidth(false);
			XR_VisibilityCheckBox.Checked = true;
			YG_VisibilityCheckBox.Checked = true;
			ZB_VisibilityCheckBox.Checked = true;

			ViewPanel.Resize += OnResize;
			ViewPanel.Paint += new PaintEventHandler(this.OnPaint);
			input_.MouseDown += new InputControlBase.MouseDownEventHandler(Input_OnMouseDown);
			input_.MouseDrag += new InputControlBase.MouseDragEventHandler(Input_OnMouseDrag);
			input_.MouseMove += new InputControlBase.MouseMoveEventHandler(Input_OnMouseMove);
			input_.MouseUp += new InputControlBase.MouseUpEventHandler(Input_OnMouseUp);
			input_.MouseWheel += new InputControlBase.MouseWheelEventHandler(Input_OnMouseWheel);
			input_.MouseDoubleClick += new InputControlBase.MouseDoubleClickEventHandler(Input_OnMouseDoubleClick);
			input_life_panel_.MouseDown += new InputControlBase.MouseDownEventHandler(InputLifeline_OnMouseDown);
			input_life_panel_.MouseDrag += new InputControlBase.MouseDragEventHandler(InputLifeline_OnMouseDrag);
			input_life_panel_.MouseUp += new InputControlBase.MouseUpEventHandler(InputLifeline_OnMouseUp);
			// Keeps this view in step when the frame is changed elsewhere; Release removes this
			// subscription.
			PlayManager.Instance.CurrentFrameChange += OnFrameChange;
			DrawCurentFrame(PlayManager.Instance.CurrentFrame);
			FrameDisplayCheckBox.Checked = ApplicationManager.Instance.IsTimelineKeyframeFrameDisplayded;
			SnapCheckBox.Checked = ApplicationManager.Instance.IsTimelineKeyframeSnap;
			NodeAutoExpansionBtn.Checked = ApplicationManager.Instance.IsTimelineAutoExpantion;

			// Registers this view to receive Repaint calls from ApplicationManager; Release
			// unregisters it.
			ApplicationManager.Instance.AddNeedRepaint(this);

			// ステータスメッセージを設定
			ApplicationManager.Instance.SetStatusMessage(this.ViewPanel, TimelineString.Statushint);
			// Forced first build of the row tree from every node in the solution, so the first
			// paint has rows to draw.
			nodes.Build(this.renderer_, SolutionManager.Instance.AllNode, true);
		}

		private void OnFrameChange(object sender, EventArgs e)
		{
			this.DrawCurentFrame(PlayManager.Instance.CurrentFrame);
		}


		/// <summary>
		/// Pixel width of one frame at the current zoom; for example, a rate of 1.5 makes each
		/// frame 1.5 times the base frame box width.
		/// </summary>
		private float TimelineViewFrameBoxUnit { get { return Const.Size.TimelineViewFrameBoxWidth * nodes.FrameSpaceRate; } }
		/// <summary>
		/// Panel x coordinate of frame 0: the tag and value columns minus the horizontal scroll.
		/// For example, tag 150, value 50 and scroll 30 give 170.
		/// </summary>
		private float TimelineViewStartFrameValue { get { return renderer_.TagWidth + renderer_.ValueWidth - HScrollBar.Value; } }

		public void AddDragObject(DragableInterface di, DragDetailBase detail)
		{
			input_.AddDragObject(di, detail);
		}

		public void DeleteDragObject()
		{
			input_.DeleteDragObject();
		}

		public void SetKeyframeType(KeyframeType type)
		{
			input_.SetKeyframeType(type);
		}

		public void ResetSelectedObjectID()
		{
			input_.ResetSelectedObjectID();
		}

		/// <summary>
		/// nodes is disposed on every call, but the renderer null check makes the unregistering run
		/// only once.
		/// </summary>
		public void Release()
		{
			nodes.Dispose();
			if(renderer_!=null)
			{
				renderer_.Dispose();
				renderer_ = null;
				ApplicationManager.Instance.RemoveNeedRepaint(this);
				PlayManager.Instance.CurrentFrameChange -= OnFrameChange;
			}
		}

		/// <summary>
		/// Rebuilds rows, forced only when the detail asks for it, and then the ruler vertices. A
		/// plain RepaintDetail always rebuilds keyframe vertices, while a TimelineRepaintDetail
		/// lets scroll-only repaints skip that step.
		/// </summary>
		public void Repaint(RepaintDetail repaint_detail)
		{
			if(repaint_detail.TimelineView)
			{
				nodes.Build(this.renderer_, SolutionManager.Instance.AllNode, repaint_detail.TimelineViewForceRebuild);
				this.renderer_.RebuildRulerVertex(this.nodes.PanelWidth);

				if(repaint_detail is TimelineRepaintDetail)
				{
					TimelineRepaintDetail timeline_repaint_detail = (TimelineRepaintDetail)repaint_detail;

					Draw(timeline_repaint_detail, timeline_repaint_detail.TimelineView_BuildVertex);
				}
				else
				{
					Draw(null, true);
				}
			}
		}

		public void OnShortcut_ToggleFloat()
		{
			this.ActiveControl = this.ViewPanel;
		}

		#region 表示

		private void OnPaint(object sender, PaintEventArgs e)
		{
			this.Draw(null, true);
		}

		/// <summary>
		/// Skipped after Release has cleared the renderer; otherwise the new panel size is passed
		/// on before redrawing without rebuilding vertices.
		/// </summary>
		private void OnResize(object sender, EventArgs e)
		{
			if(renderer_ != null)
			{
				Panel panel = sender as Panel;
				renderer_.ViewWidth = panel.Width;
				renderer_.ViewHeight = panel.Height;
				this.Draw(null, false);
			}
		}

		/// <summary>
		/// Renders the keyframe panel with the render device, offset by the scroll values. After
		/// drawing it resets the scroll maxima from the node holder's panel size, so the scroll
		/// range follows the most recent build.
		/// </summary>
		private void Draw(RepaintDetail repaint_detail, bool build_vertex)
		{
			float view_scroll_h = (float)(this.HScrollBar.Value);
			float view_scroll_v = (float)(this.VScrollBar.Value);
			RenderDeviceInterface rdi = RenderDeviceInterfaceManager.Interface;

			#region タイムビューのレンダリング
			{
				float bg_r = Const.Color.TimelineViewBackground.r_ * 255;
				float bg_g = Const.Color.TimelineViewBackground.g_ * 255;
				float bg_b = Const.Color.TimelineViewBackground.b_ * 255;
				float bg_a = Const.Color.TimelineViewBackground.a_ * 255;

				// The device is shared, so it is locked around the whole frame. If the panel
				// handle cannot become the render target, nothing is drawn, but Unlock still runs.
				rdi.Lock();
				if(rdi.SetRenderTargetWindow(ViewPanel.Handle.ToInt64()))
				{
					rdi.Clear((byte)bg_r, (byte)bg_g, (byte)bg_b, (byte)bg_a);
					rdi.DrawBegin();

					rdi.Set2DViewMatrix(view_scroll_h, view_scroll_v, 0.0f);
					rdi.Set2DProjectionMatrix(1.0f, 1.0f, false, true);
					// Frames, lifeline, tag and value are queued in this order, and renderer_.Draw
					// then submits them.
					nodes.DrawFrame(this.renderer_, view_scroll_h, view_scroll_v, repaint_detail, build_vertex);
					nodes.DrawLifeline(this.renderer_, view_scroll_h, view_scroll_v, this.current_frame_);
					nodes.DrawTag(renderer_, view_scroll_h, view_scroll_v);
					nodes.DrawValue(renderer_, view_scroll_h, view_scroll_v);
					renderer_.Draw();

					// The selection box is drawn after everything else so it lies over the
					// keyframes.
					this.DrawSelectedBox();

					rdi.DrawEnd();
					rdi.Swap();
				}
				rdi.Unlock();
			}
			#endregion

			// The horizontal range covers the keyframe area plus the tag and value columns.
			HScrollBar.Maximum = nodes.PanelWidth + Header.Columns[0].Width + Header.Columns[1].Width;
			VScrollBar.Maximum = nodes.PanelHeight;
		}

		/// <summary>
		/// Used by both scroll bars. The new offsets only move existing geometry, so vertices are
		/// not rebuilt; the ruler is refreshed separately because it is not drawn through the
		/// render device.
		/// </summary>
		private void ScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			TimelineRepaintDetail detail = new TimelineRepaintDetail();
			detail.TimelineView = true;
			detail.TimelineView_BuildVertex = false;
			ApplicationManager.Instance.Repaint(detail);

			// 現在フレームの線が移動する
			TimelineLifePanel.Refresh();
		}

		private void Header_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// 現在の値を設定する
			SetHeaderColumnWidth(true);

			// タイムビュー選択解除
			this.ActiveControl = null;
		}

		private void Header_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			// 現在の値を設定する
			SetHeaderColumnWidth(true);
		}

		/// <summary>
		/// Copies the header column widths into the renderer, and with is_repaint also redraws both
		/// panels so keyframes and ruler follow the new column edge.
		/// </summary>
		private void SetHeaderColumnWidth(bool is_repaint)
		{
			// Mono raises ColumnWidthChanged already while InitializeComponent sizes the columns,
			// before the renderer exists; the constructor applies the widths once it does.
			if(renderer_ == null) return;
			renderer_.TagWidth = Header.Columns[0].Width - 1; //ヘッダーの色とビューの色が微妙に違ったため - 1
			renderer_.ValueWidth = Header.Columns[1].Width - 1; //ヘッダーの色とビューの色が微妙に違ったため - 1

			if(is_repaint)
			{
				TimelineRepaintDetail detail = new TimelineRepaintDetail();
				detail.TimelineView = true;
				detail.TimelineView_BuildVertex = false;
				ApplicationManager.Instance.Repaint(detail);

				// 現在フレームの線が移動する
				TimelineLifePanel.Refresh();
			}
		}
		
		private void SetHeaderHeight()
		{
			Header.Size = new Size(this.Size.Width, Header.HeaderHeight);
		}

		/// <summary>
		/// Adds or removes the same 1 pixel as SetHeaderColumnWidth, so reading back a value that
		/// was set returns the same number.
		/// </summary>
		public int TagWidth
		{
			get
			{
				return Header.Columns[0].Width - 1;
			}
			set
			{
				Header.Columns[0].Width = value + 1;
			}
		}

		public int ValueWidth
		{
			get
			{
				return Header.Columns[1].Width - 1;
			}
			set
			{
				Header.Columns[1].Width = value + 1;
			}
		}

		/// <summary>
		/// Width left for the keyframe area after the tag and value columns.
		/// </summary>
		public int CurveWidth
		{
			get
			{
				return Header.Width - (TagWidth + ValueWidth);
			}
		}

		private void BeginDragMove(int mouse_x, int mouse_y)
		{
		}

		#endregion

		#region 入力

		/// <summary>
		/// Opens the undo group that Input_OnMouseUp closes, so a whole press, drag and release
		/// undoes as one step. The current scroll positions are recorded as the base for
		/// middle-button panning.
		/// </summary>
		private void Input_OnMouseDown(MouseEventArgs e)
		{
			UndoManager.Instance.BeginCommandGroup(TimelineString.TimelineEdit);//アンドドゥグループ開始

			input_.BeginScrollX = HScrollBar.Value;
			input_.BeginScrollY = VScrollBar.Value;
			switch(e.Button)
			{
			case MouseButtons.Left:
				Cursor.Current = cursor_;
				// Default cursor means the press is on empty space, so a rubber-band selection
				// starts and the old selection is cleared.
				if(cursor_ == Cursors.Default)
				{
					input_.IsSelectedSpace = true;
					input_.ClearSelectedDragObject();
					nodes.ClickLeft(this.renderer_, e.X, e.Y, this.HScrollBar.Value, this.VScrollBar.Value);
				}
				else
				{
					input_.IsSelectedSpace = false;
					int selectedDragObjectCount = input_.SelectedDragObjectCount();
					// With at most one object selected, the click simply replaces the selection.
					// With several selected, the click is processed first; the group is kept when
					// the last selected object is the same as before, otherwise only that object
					// stays selected.
					if(selectedDragObjectCount <= 1)
					{
						input_.ClearSelectedDragObject();
						nodes.ClickLeft(this.renderer_, e.X, e.Y, this.HScrollBar.Value, this.VScrollBar.Value);
					}
					else
					{
						nodes.ClickLeft(this.renderer_, e.X, e.Y, this.HScrollBar.Value, this.VScrollBar.Value);

						if(input_.IsSameLastSelectedDragObject())
						{
							input_.MergeSelectedDragObject();
						}
						else
						{
							input_.SetOnlyLastSelectedDragObject();
						}
					}

					input_.EnableSelectedDragObject();
				}
				break;
			case MouseButtons.Right:
				Cursor.Current = cursor_;
				if(cursor_ == Cursors.Default)
				{
					input_.ClearSelectedDragObject();
					nodes.ClickRight(renderer_, e.X, e.Y, HScrollBar.Value, VScrollBar.Value);
				}
				else
				{
					int selectedDragObjectCount = input_.SelectedDragObjectCount();
					if(selectedDragObjectCount <= 1)
					{
						input_.ClearSelectedDragObject();
						nodes.ClickRight(this.renderer_, e.X, e.Y, this.HScrollBar.Value, this.VScrollBar.Value);
					}
					else
					{
						//選択オブジェクトIDのリセットを行う
						input_.ResetSelectedObjectID();

						nodes.ClickRight(this.renderer_, e.X, e.Y, this.HScrollBar.Value, this.VScrollBar.Value);

						if(input_.IsSameLastSelectedDragObject())
						{
							input_.MergeSelectedDragObject();
						}
						else
						{
							input_.SetOnlyLastSelectedDragObject();
						}
					}

					input_.EnableSelectedDragObject();
				}
				break;
			case MouseButtons.Middle:
				Cursor.Current = Cursors.SizeAll;
				break;
			}
			// Saves position and button for Input_OnMouseDoubleClick, which reads them back from
			// info_.
			input_.info_.set(e.X, e.Y, e.Button);
		}

		/// <summary>
		/// Skipped while the middle button is held because that drag is a pan. Otherwise it
		/// hit-tests for a cursor and redraws only when the cursor kind changes, which keeps plain
		/// mouse movement cheap.
		/// </summary>
		private void Input_OnMouseMove(MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
				return;
			}
			Cursor backup_cursor = cursor_;
			cursor_ = nodes.OnMouseMove(this.renderer_, e.X, e.Y, this.HScrollBar.Value, this.VScrollBar.Value);
			if(cursor_.Equals(backup_cursor) == false)
			{
				this.Draw(null, false);
			}
		}

		/// <summary>
		/// Middle drag pans both axes from the scroll positions recorded at mouse down, clamped to
		/// the scroll bar range. For example, a BeginScrollX of 100 and a move_diff_x of 40 give
		/// 140.
		/// </summary>
		private void Input_OnMouseDrag(MouseEventArgs e, int move_diff_x, int move_diff_y)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
				//スクロールバー移動
				int scroll_x = input_.BeginScrollX + move_diff_x;
				scroll_x = (int)System.Math.Min(System.Math.Max(scroll_x, this.HScrollBar.Minimum), this.HScrollBar.Maximum);
				this.HScrollBar.Value = scroll_x;
				int scroll_y = input_.BeginScrollY + move_diff_y;
				scroll_y = (int)System.Math.Min(System.Math.Max(scroll_y, this.VScrollBar.Minimum), this.VScrollBar.Maximum);
				this.VScrollBar.Value = scroll_y;

				//画面再描画
				TimelineRepaintDetail detail = new TimelineRepaintDetail();
				detail.TimelineView = true;
				detail.TimelineView_BuildVertex = false;
				ApplicationManager.Instance.Repaint(detail);

				// 現在フレームの線が移動する
				TimelineLifePanel.Refresh();

				return;
			}

			Cursor.Current = cursor_;

			#region ヘッダータグ幅の変更処理
			this.renderer_.RebuildRulerVertex(this.nodes.PanelWidth);
			// While dragging a splitter, the view auto-scrolls when the pointer comes within 20
			// pixels of the right edge. For example, with a panel width of 500 and e.X at 490, the
			// scroll becomes BeginScrollX + 10.
			if(cursor_ == Cursors.VSplit)
			{
				if(ViewPanel.Width < e.X + 20)
				{
					int scroll_x = input_.BeginScrollX + (e.X + 20 - ViewPanel.Width);
					scroll_x = (int)System.Math.Min(System.Math.Max(scroll_x, this.HScrollBar.Minimum), this.HScrollBar.Maximum);
					HScrollBar.Value = scroll_x;
					TimelineLifePanel.Refresh();

					return;
				}

				// Left of where the keyframe area starts, the view scrolls back by the distance
				// past that edge, stopping at 0. For example, an edge at 200, e.X at 150 and
				// BeginScrollX of 100 give 50.
				if(e.X < this.renderer_.TagWidth + this.renderer_.ValueWidth)
				{

					int begin_x = this.renderer_.TagWidth + this.renderer_.ValueWidth;
					int scroll_value = input_.BeginScrollX - (begin_x - e.X);
					if(scroll_value < 0)
					{
						scroll_value = 0;
					}

					HScrollBar.Value = scroll_value;
					TimelineLifePanel.Refresh();

					return;
				}
			}
			#endregion
			#region キーフレーム選択済みBox
			else if(input_.IsSelectedSpace)
			{
				SelectedBox box = input_.GetSelectedBox();
				input_.ClearSelectedDragObject();
				nodes.MouseDragging(this.renderer_, e.X, e.Y, this.HScrollBar.Value, this.VScrollBar.Value, box.StartX - this.renderer_.TagWidth - this.renderer_.ValueWidth, box.StartY, box.ScaleX * 2, box.ScaleY * 2);
				this.Draw(null, false);
			}
			#endregion
		}

		/// <summary>
		/// A left release ends the rubber band by merging what it caught into the selection. Every
		/// button closes the undo group opened at mouse down and repaints all views.
		/// </summary>
		private void Input_OnMouseUp(MouseEventArgs e)
		{
			switch(e.Button)
			{
			case MouseButtons.Left:
				Cursor.Current = cursor_;
				if(input_.IsSelectedSpace)
				{
					input_.IsSelectedSpace = false;
					input_.MergeSelectedDragObject();
				}
				input_.RefreshSelectedDragObject();
				break;
			case MouseButtons.Right:
				Cursor.Current = cursor_;
				break;
			case MouseButtons.Middle:
				break;
			}

			UndoManager.Instance.EndCommandGroup(true); //アンドゥグループ終了

			ApplicationManager.Instance.RepaintAll();
		}

		/// <summary>
		/// Only acts while the pointer is inside the panel. Each wheel delta is halved, so a delta
		/// of 120 moves up 60 pixels, clamped to the scroll range.
		/// </summary>
		private void Input_OnMouseWheel(MouseEventArgs e)
		{
			if(input_.InMouse)
			{
				int scroll_y = this.VScrollBar.Value - e.Delta / 2;//直値　本当はSystem.Windows.Forms.SystemInformation.MouseWheelScrollDelta(;_;)
				scroll_y = (int)System.Math.Min(System.Math.Max(scroll_y, this.VScrollBar.Minimum), this.VScrollBar.Maximum);
				this.VScrollBar.Value = scroll_y;

				TimelineRepaintDetail detail = new TimelineRepaintDetail();
				detail.TimelineView = true;
				detail.TimelineView_BuildVertex = false;
				ApplicationManager.Instance.Repaint(detail);
			}
		}

		/// <summary>
		/// Uses the position saved at mouse down, because this event carries no coordinates.
		/// </summary>
		private void Input_OnMouseDoubleClick(EventArgs e)
		{
			if(input_.info_.Button == MouseButtons.Left)
			{
				nodes.DoubleClickLeft(this.renderer_, input_.info_.X, input_.info_.Y, this.HScrollBar.Value, this.VScrollBar.Value);
			}
		}

		/// <summary>
		/// Drag payload for a lifeline drag; BeginLife is the frame where the drag began.
		/// </summary>
		class DragLifeDetail : DragDetailBase
		{
			public int BeginLife { get; set; }

			public DragLifeDetail()
				: base()
			{
			}
		}

		/// <summary>
		/// Turns the horizontal drag distance into whole frames and keeps the result inside
		/// PlayManager's start to end range, either by wrapping when repeat is on or by clamping
		/// when it is off.
		/// </summary>
		public void Dragging(DragDetailBase detail, int move_diff_x, int move_diff_y, float rotate_offset)
		{
			if(detail is DragLifeDetail)
			{
				DragLifeDetail life_detail = (DragLifeDetail)detail;

				int add_frame = (int)(move_diff_x / TimelineViewFrameBoxUnit);
				int frame = life_detail.BeginLife - add_frame;
				if(frame < PlayManager.Instance.StartFrame)
				{
					if(PlayManager.Instance.IsRepeat == true)
					{
						// With repeat on, going below the start wraps to the end. For example,
						// with start 0 and end 100, frame -10 gives -10 % 100 + 100 = 90.
						frame = (frame - PlayManager.Instance.StartFrame) % (PlayManager.Instance.EndFrame - PlayManager.Instance.StartFrame) + PlayManager.Instance.EndFrame;
					}
					else
					{
						frame = PlayManager.Instance.StartFrame;
					}
				}
				else if(PlayManager.Instance.EndFrame < frame)
				{
					if(PlayManager.Instance.IsRepeat == true)
					{
						// Going past the end wraps from the start. For example, with start 0 and
						// end 100, frame 130 gives 30.
						frame = (frame - PlayManager.Instance.StartFrame) % (PlayManager.Instance.EndFrame - PlayManager.Instance.StartFrame) + PlayManager.Instance.StartFrame;
					}
					else
					{
						frame = PlayManager.Instance.EndFrame;
					}
				}

				// フレームを移動する
				ApplyCurrentFrame(frame);

				//必要があるかはわからないけど同じメソッドで作る
				Cursor.Current = cursor_;
			}
		}

		/// <summary>
		/// Nothing happens when a lifeline drag ends, because Dragging has already applied each
		/// frame.
		/// </summary>
		public void DragEnd(DragDetailBase detail)
		{
		}

		#region 現在のフレーム
		/// <summary>
		/// A left click only counts strictly between the start and end frame positions. For
		/// example, with a unit of 10, a frame 0 at x 200 and a click at e.X 255, it goes to frame
		/// 5 and starts a drag from there.
		/// </summary>
		private void InputLifeline_OnMouseDown(MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				float start_range = PlayManager.Instance.StartFrame * TimelineViewFrameBoxUnit + TimelineViewStartFrameValue;
				float end_range = PlayManager.Instance.EndFrame * TimelineViewFrameBoxUnit + TimelineViewStartFrameValue;

				if(start_range < e.X && e.X < end_range)
				{
					// フレームを移動する
					ApplyCurrentFrame((int)((e.X - TimelineViewStartFrameValue) / TimelineViewFrameBoxUnit));

					//ライフを移動させる(ドラッグ開始位置の設定)
					DragLifeDetail detail = new DragLifeDetail();
					detail.BeginLife = current_frame_;
					input_life_panel_.AddDragObject(this, detail);
				}
			}
			else if(e.Button == MouseButtons.Middle)
			{
				// Stores the base for the horizontal pan in input_, because
				// InputLifeline_OnMouseDrag reads it from there.
				input_.BeginScrollX = HScrollBar.Value;
				input_.BeginScrollY = VScrollBar.Value;
				Cursor.Current = Cursors.SizeWE;//横スクロールだからね
			}
		}

		/// <summary>
		/// Pans only horizontally; the ruler has no vertical content.
		/// </summary>
		private void InputLifeline_OnMouseDrag(MouseEventArgs e, int move_diff_x, int move_diff_y)
		{
			if(e.Button == MouseButtons.Middle)
			{
				//スクロールバー移動
				int scroll_x = input_.BeginScrollX + move_diff_x;
				scroll_x = (int)System.Math.Min(System.Math.Max(scroll_x, this.HScrollBar.Minimum), this.HScrollBar.Maximum);
				this.HScrollBar.Value = scroll_x;

				//画面再描画
				TimelineRepaintDetail detail = new TimelineRepaintDetail();
				detail.TimelineView = true;
				detail.TimelineView_BuildVertex = false;
				ApplicationManager.Instance.Repaint(detail);

				// 現在フレームの線が移動する
				TimelineLifePanel.Refresh();

				return;
			}
		}

		private void InputLifeline_OnMouseUp(MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Middle)
			{
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion

		#endregion

		#region 時間設計で選択されているノードを変更する

		/// <summary>
		/// Opens the parameter's row first so ParamPosY can find it, then scrolls that row into
		/// view, clamped to the scroll range.
		/// </summary>
		public void RequestCurrentTimelineParamImpl(NodeBase node, string group_name, string unit_name, string param_name)
		{
			this.nodes.OpenParam(node, group_name, unit_name, param_name);

			int y = this.nodes.ParamPosY(node, group_name, unit_name, param_name);
			y = (int)System.Math.Min(System.Math.Max(y, this.VScrollBar.Minimum), this.VScrollBar.Maximum);
			this.VScrollBar.Value = y;

			RepaintDetail detail = new RepaintDetail();
			detail.TimelineView = true;
			ApplicationManager.Instance.Repaint(detail);
		}

		#endregion

		#region マーカー表示時間
		private void ExpansionBtn_Click(object sender, EventArgs e)
		{
			ScaleUp();
		}

		private void ReductionBtn_Click(object sender, EventArgs e)
		{
			ScaleDown();
		}

		/// <summary>
		/// The rate is turned into a rounded percentage to enable the zoom buttons. For example,
		/// 0.2 gives 20, which disables reduction, and 10 gives 1000, which disables expansion. The
		/// ruler is reset and vertices rebuilt because frame spacing changed.
		/// </summary>
		private void SetKeyframeScale()
		{
			int scale = (int)(nodes.FrameSpaceRate * 100 + 0.5f);
			ReductionBtn.Enabled = scale > 20;
			ExpansionBtn.Enabled = 1000 > scale;

			renderer_.ResetRuler(nodes.FrameSpaceRate);
			TimelineLifePanel.Refresh();

			this.Draw(null, true);
		}
		#endregion

		#region 選択かこい
		private void DrawSelectedBox()
		{
			if(input_.IsSelectedSpace)
			{
				SelectedBox box = input_.GetSelectedBox();

				RenderDeviceInterface rdi = RenderDeviceInterfaceManager.Interface;
				rdi.SetDepthTestType(DepthTestType.Always);//深度テストオフにしないと重なってるキーフレームにだけテストが通らない。
				this.renderer_.DrawSelectBox(box.StartX, box.StartY, 0, box.ScaleX, box.ScaleY);
			}
		}
		#endregion

		#region ライフタイム

		/// <summary>
		/// Draws the tick marks. frame_offset is the first frame scrolled into view and std_offset
		/// is the part-frame remainder. For example, with a unit of 10 and a scroll of 35, counter
		/// 0 is frame 3 at ruler_start - 5, which is skipped as lying left of the ruler.
		/// </summary>
		private void DrawLifeMeter(PaintEventArgs e, float unit, float ruler_width, int ruler_start)
		{
			int frame_offset = (int)(HScrollBar.Value / unit);
			int std_offset = (int)(HScrollBar.Value % unit);

			System.Drawing.Point begin_pos = new System.Drawing.Point();
			System.Drawing.Point end_pos = new System.Drawing.Point();
			int x;
			int counter = 0;
			int draw_span = 10;

			// Lower zoom draws fewer ticks; for example, a rate of 0.8 draws every fifth frame.
			if(nodes.FrameSpaceRate < 0.5f)
			{
				draw_span = 10;
			}
			else if(nodes.FrameSpaceRate < 1.0f)
			{
				draw_span = 5;
			}
			else if(nodes.FrameSpaceRate < 2.0f)
			{
				draw_span = 2;
			}
			else
			{
				draw_span = 1;
			}

			while(ruler_width > (x = ((int)(counter * unit) + ruler_start) - std_offset))//横スクロールが0の時の場所だからいろいろ足す必要がある
			{
				if(ruler_start <= x)
				{
					int line = counter + frame_offset; // 0からスタートでいい
					if(line % draw_span == 0)
					{
						int len;
						// Tick length marks its frame: 15 for multiples of 50, 8 for other
						// multiples of 5, and 5 otherwise. The start and end frames are drawn in
						// red and thicker.
						if(line % 5 == 0)
						{
							if(line % 50 == 0)
							{
								len = 15;
							}
							else
							{
								len = 8;
							}
						}
						else
						{
							len = 5;
						}
						begin_pos.X = x;
						begin_pos.Y = TimelineLifePanel.Height;
						end_pos.X = x;
						end_pos.Y = TimelineLifePanel.Height - len;
						if(line == PlayManager.Instance.StartFrame || line == PlayManager.Instance.EndFrame)
						{
							e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Red, 3), begin_pos, end_pos);
						}
						else
						{
							e.Graphics.DrawLine(Pens.Black, begin_pos, end_pos);
						}
					}
				}
				++counter;
			}
		}

		/// <summary>
		/// Draws frame numbers using the same position mapping as DrawLifeMeter, with wider label
		/// spacing.
		/// </summary>
		private void DrawLifeMeterValue(PaintEventArgs e, float unit, float ruler_width, int ruler_start)
		{
			int x;
			int counter = 0;
			int draw_span = 40;
			int frame_offset = (int)(HScrollBar.Value / unit);
			int std_offset = (int)(HScrollBar.Value % unit);
			System.Drawing.Point value_pos = new System.Drawing.Point();

			if(nodes.FrameSpaceRate < 0.5f)
			{
				draw_span = 50;
			}
			else if(nodes.FrameSpaceRate < 1.0f)
			{
				draw_span = 20;
			}
			else if(nodes.FrameSpaceRate < 2.0f)
			{
				draw_span = 10;
			}
			else if(nodes.FrameSpaceRate < 4.0f)
			{
				draw_span = 5;
			}
			else if(nodes.FrameSpaceRate < 8.0f)
			{
				draw_span = 2;
			}
			else
			{
				draw_span = 1;
			}

			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			while(ruler_width > (x = ((int)(counter * unit) + ruler_start) - std_offset))//横スクロールが0の時の場所だからいろいろ足す必要がある
			{
				if(ruler_start <= x)
				{
					int line = counter + frame_offset; // 0からスタートでいい
					if(line % draw_span == 0)
					{
						int x_offset;
						if(line == 0)
						{
							x_offset = 4;
						}
						else
						{
							// Shifts labels left by 4 pixels for each digit after the first: frame
							// 5 shifts by 0, 50 by 4 and 500 by 8. Frame 0 uses a fixed 4 because
							// Log10(0) is undefined.
							x_offset = (int)System.Math.Log10(line) * 4;
						}
						value_pos.X = x - x_offset;
						value_pos.Y = 2;//目で計ったオフセット

						if(line == PlayManager.Instance.StartFrame || line == PlayManager.Instance.EndFrame)
						{
							e.Graphics.DrawString(line.ToString(), TimelineLifePanel.Font, Brushes.Red, value_pos);
						}
						else
						{
							e.Graphics.DrawString(line.ToString(), TimelineLifePanel.Font, Brushes.Black, value_pos);
						}
					}
				}
				++counter;
			}
		}

		/// <summary>
		/// Centres the pointer icon on the current frame and only draws it when any part of it
		/// falls inside the visible span.
		/// </summary>
		private void DrawLifePointer(PaintEventArgs e, float unit, float ruler_width, int ruler_start)
		{
			//ポインタ描画
			int half_icon_width = this.life_pointer_icon_.Width / 2;
			int frame_pos = (int)((current_frame_ * unit) - half_icon_width);
			if((HScrollBar.Value - half_icon_width) <= frame_pos && frame_pos < (HScrollBar.Value + ruler_width))
			{
				int pos_x = frame_pos - HScrollBar.Value + ruler_start + 1;
				e.Graphics.DrawImage(this.life_pointer_icon_,
					pos_x, TimelineLifePanel.Height - life_pointer_icon_.Height,
					life_pointer_icon_.Width, life_pointer_icon_.Height);
			}
		}

		/// <summary>
		/// Ticks, labels and pointer are drawn in this order so the pointer is painted over the
		/// ruler.
		/// </summary>
		private void TimelineLifePanel_Paint(object sender, PaintEventArgs e)
		{
			float unit = TimelineViewFrameBoxUnit;
			float ruler_width = this.TimelineLifePanel.Width;
			int ruler_start = renderer_.TagWidth + renderer_.ValueWidth;//メインパネルのタイトルとキーフレームがはじめるスタート地点

			DrawLifeMeter(e, unit, ruler_width, ruler_start);
			DrawLifeMeterValue(e, unit, ruler_width, ruler_start);
			DrawLifePointer(e, unit, ruler_width, ruler_start);
		}

		/// <summary>
		/// Updates both the local copy and PlayManager, then redraws the ruler and the scene view.
		/// </summary>
		private void ApplyCurrentFrame(int frame)
		{
			PlayManager.Instance.CurrentFrame = current_frame_ = frame;
			TimelineLifePanel.Refresh();

			RepaintDetail rd = new RepaintDetail();
			rd.SceneView = true;
			ApplicationManager.Instance.Repaint(rd);
		}

		/// <summary>
		/// Invalidate queues the ruler repaint rather than painting at once like
		/// ApplyCurrentFrame's Refresh.
		/// </summary>
		public void DrawCurentFrame(int frame)
		{
			// フレームを移動する
			current_frame_ = frame;
			this.Draw(null, false);
			TimelineLifePanel.Invalidate();
		}
		#endregion

		#region 拡縮
		public void ScaleUp()
		{

			// Zoom moves in steps of 0.2 and is rounded to two decimals so repeated steps do not
			// drift; it is capped at 10.
			nodes.FrameSpaceRate = (float)System.Math.Round(nodes.FrameSpaceRate + 0.2f, 2, MidpointRounding.AwayFromZero);
			if(10 <= nodes.FrameSpaceRate)
			{
				nodes.FrameSpaceRate = 10;
			}
			this.SetKeyframeScale();
		}
		public void ScaleDown()
		{

			// Floored at 0.2, the lowest rate SetKeyframeScale still treats as valid.
			nodes.FrameSpaceRate = (float)System.Math.Round(nodes.FrameSpaceRate - 0.2f, 2, MidpointRounding.AwayFromZero);
			if(nodes.FrameSpaceRate <= 0.2f)
			{
				nodes.FrameSpaceRate = 0.2f;
			}
			this.SetKeyframeScale();
		}
		public void ScaleReset()
		{
			this.nodes.FrameSpaceRate = 1.0f;
			this.SetKeyframeScale();
		}
		/// <summary>
		/// Runs inside an undo group so expanding every row can be undone as one step.
		/// </summary>
		public void NodeExpansionBtn_Click(object sender, EventArgs e)
		{
			using(var g = new UndoGroup(true, TimelineString.TimelineCollapseExpand))
			{
				this.nodes.ExpansionAllNode(true);
				this.Draw(null, true);
			}
		}
		public void NodeCollapseBtn_Click(object sender, EventArgs e)
		{
			using(var g = new UndoGroup(true, TimelineString.TimelineCollapseExpand))
			{
				this.nodes.ExpansionAllNode(false);
				this.Draw(null, true);
			}
		}

		/// <summary>
		/// Applies auto-expansion of the selected nodes before the normal refresh repaints.
		/// </summary>
		public override void Refresh()
		{
			this.ExpansionSelectedNodes();
			base.Refresh();
		}
		public void ExpansionSelectedNodes()
		{
			// Does nothing unless auto-expansion is turned on.
			if(ApplicationManager.Instance.IsTimelineAutoExpantion)
			{
				var selected_nodes = SolutionManager.Instance.SelectedNode;
				this.nodes.ExpansionAllNode(selected_nodes.ToArray(), true);
			}
		}


		#endregion

		#region Visivilly
		private void XR_VisibilityCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			renderer_.VisibleXR = XR_VisibilityCheckBox.Checked;
			TimelineRepaintDetail detail = new TimelineRepaintDetail();
			detail.TimelineView = true;
			detail.TimelineView_BuildVertex = false;
			ApplicationManager.Instance.Repaint(detail);
		}

		private void YG_VisibilityCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			renderer_.VisibleYG = YG_VisibilityCheckBox.Checked;
			TimelineRepaintDetail detail = new TimelineRepaintDetail();
			detail.TimelineView = true;
			detail.TimelineView_BuildVertex = false;
			ApplicationManager.Instance.Repaint(detail);
		}

		private void ZB_VisibilityCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			renderer_.VisibleZB = ZB_VisibilityCheckBox.Checked;
			TimelineRepaintDetail detail = new TimelineRepaintDetail();
			detail.TimelineView = true;
			detail.TimelineView_BuildVertex = false;
			ApplicationManager.Instance.Repaint(detail);
		}

		private void FrameDisplayCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Stores the setting in ApplicationManager and in the renderer in a single assignment.
			ApplicationManager.Instance.IsTimelineKeyframeFrameDisplayded = renderer_.IsFrameDisplay = FrameDisplayCheckBox.Checked;
			TimelineRepaintDetail detail = new TimelineRepaintDetail();
			detail.TimelineView = true;
			detail.TimelineView_BuildVertex = false;
			ApplicationManager.Instance.Repaint(detail);
		}
		#endregion

		private void SnapCheckBox_Click(object sender, EventArgs e)
		{
			ApplicationManager.Instance.IsTimelineKeyframeSnap = SnapCheckBox.Checked;
		}

		/// <summary>
		/// CheckOnClick has already toggled Checked when Click fires, so the new state is stored
		/// before refreshing.
		/// </summary>
		private void NodeAutoExpansionBtn_Click(object sender, EventArgs e)
		{
			ApplicationManager.Instance.IsTimelineAutoExpantion = NodeAutoExpansionBtn.Checked;
			this.Refresh();
			this.Invalidate();
		}


		/// <summary>
		/// Scales the scroll by the zoom ratio so the visible frame stays in place. For example, a
		/// rate of 1, a slider value of 2 and a scroll of 300 give 600.
		/// </summary>
		private void ScaleSlider_ValueChanged(object sender, EventArgs e)
		{
			float ratio_value = (float)ScaleSlider.Value / this.nodes.FrameSpaceRate;
			float scroll = this.HScrollBar.Value * ratio_value;
			this.HScrollBar.Value = (int)System.Math.Min(System.Math.Max(scroll, this.HScrollBar.Minimum), this.HScrollBar.Maximum);
			this.nodes.FrameSpaceRate = (float)ScaleSlider.Value;
			this.SetKeyframeScale();
		}

		/// <summary>
		/// The dialog runs inside an undo group. If it returns anything other than OK while the
		/// group stack is not empty, Undo(1) removes the changes made in the dialog after the group
		/// closes.
		/// </summary>
		private void ProcessCycleCurveForm()
		{
			bool is_no_change = false;
			using(var g = new UndoGroup(true, TimelineString.TimelineEdit))
			{
				using(var form = new TimelineViewEditCycleCurveForm(this.nodes))
				{
					is_no_change = form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK;
				}

				//GroupStackが0のときは強制的にOKにして更新する
				if(UndoManager.Instance.GroupUndoStackCount == 0)
				{
					is_no_change = true;
				}
			}
			if(!is_no_change)
			{
				UndoManager.Instance.Undo(1);
			}
		}

		/// <summary>
		/// Same undo handling as ProcessCycleCurveForm, for the noise curve dialog.
		/// </summary>
		private void ProcessNoizeCurveForm()
		{
			bool is_no_change = false;
			using(var g = new UndoGroup(true, TimelineString.TimelineEdit))
			{
				using(var form = new TimelineViewEditNoiseCurveForm(this.nodes))
				{
					is_no_change = form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK;
				}

				//GroupStackが0のときは強制的にOKにして更新する
				if(UndoManager.Instance.GroupUndoStackCount == 0)
				{
					is_no_change = true;
				}
			}

			if(!is_no_change)
			{
				UndoManager.Instance.Undo(1);
			}
		}


		private void CycleCurveEdit_Click(object sender, EventArgs e)
		{
			ProcessCycleCurveForm();
		}

		private void NoizeCurveEdit_Click(object sender, EventArgs e)
		{
			ProcessNoizeCurveForm();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Scroll bar maxima of 1000 are only a starting range until the first Draw. ViewPanel
		/// turns off double buffering and background fill because the render device draws into its
		/// handle, while the GDI-drawn ruler keeps both on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimelineView));
			this.HScrollBar = new System.Windows.Forms.HScrollBar();
			this.VScrollBar = new System.Windows.Forms.VScrollBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.ViewPanel = new Fenvarex.Control.PaintPanel();
			this.TimelineLifePanel = new Fenvarex.Control.PaintPanel();
			this.Header = new Fenvarex.Control.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.ReductionBtn = new System.Windows.Forms.ToolStripButton();
			this.ExpansionBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.NodeExpansionBtn = new System.Windows.Forms.ToolStripButton();
			this.NodeReductionBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.NodeAutoExpansionBtn = new System.Windows.Forms.ToolStripButton();
			this.ZB_VisibilityCheckBox = new ToolStripCheckBox();
			this.YG_VisibilityCheckBox = new ToolStripCheckBox();
			this.XR_VisibilityCheckBox = new ToolStripCheckBox();
			this.FrameDisplayCheckBox = new ToolStripCheckBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.CycleCurveEdit = new System.Windows.Forms.ToolStripButton();
			this.SnapCheckBox = new ToolStripCheckBox();
			this.ScaleSlider = new ToolStripSlider();
			this.NoizeCurveEdit = new System.Windows.Forms.ToolStripButton();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// HScrollBar
			// 
			resources.ApplyResources(this.HScrollBar, "HScrollBar");
			this.HScrollBar.Maximum = 1000;
			this.HScrollBar.Name = "HScrollBar";
			this.HScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBar_Scroll);
			// 
			// VScrollBar
			// 
			resources.ApplyResources(this.VScrollBar, "VScrollBar");
			this.VScrollBar.Maximum = 1000;
			this.VScrollBar.Name = "VScrollBar";
			this.VScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBar_Scroll);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.HScrollBar);
			this.panel1.Controls.Add(this.panel2);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.ViewPanel);
			this.panel3.Controls.Add(this.VScrollBar);
			this.panel3.Controls.Add(this.TimelineLifePanel);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// ViewPanel
			// 
			resources.ApplyResources(this.ViewPanel, "ViewPanel");
			this.ViewPanel.DoubleBuffered = false;
			this.ViewPanel.FillBackground = false;
			this.ViewPanel.Name = "ViewPanel";
			// 
			// TimelineLifePanel
			// 
			resources.ApplyResources(this.TimelineLifePanel, "TimelineLifePanel");
			this.TimelineLifePanel.DoubleBuffered = true;
			this.TimelineLifePanel.FillBackground = true;
			this.TimelineLifePanel.Name = "TimelineLifePanel";
			this.TimelineLifePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.TimelineLifePanel_Paint);
			// 
			// Header
			// 
			this.Header.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Header.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			resources.ApplyResources(this.Header, "Header");
			this.Header.DoubleBuffered = false;
			this.Header.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.Header.Name = "Header";
			this.Header.TabStop = false;
			this.Header.UseCompatibleStateImageBehavior = false;
			this.Header.View = System.Windows.Forms.View.Details;
			this.Header.VirtualMode = true;
			this.Header.VisibleScrollBar = false;
			this.Header.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.Header_ColumnWidthChanged);
			this.Header.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.Header_ColumnWidthChanging);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReductionBtn,
            this.ExpansionBtn,
            this.toolStripSeparator1,
            this.NodeExpansionBtn,
            this.NodeReductionBtn,
            this.toolStripSeparator3,
            this.NodeAutoExpansionBtn,
            this.ZB_VisibilityCheckBox,
            this.YG_VisibilityCheckBox,
            this.XR_VisibilityCheckBox,
            this.FrameDisplayCheckBox,
            this.toolStripSeparator2,
            this.CycleCurveEdit,
            this.SnapCheckBox,
            this.ScaleSlider,
            this.NoizeCurveEdit});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// ReductionBtn
			// 
			this.ReductionBtn.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.ReductionBtn, "ReductionBtn");
			this.ReductionBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ReductionBtn.Image = Fenvarex.BM.IdeCore.Properties.Resources.timeline_reduction_icon;
			this.ReductionBtn.Name = "ReductionBtn";
			this.ReductionBtn.Click += new System.EventHandler(this.ReductionBtn_Click);
			// 
			// ExpansionBtn
			// 
			this.ExpansionBtn.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.ExpansionBtn, "ExpansionBtn");
			this.ExpansionBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ExpansionBtn.Image = Fenvarex.BM.IdeCore.Properties.Resources.timeline_expansion_icon;
			this.ExpansionBtn.Name = "ExpansionBtn";
			this.ExpansionBtn.Click += new System.EventHandler(this.ExpansionBtn_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// NodeExpansionBtn
			// 
			this.NodeExpansionBtn.BackColor = System.Drawing.SystemColors.Control;
			this.NodeExpansionBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.NodeExpansionBtn.Image = Fenvarex.BM.IdeCore.Properties.Resources.inspector_all_open;
			resources.ApplyResources(this.NodeExpansionBtn, "NodeExpansionBtn");
			this.NodeExpansionBtn.Name = "NodeExpansionBtn";
			this.NodeExpansionBtn.Click += new System.EventHandler(this.NodeExpansionBtn_Click);
			// 
			// NodeReductionBtn
			// 
			this.NodeReductionBtn.BackColor = System.Drawing.SystemColors.Control;
			this.NodeReductionBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.NodeReductionBtn.Image = Fenvarex.BM.IdeCore.Properties.Resources.inspector_all_close;
			resources.ApplyResources(this.NodeReductionBtn, "NodeReductionBtn");
			this.NodeReductionBtn.Name = "NodeReductionBtn";
			this.NodeReductionBtn.Click += new System.EventHandler(this.NodeCollapseBtn_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// NodeAutoExpansionBtn
			// 
			this.NodeAutoExpansionBtn.CheckOnClick = true;
			this.NodeAutoExpansionBtn.Image = Fenvarex.BM.IdeCore.Properties.Resources.inspector_auto_expand;
			resources.ApplyResources(this.NodeAutoExpansionBtn, "NodeAutoExpansionBtn");
			this.NodeAutoExpansionBtn.Name = "NodeAutoExpansionBtn";
			this.NodeAutoExpansionBtn.Click += new System.EventHandler(this.NodeAutoExpansionBtn_Click);
			// 
			// ZB_VisibilityCheckBox
			// 
			this.ZB_VisibilityCheckBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.ZB_VisibilityCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.ZB_VisibilityCheckBox.Checked = false;
			resources.ApplyResources(this.ZB_VisibilityCheckBox, "ZB_VisibilityCheckBox");
			this.ZB_VisibilityCheckBox.Name = "ZB_VisibilityCheckBox";
			this.ZB_VisibilityCheckBox.CheckedChanged += new System.EventHandler(this.ZB_VisibilityCheckBox_CheckedChanged);
			// 
			// YG_VisibilityCheckBox
			// 
			this.YG_VisibilityCheckBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.YG_VisibilityCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.YG_VisibilityCheckBox.Checked = false;
			resources.ApplyResources(this.YG_VisibilityCheckBox, "YG_VisibilityCheckBox");
			this.YG_VisibilityCheckBox.Name = "YG_VisibilityCheckBox";
			this.YG_VisibilityCheckBox.CheckedChanged += new System.EventHandler(this.YG_VisibilityCheckBox_CheckedChanged);
			// 
			// XR_VisibilityCheckBox
			// 
			this.XR_VisibilityCheckBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.XR_VisibilityCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.XR_VisibilityCheckBox.Checked = false;
			resources.ApplyResources(this.XR_VisibilityCheckBox, "XR_VisibilityCheckBox");
			this.XR_VisibilityCheckBox.Name = "XR_VisibilityCheckBox";
			this.XR_VisibilityCheckBox.CheckedChanged += new System.EventHandler(this.XR_VisibilityCheckBox_CheckedChanged);
			// 
			// FrameDisplayCheckBox
			// 
			this.FrameDisplayCheckBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.FrameDisplayCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.FrameDisplayCheckBox.Checked = false;
			resources.ApplyResources(this.FrameDisplayCheckBox, "FrameDisplayCheckBox");
			this.FrameDisplayCheckBox.Name = "FrameDisplayCheckBox";
			this.FrameDisplayCheckBox.CheckedChanged += new System.EventHandler(this.FrameDisplayCheckBox_CheckedChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// CycleCurveEdit
			// 
			this.CycleCurveEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.CycleCurveEdit, "CycleCurveEdit");
			this.CycleCurveEdit.Name = "CycleCurveEdit";
			this.CycleCurveEdit.Click += new System.EventHandler(this.CycleCurveEdit_Click);
			// 
			// SnapCheckBox
			// 
			this.SnapCheckBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.SnapCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.SnapCheckBox.Checked = false;
			resources.ApplyResources(this.SnapCheckBox, "SnapCheckBox");
			this.SnapCheckBox.Name = "SnapCheckBox";
			this.SnapCheckBox.Click += new System.EventHandler(this.SnapCheckBox_Click);
			// 
			// ScaleSlider
			// 
			this.ScaleSlider.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.ScaleSlider, "ScaleSlider");
			this.ScaleSlider.Name = "ScaleSlider";
			this.ScaleSlider.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ScaleSlider.ValueChanged += new System.EventHandler(this.ScaleSlider_ValueChanged);
			// 
			// NoizeCurveEdit
			// 
			this.NoizeCurveEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.NoizeCurveEdit, "NoizeCurveEdit");
			this.NoizeCurveEdit.Name = "NoizeCurveEdit";
			this.NoizeCurveEdit.Click += new System.EventHandler(this.NoizeCurveEdit_Click);
			// 
			// TimelineView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Header);
			this.Controls.Add(this.toolStrip1);
			this.Name = "TimelineView";
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
