/*
 * Shows one node in a timeline view as a life bar that runs from the node's active start for its
 * life. Below the bar is a collapsible list of curve panels, built by reflection from the node's
 * parameter storage. Each drawing pass walks the panels from top to bottom, adding up each panel's
 * height into a y offset. Mouse handlers treat y between 0 and the frame box height as the header
 * row and send other rows to a panel through ExecuteParamRow, which passes each panel its top
 * offset. Dragging the bar stores the starting values in DragLifeBar; Dragging then recomputes
 * ActiveStart and Life from the total pixel movement inside a node edit command.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
	public class TimelineNode : TimelineNodeBase, DragableInterface
	{
		/// <summary>
		/// Snapshot of ActiveStart and Life taken when a drag begins. Dragging always computes from
		/// these values plus the total movement, so rounding does not build up across move events.
		/// </summary>
		private class DragDetail : DragDetailBase
		{
			public int ActiveStart { get; set; }
			public int Life { get; set; }
		}

		public enum ExpanderType
		{
			Node = 0,
			Param,
		}

		#region プロパティ {
		/// <summary>
		/// Node whose parameters this row reads and writes; set only in the constructor.
		/// </summary>
		public NodeBase DataNode { get; private set; }
		

		private TimelineLifeBar lifeBar;
		private DeviceObjectLine breakLine;
		/// <summary>
		/// Zoom factor; its setter recomputes FrameWidthUnit. It stays 0 until that setter is used,
		/// because the constructor sets FrameWidthUnit directly.
		/// </summary>
		private float frameSpaceRate;
		/// <summary>
		/// Filled with Insert(0, ...), so panels appear in the reverse of reflection order; every y
		/// walk below relies on this list order.
		/// </summary>
		private List<TimelineCurvePanelBase> panelList = new List<TimelineCurvePanelBase>();
		public List<TimelineCurvePanelBase> PanelList
		{
			get
			{
				return panelList;
			}
		}

		/// <summary>
		/// Header height plus every panel's height when expanded. Example: with a header of 20 and
		/// panels of 30 and 40, this gives 90 when expanded and 20 when collapsed.
		/// </summary>
		public override int PanelHeight
		{
			get
			{
				int height = Const.Size.TimelineViewFrameBoxHeight;
				if(IsExpanded) height += panelList.Aggregate(0, (sum, value) => sum + value.PanelHeight);
				return height;
			}
		}

		public override bool IsExpanded
		{
			get { return DataNode.IsExpanded; }
			set
			{
				// Expansion is stored on the data node and changed through the edit command, not
				// held in this object.
				cmd.run.Node.Edit(DataNode, node => node.IsExpanded = value);
			}
		}
		public override int ActiveStart
		{
			get { return DataNode.UberParam.Basic_Basic_ActiveStart; }
			set
			{
				// Negative starts are clamped to 0; the same clamp guards the other three setters.
				DataNode.UberParam.Basic_Basic_ActiveStart = System.Math.Max(0, value);
			}
		}
		public override int ActiveStartRange
		{
			get { return DataNode.UberParam.Basic_Basic_ActiveStartRange; }
			set
			{
				DataNode.UberParam.Basic_Basic_ActiveStartRange = System.Math.Max(0, value);
			}
		}
		public override int Life
		{
			get
			{
				// For a field node with a parent, the getter reports the parent's life, while the
				// setter still writes the node's own value.
				if(DataNode.IsFieldNode && DataNode.Parent != null) return ((NodeBase)DataNode.Parent).UberParam.Basic_Basic_Life;
				else return DataNode.UberParam.Basic_Basic_Life;
			}
			set
			{
				DataNode.UberParam.Basic_Basic_Life = System.Math.Max(0, value);
			}
		}
		public override int LifeRange
		{
			get { return DataNode.UberParam.Basic_Basic_LifeRange; }
			set
			{
				DataNode.UberParam.Basic_Basic_LifeRange = System.Math.Max(0, value);
			}
		}
		public override void Dragging(DragDetailBase detail, int move_diff_x, int move_diff_y, float rotate_offset)
		{
			cmd.run.Node.Edit(DataNode, n =>
			{
				// Pixel movement becomes whole frames, truncated toward zero. Example:
				// FrameWidthUnit 10 and move_diff_x 25 give work 2; -25 gives -2.
				int work = (int)(move_diff_x / FrameWidthUnit);
				DragDetail dd = (DragDetail)detail;
				switch (dd.Type)
				{
					case DragDetailBase.TypeConst.ResizeL:

						// With a snapshot of start 5 and life 10, work 2 gives start 3 and life
						// 12, so the far end stays at frame 15.
						ActiveStart = dd.ActiveStart - work;
						// Life is adjusted only while the new start is non-negative. Past that
						// point the start clamps at 0 and life keeps its last value, so the far
						// end does not move.
						if (0 <= dd.ActiveStart - work)
						{
							this.Life = dd.Life + work;
						}
						break;
					case DragDetailBase.TypeConst.ResizeR:
						// Example: a life of 10 with work 2 becomes 8; the start is untouched.
						this.Life = dd.Life - work;
						break;

					case DragDetailBase.TypeConst.Move:
						ActiveStart = dd.ActiveStart - work;
						break;
				}
				// A life of 0 or less (the setter clamps negatives to 0) is raised to one frame,
				// so the bar never vanishes.
				if (this.Life <= 0)
				{
					this.Life = 1;
				}
				// Both views repaint, because the node's timing also affects the scene.
				var rd = new RepaintDetail();
				rd.TimelineView = true;
				rd.SceneView = true;
				ApplicationManager.Instance.Repaint(rd);
			});
		}

		public override void DragEnd(DragDetailBase detail)
		{
			// Runs once the drag finishes, so the inspector shows the final start and life.
			ApplicationManager.Instance.RefreshInspectorContainer();
		}

		public override void CollectParam(List<TimelineCurvePanelBase> dst)
		{
			foreach (var panel in panelList)
			{
				dst.Add(panel);
			}
		}
		#endregion プロパティ }




		#region 生成 破棄 {
		public TimelineNode(TimelineViewRenderer renderer, NodeBase src)
			: base(renderer)
		{
			DataNode = src;
			FrameWidthUnit = Const.Size.TimelineViewFrameBoxWidth;

			{
				// The fill colour depends on whether the node is the project, a ControlNull node,
				// or any other node. The move colour scales each RGB channel of the fill by 1.75
				// and keeps its alpha.
				ColorRGBA cfill = (DataNode is EffectProject) ? Const.Color.TimelineLifeBarFill_Project : (DataNode.UberParam.Basic_Meta_NodeType == Enums.NodeType.ControlNull) ? Const.Color.TimelineLifeBarFill_Parent : Const.Color.TimelineLifeBarFill_Child;
				ColorRGBA moveBarColor = new ColorRGBA(cfill.r_ * 1.75f, cfill.g_ * 1.75f, cfill.b_ * 1.75f, cfill.a_);
				lifeBar = new TimelineLifeBar(
					 moveBarColor,
					 cfill,
					 Const.Color.TimelineLifeBarEdge);
			}

			{
				// add breakline
				uint color = Const.Color.TimelineViewBreakline.BGRA32;
				// Vertical line at local x 0, from y -10000 to 10000, so it spans the view at any
				// scroll position.
				LinePoint[] fp = new LinePoint[2];
				fp[0].Set(0f, -10000f, Const.Depth.TimelineViewBreakline, color);
				fp[1].Set(0f, 10000f, Const.Depth.TimelineViewBreakline, color);
				breakLine = new DeviceObjectLine();
				breakLine.Create(fp, 0u);
			}

			// Each property whose type derives from CurveBase is a panel candidate. The [0] index
			// needs both the DataNodeParameter and TypeFilter attributes to be present on it.
			foreach (var property in DataNode.UberParam.GetType().GetProperties())
			{
				if (property.PropertyType.IsSubclassOf(typeof(CurveBase)))
				{
                    var dataNodeParam = DotNet.Instance.GetCustomAttributes<DataNodeParameterAttribute>(property)[0];
                    // Skips curves that do not apply to this kind of node, as judged from its
                    // DataNodeParameterString.
                    if (dataNodeParam.IsContains(DataNode.DataNodeParameterString))
                    {
						var attr_tf = DotNet.Instance.GetCustomAttributes<TypeFilterAttribute>(property)[0];
                        if (attr_tf.SourceName != null)
                        {
							var src_prop = DotNet.Instance.GetProperty<UberParamStorage>(attr_tf.SourceName);
							// The filter reads another storage property, named by SourceName, as
							// an int and drops this curve when that value disables it.
							if (attr_tf.IsEnable((int)src_prop.GetValue(DataNode.UberParam, null)) == false)
							{
								continue;
							}
                        }

                        // Only these four curve types get a panel; a CurveBase property of any
                        // other type is passed over.
                        if (property.PropertyType == typeof(Curve<Vector1>))
                        {
                            panelList.Insert(0, new TimelineCurvePanel<Vector1>(this, property, DataNode.UberParam));
                        }
                        else if (property.PropertyType == typeof(Curve<Vector2>))
                        {
                            panelList.Insert(0, new TimelineCurvePanel<Vector2>(this, property, DataNode.UberParam));
                        }
                        else if (property.PropertyType == typeof(Curve<Vector3>))
                        {
                            panelList.Insert(0, new TimelineCurvePanel<Vector3>(this, property, DataNode.UberParam));
                        }
                        else if (property.PropertyType == typeof(Curve<ColorRGBA>))
                        {
                            panelList.Insert(0, new TimelineCurvePanel<ColorRGBA>(this, property, DataNode.UberParam));
                        }
                    }
                }
			}
		}
		#endregion 生成 破棄 }



		#region 描画 {
		/// <summary>
		/// Releases the bar, the break line and every panel.
		/// </summary>
		public override void Dispose()
		{
			this.lifeBar.Dispose();
			this.breakLine.Dispose();
			this.panelList.ForEach(panel => panel.Dispose());
		}

		public override void DrawTag(TimelineViewRenderer renderer, float x, float y)
		{
			RenderDeviceInterface device = RenderDeviceInterfaceManager.Interface;
			// Indent is 12 pixels per generation beyond the first. Example: generation 3 gives 24.
			int indent = (DataNode.GenerationCount - 1) * 12;
			x -= 20f;
			device.Set2DViewMatrix(x - indent, y, 0f);
			DrawExpander(ExpanderType.Node, 0f, 0f, Const.Depth.TimelineViewTag, IsExpanded);
			Renderer.DrawString(0f, 0f, Const.Depth.TimelineViewTag, DataNode.Name);
			if (IsExpanded)
			{
				x -= 20f;
				y += Const.Size.TimelineViewFrameBoxHeight;
				// Panels entirely above the view (bottom below 0) are not drawn but still advance
				// y. The loop stops after drawing the first panel that reaches past ViewHeight.
				foreach (var panel in panelList)
				{
					float bottom = y + panel.PanelHeight;
					if (0f <= bottom)
					{
						device.Set2DViewMatrix(x - indent, y, 0f);
						panel.DrawTag(renderer);
						if (renderer.ViewHeight < bottom) break;
					}
					y = bottom;
				}
			}
		}

		public override void DrawValue(TimelineViewRenderer renderer, float x, float y)
		{
			RenderDeviceInterface device = RenderDeviceInterfaceManager.Interface;
			if (IsExpanded)
			{
				y += Const.Size.TimelineViewFrameBoxHeight;
				foreach (var panel in panelList)
				{
					float bottom = y + panel.PanelHeight;
					if (0f <= bottom)
					{
						// A value is drawn only for panels with an active key (ActiveKeyId of 0 or
						// more).
						if (0 <= panel.ActiveKeyId)
						{
							device.Set2DViewMatrix(x, y, 0f);
							panel.DrawValue(renderer);
						}
						if (renderer.ViewHeight < bottom) break;
					}
					y = bottom;
				}
			}
		}

		public override void DrawFrame(TimelineViewRenderer renderer, float x, float y, RepaintDetail repaint_detail, bool build_vertex)
		{
			RenderDeviceInterface device = RenderDeviceInterfaceManager.Interface;
			y += Const.Size.TimelineViewBaseFrameHeightInterval;
			device.Set2DViewMatrix(x, y, 0f);

			float life = Life;
			// This is twice the bar's midpoint in frames. Example: unit 10, start 4 and life 6
			// give center 14, translate 70 and scale 30, matching LifeBarLeftX 40 and
			// LifeBarRightX 100.
			float center = life + ActiveStartHierarchy * 2f;
			Matrix44 matrix = new Matrix44();
			matrix.set_scale(FrameWidthUnit * 0.5f * life, Const.Size.TimelineViewLifeBarHeight * 0.5f, 1f);
			matrix.set_translate(FrameWidthUnit * 0.5f * center, Const.Size.TimelineViewLifeBarHeight * 0.5f, 0f);
			lifeBar.SetMatrix(matrix);
			lifeBar.Draw();

			if (IsExpanded)
			{
				y += Const.Size.TimelineViewLifeBarHeight;
				foreach (var panel in panelList)
				{
					float bottom = y + panel.PanelHeight;
					// When building vertices, every panel is processed regardless of whether it is
					// visible, and the early break is skipped.
					if (build_vertex || 0f <= bottom)
					{
						panel.Draw(renderer, x, y, repaint_detail, build_vertex);
						if (!build_vertex && renderer.ViewHeight < bottom) break;
					}
					y = bottom;
				}
			}
		}
		#endregion 描画 }


		/// <summary>
		/// Field nodes take the parent's hierarchy start, the same way Life defers to the parent.
		/// </summary>
		public int ActiveStartHierarchy
		{
			get
			{
				if(DataNode.IsFieldNode && DataNode.Parent != null) return ((NodeBase)DataNode.Parent).ActiveStartHierarchy;
				return DataNode.ActiveStartHierarchy;

			}
		}
		/// <summary>
		/// Pixels per frame; every frame-to-pixel conversion in this class multiplies by it.
		/// </summary>
		public float FrameWidthUnit { get; set; }
		public float FrameSpaceRate
		{
			get
			{
				return frameSpaceRate;
			}
			set
			{
				frameSpaceRate = value;
				FrameWidthUnit = Const.Size.TimelineViewFrameBoxWidth * frameSpaceRate;
			}
		}
		/// <summary>
		/// Adding 0.5 before the int cast rounds non-negative values to the nearest pixel. Example:
		/// 10 × 4 gives 40, and 10 × (4 + 6) gives 100.
		/// </summary>
		public int LifeBarLeftX { get { return (int)(FrameWidthUnit * ActiveStartHierarchy + 0.5f); } }
		public int LifeBarRightX { get { return (int)(FrameWidthUnit * (ActiveStartHierarchy + Life) + 0.5f); } }





		public void DrawString(float x, float y, float z, string str)
		{
			Renderer.DrawString(x, y, z, str);
		}
		public void DrawPicture(float x, float y, float z, string image_name)
		{
			Renderer.DrawPicture(x, y, z, image_name);
		}
		public void DrawRectangle(float x, float y, float w, float h)
		{
			Renderer.DrawRectangle(x, y, w, h);
		}



		public void DrawExpander(ExpanderType type, float x, float y, float z, bool is_expanded)
		{
			switch (type)
			{
				case ExpanderType.Node:
					// Icon sits 22 pixels left and 5 up of the given point; the open or closed
					// image follows is_expanded.
					DrawPicture(x + -22f, y + -5f, z, is_expanded ? "timeline_open" : "timeline_close");
					break;
				case ExpanderType.Param:
					DrawPicture(x + -22f, y + -5f, z, is_expanded ? "timeline_open_param" : "timeline_close_param");
					break;
			}
		}




		#region 
		delegate bool PredicateDelegate(int top, TimelineCurvePanelBase node);

		// return:処理済
		bool ExecuteParamRow(int mouse_y, PredicateDelegate predicate)
		{
			int top = Const.Size.TimelineViewFrameBoxHeight;
			foreach (var row in panelList)
			{
				int top_ = top;
				int bottom = top + row.PanelHeight;
				if (predicate(top_, row)) return true;
				top = bottom;
			}
			return false;
		}
		#endregion

		#region マウスクリック
		/// <summary>
		/// 展開ボタン処理
		/// </summary>
		public bool ClickLeftTag(int mouse_x, int mouse_y)
		{
			bool is_executed = false;

			cmd.run.Node.Edit(DataNode, n =>
			{
				// The header row (strictly between 0 and the box height) toggles expansion; panel
				// rows are reached only when the node is expanded.
				if (mouse_y > 0 && mouse_y < Const.Size.TimelineViewFrameBoxHeight)
				{
					IsExpanded = !IsExpanded;

					var rd = new RepaintDetail();
					rd.TimelineView = true;
					ApplicationManager.Instance.Repaint(rd);
					is_executed = true;
					return;
				}

				// Param Node
				if (IsExpanded)
				{
					is_executed = ExecuteParamRow(mouse_y,
						(int top, TimelineCurvePanelBase p) =>
						{
							// クリックで展開
							return p.ClickLeftTag(mouse_x, mouse_y - top);
						}
						);
				}
			});

			return is_executed;
		}

		public bool ClickLeftValue(int mouse_x, int mouse_y)
		{
			return true;
		}

		public void DragLifeBar(DragDetailBase.TypeConst ddt)
		{
			// Undefined means the press missed the bar, so nothing is registered.
			if (ddt != DragDetailBase.TypeConst.Undefined)
			{
				var dd = new DragDetail();
				dd.Type = ddt;
				dd.ActiveStart = ActiveStart;
				dd.Life = Life;

				AddDragObject(this, dd);
			}
		}



		/// <summary>
		/// Tagを押している時に呼ばれる
		/// </summary>
		public bool ClickLeftCurve(int mouse_x, int mouse_y)
		{
			bool is_executed = false;

			// Param Node
			if (IsExpanded)
			{
				is_executed = ExecuteParamRow(mouse_y,
					 (int top, TimelineCurvePanelBase p) =>
					 {
						 p.DisableSelectedKeyframeAll();
						 // x is made relative to the bar's left edge, and the rate is the fraction
						 // of the bar's width. Example: bar from 40 to 100 and mouse_x 70 give
						 // local x 30 and rate 0.5. Keyframe selection is cleared on each panel
						 // visited, even before the one that handles the click.
						 return p.ClickLeftCurve(mouse_x - LifeBarLeftX, mouse_y - top, ((mouse_x - LifeBarLeftX) / (float)(LifeBarRightX - LifeBarLeftX)));
					 }
					 );
			}

			if (is_executed == false)
			{
				if (mouse_y > 0 && mouse_y < Const.Size.TimelineViewFrameBoxHeight)
				{
					DragDetailBase.TypeConst ddt = DragDetailBase.TypeConst.Undefined;
					// Each edge zone is one frame wide. The left edge is tested first, so on a
					// one-frame bar a press anywhere on it resizes from the left.
					if (Arithmetic.IsBetween((float)mouse_x, LifeBarLeftX, LifeBarLeftX + FrameWidthUnit)) ddt = DragDetailBase.TypeConst.ResizeL;
					else if (Arithmetic.IsBetween((float)mouse_x, LifeBarRightX - FrameWidthUnit, LifeBarRightX)) ddt = DragDetailBase.TypeConst.ResizeR;
					else if (Arithmetic.IsBetween(mouse_x, LifeBarLeftX, LifeBarRightX)) ddt = DragDetailBase.TypeConst.Move;

					DragLifeBar(ddt);
					is_executed = true;
				}
			}

			return is_executed;
		}

		/// <summary>
		/// ダブルクリック　値を入力する
		/// </summary>
		public bool DoubleClickLeftCurve(int mouse_x, int mouse_y)
		{
			bool is_executed = false;

			// When collapsed, PanelHeight equals the header height, so only the header toggle can
			// be reached; when expanded, panel rows are tried.
			if (mouse_y > 0 && mouse_y < PanelHeight)
			{
				cmd.run.Node.Edit(DataNode, n =>
				{
					if (mouse_y > 0 && mouse_y < Const.Size.TimelineViewFrameBoxHeight)
					{
						IsExpanded = !IsExpanded;

						var rd = new RepaintDetail();
						rd.TimelineView = true;
						ApplicationManager.Instance.Repaint(rd);
						is_executed = true;
						return;
					}

					// Param Node
					is_executed = ExecuteParamRow(mouse_y,
						(int top, TimelineCurvePanelBase p) =>
						{
							return p.DoubleClickLeftCurve(mouse_x, mouse_y - top);
						}
					);
				});
			}

			return is_executed;
		}
		public int WidthRateToPixelX(float rate)
		{
			// Bar width in pixels, rounded, times the rate. Example: unit 10 and life 6 give 60,
			// so a rate of 0.25 gives 15.
			int lifeBarPixelWidth = (int)(FrameWidthUnit * Life + 0.5f);
			return (int)(lifeBarPixelWidth * rate);
		}
		public float WidthRateToBoxPixelX(float rate)
		{
			// Maps rate 0 to half a box width and rate 1 to the bar width minus half a box, so
			// keys map between the centres of the first and last frame boxes.
			return (FrameWidthUnit * Life - Fenvarex.Util.Const.Size.TimelineViewFrameBoxWidth) * rate + Fenvarex.Util.Const.Size.TimelineViewFrameBoxWidth / 2;
		}

		/// <summary>
		/// Tagを右クリックしている時に呼ばれる
		/// </summary>
		public bool ClickRightTag(int mouse_x, int mouse_y)
		{
			return true;
		}
		public bool ClickRightValue(int mouse_x, int mouse_y)
		{
			return true;
		}
		public bool ClickRightCurve(int mouse_x, int mouse_y)
		{
			bool is_executed = false;

			cmd.run.Node.Edit(DataNode, n =>
			{
				// 展開ボタン																	
				if (mouse_y > 0 && mouse_y < Const.Size.TimelineViewFrameBoxHeight)
				{
					SetPopupMenu(null);
					return;
				}

				if (IsExpanded)
				{
					is_executed = ExecuteParamRow(mouse_y, (int top, TimelineCurvePanelBase p) =>
					{
						p.DisableSelectedKeyframeAll();
						return p.ClickRightCurve(mouse_x - LifeBarLeftX, mouse_y - top, ((mouse_x - LifeBarLeftX) / (float)(LifeBarRightX - LifeBarLeftX)));
					}
					);
				}
			});

			return is_executed;
		}
		#endregion

		#region マウスカーソル
		delegate System.Windows.Forms.Cursor PredicateDelegateCursor(int top, TimelineCurvePanelBase node);
		/// <summary>
		/// Returns the first cursor other than Default that a panel offers, or Default when none
		/// does.
		/// </summary>
		System.Windows.Forms.Cursor ExecuteParamRowCursor(int mouse_y, PredicateDelegateCursor predicate)
		{
			System.Windows.Forms.Cursor ret = System.Windows.Forms.Cursors.Default;
			int top = Const.Size.TimelineViewFrameBoxHeight;
			foreach (var row in panelList)
			{
				int top_ = top;
				int bottom = top + row.PanelHeight;
				var cursor = predicate(top_, row);
				if (cursor != System.Windows.Forms.Cursors.Default)
				{
					ret = cursor;
					break;
				}
				top = bottom;
			}
			return ret;
		}

		public System.Windows.Forms.Cursor OnMouseMoveTag(int mouse_x, int mouse_y)
		{
			if (mouse_y > 0 && mouse_y < Const.Size.TimelineViewFrameBoxHeight)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
			}
			else
			{
				System.Windows.Forms.Cursor.Current = ExecuteParamRowCursor(mouse_y,
					 (int top, TimelineCurvePanelBase p) =>
					 {
						 int local_y = mouse_y - top;
						 // Any point strictly inside a panel row shows a hand cursor.
						 if (local_y > 0 && local_y < p.PanelHeight)
						 {
							 return System.Windows.Forms.Cursors.Hand;
						 }
						 return System.Windows.Forms.Cursors.Default;
					 }
				);
			}
			return System.Windows.Forms.Cursor.Current;
		}
		public System.Windows.Forms.Cursor OnMouseMoveValue(int mouse_x, int mouse_y)
		{
			return System.Windows.Forms.Cursors.Default;
		}
		public System.Windows.Forms.Cursor OnMouseMoveCurve(int mouse_x, int mouse_y)
		{
			var current = ExecuteParamRowCursor(mouse_y, (int top, TimelineCurvePanelBase p) =>
			{
				// Panels get the same bar-relative x and rate as in ClickLeftCurve. Only when
				// every panel returns Default are the header zones checked.
				return p.OnMouseMoveCurve(mouse_x - LifeBarLeftX, mouse_y - top, ((mouse_x - LifeBarLeftX) / (float)(LifeBarRightX - LifeBarLeftX)));
			});

			if (current == System.Windows.Forms.Cursors.Default)
			{
				// Here the bottom edge of the header counts as inside (<=), unlike the click
				// handlers. The zones mirror ClickLeftCurve: both edges show VSplit and the middle
				// shows SizeWE.
				if (mouse_y > 0 && mouse_y <= Const.Size.TimelineViewFrameBoxHeight)
				{
					if (Arithmetic.IsBetween((float)mouse_x, LifeBarLeftX, LifeBarLeftX + FrameWidthUnit)) current = System.Windows.Forms.Cursors.VSplit;
					else if (Arithmetic.IsBetween((float)mouse_x, LifeBarRightX - FrameWidthUnit, LifeBarRightX)) current = System.Windows.Forms.Cursors.VSplit;
					else if (Arithmetic.IsBetween(mouse_x, LifeBarLeftX, LifeBarRightX)) current = System.Windows.Forms.Cursors.SizeWE;
				}
			}
			System.Windows.Forms.Cursor.Current = current;
			return current;
		}
		#endregion


		public bool MouseDragging(int mouse_x, int mouse_y, float start_x, float start_y, float width, float height)
		{
			// Clears keyframe selection on each panel visited; the method always returns false
			// whatever the panels report.
			ExecuteParamRow(mouse_y,
				 (int top, TimelineCurvePanelBase p) =>
				 {
					 p.DisableSelectedKeyframeAll();
					 return p.MouseDragging(mouse_x - LifeBarLeftX, mouse_y - top, width, height);
				 }
			);

			return false;
		}

		public void SetPopupMenu(System.Windows.Forms.ContextMenuStrip cms)
		{
			Renderer.View.ContextMenuStrip = cms;
		}

		public void OpenParam(string group_name, string unit_name, string param_name)
		{
			// Expands the node, then expands only the first panel whose group, unit and parameter
			// names all match.
			IsExpanded = true;
			foreach (TimelineCurvePanelBase panel in panelList)
			{
				if (panel.SrcGupAttr.GroupName == group_name && panel.SrcGupAttr.UnitName == unit_name && panel.SrcGupAttr.ParamName == param_name)
				{
					panel.IsExpanded = true;
					break;
				}
			}
		}

		public int ParamPosY(string group_name, string unit_name, string param_name)
		{
			// Offset of the matching panel's top from the node's top. With no match, this is the
			// header plus the height of every panel.
			int top = Const.Size.TimelineViewFrameBoxHeight;
			foreach (TimelineCurvePanelBase panel in panelList)
			{
				if (panel.SrcGupAttr.GroupName == group_name && panel.SrcGupAttr.UnitName == unit_name && panel.SrcGupAttr.ParamName == param_name)
				{
					break;
				}
				else
				{
					top += panel.PanelHeight;
				}
			}

			return top;
		}

		public void ExpansionAllNode(bool expansion)
		{
			foreach (var node in panelList)
			{
				node.IsExpanded = expansion;
			}
		}

		public bool GetElementVisibility(int id)
		{
			// Ids 0 to 2 map to the renderer's XR, YG and ZB visibility flags; any other id gives
			// false.
			switch(id)
			{
				case 0:
					return Renderer.VisibleXR;
				case 1:
					return Renderer.VisibleYG;
				case 2:
					return Renderer.VisibleZB;
			}
			return false;
		}
	}
}
