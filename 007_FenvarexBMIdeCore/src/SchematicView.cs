/*
 * Displays the solution's node graph on a panel through the platform render device, with a grid,
 * links and nodes, and turns mouse input into selection, box selection, node dragging, parent-link
 * editing, panning and zooming. Every hit test and placement goes through PanelToViewPoint, which
 * reads the shared zoom_ and scroll_, so all view math follows those two fields. A left press
 * opens an undo command group, stores press-time state in input_.begin_ and snapshots the selected
 * nodes, then drag and release read that state, and the release closes the group. Node edits go
 * through cmd.run.Node so they are undoable, and each change asks ApplicationManager for a
 * repaint. An owner-drawn tooltip shows a localized summary and, for textured nodes, a 128×128
 * preview.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Fenvarex.Math;
using Fenvarex.Util;
using Fenvarex.Control;
using Fenvarex.ImageLoader;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Plugin;
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.BM.IdeCore.control;
using Fenvarex.BM.IdeCore.cmd.run;

namespace Fenvarex.BM.IdeCore
{
	public partial class SchematicView : UserControl, NeedRepaintInterface
	{
		/// <summary>
		/// Created from a platform-specific plugin DLL; disposed and nulled in Release, which
		/// OnResize checks before drawing.
		/// </summary>
		SchematicViewRenderer renderer_;
		/// <summary>
		/// Static background grid line list built once in the constructor and drawn first in every
		/// frame.
		/// </summary>
		DeviceObjectLine grid2d_;
		
		/// <summary>
		/// Wraps the panel's mouse events and holds drag state: press-time values in begin_, the
		/// selected-node snapshot, the select box and the last mouse position (DragMove.OldX/OldY),
		/// which the context-menu commands use as their target point.
		/// </summary>
		SchematicViewInputControl input_ = null;
		
		private float zoom_min_ = 0.2f;
		private float zoom_max_ = 4.0f;
		private float zoom_ = 1.0f;
		public float Zoom
		{
			get { return zoom_; }
			set
			{
				// Clamps to the 0.2 to 4.0 range, so ScaleUp from 3.9 gives 4.1, which clamps to
				// 4.0. Math.Min returns the bound itself, so the exact equality checks below
				// disable the matching button at each limit.
				zoom_ = System.Math.Min( System.Math.Max( value, zoom_min_ ), zoom_max_ );
				ToSmallButton.Enabled = zoom_ != zoom_min_;
				ToLargeButton.Enabled = zoom_ != zoom_max_;
				{
					RepaintDetail repaint_detail = new RepaintDetail();
					repaint_detail.SchematicView = true;
					ApplicationManager.Instance.Repaint( repaint_detail );
				}
			}
		}
		
		private Vector3 scroll_ = new Vector3();
		public Vector3 Scroll
		{
			get { return scroll_; }
			set
			{
				// The panel center maps to view point (scroll.x, -scroll.y); see PanelToViewPoint.
				scroll_ = value;
				{
					RepaintDetail repaint_detail = new RepaintDetail();
					repaint_detail.SchematicView = true;
					ApplicationManager.Instance.Repaint( repaint_detail );
				}
			}
		}
		
		/// <summary>
		/// The same font measures the tooltip in NodeToolTip_Popup and draws it in
		/// NodeToolTip_Draw, so the measured size fits the drawn text.
		/// </summary>
		Font font = new Font( "ＭＳ ゴシック", 8.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)128 );
		/// <summary>
		/// Cache key for current_texture_. The preview is reloaded only when the resolved filename
		/// differs.
		/// </summary>
		string current_texture_filename_ = "";
		/// <summary>
		/// Node under the mouse, set by ViewPanel_MouseMove and read by both tooltip handlers.
		/// </summary>
		NodeBase current_node_ = null;
		Bitmap current_texture_ = null;
		string current_summry_ = "";
		
		public SchematicView( string platform_name )
		{
			InitializeComponent();
			
			TopToolStrip.ContextMenuStrip = new ContextMenuStrip();
			
			// The render plugin DLL name is built from the platform name passed by the caller.
			renderer_ = new SchematicViewRenderer( "Fenvarex.G3d." + platform_name + ".dll", ViewPanel );
			input_ = new SchematicViewInputControl( ViewPanel );
			ViewPanel.Resize += OnResize;
			ViewPanel.Paint += OnPaint;
			input_.MouseDown += Input_OnMouseDown;
			input_.MouseDrag += Input_OnMouseDrag;
			input_.MouseMove += Input_OnMouseMove;
			input_.MouseUp += Input_OnMouseUp;
			input_.MouseWheel += Input_OnMouseWheel;
			input_.MouseDoubleClick += Input_OnMouseDoubleClick;
			
			ApplicationManager.Instance.SetStatusMessage(
				ViewPanel, Fenvarex.BM.IdeCore.Resources.SchematicViewString.StatusMessage );
			// Registers for ApplicationManager repaint broadcasts. Release undoes this.
			ApplicationManager.Instance.AddNeedRepaint( this );

			float interval_width = 64.0f;
			float area = 10000.0f;
			// With a 64-unit spacing over ±10000 units, the cast gives 156 steps, so the array
			// holds 1248 points, or 624 lines.
			int count = (int)( area / interval_width );
			LinePoint[] vertex = new LinePoint[ count * 8 ];
			const UInt32 color = 0xFF3F3F3F;//R=63,G=63,B=63;
			Int32 index = 0;
			float value = 0;
			// Each step adds four full-length lines at ±value: two horizontal and two vertical. At
			// value 0 the pairs coincide, and the last offset is 155 × 64 = 9920.
			for( Int32 i = 0; i != count; ++i ) {
				vertex[ index++ ].Set( -area,  value, 1, color );
				vertex[ index++ ].Set(  area,  value, 1, color );
				vertex[ index++ ].Set( -area, -value, 1, color );
				vertex[ index++ ].Set(  area, -value, 1, color );
				vertex[ index++ ].Set(  value, -area, 1, color );
				vertex[ index++ ].Set(  value,  area, 1, color );
				vertex[ index++ ].Set( -value, -area, 1, color );
				vertex[ index++ ].Set( -value,  area, 1, color );
				value += interval_width;
			}
			grid2d_ = new DeviceObjectLine();
			grid2d_.Create( vertex, 0 );
		}
		
		/// <summary>
		/// Unregistration is tied to renderer_ being non-null, so a second call does nothing.
		/// </summary>
		public void Release()
		{
			if( grid2d_ != null ) {
				grid2d_.Dispose();
				grid2d_ = null;
			}
			if( renderer_ != null ) {
				renderer_.Dispose();
				renderer_ = null;
				ApplicationManager.Instance.RemoveNeedRepaint( this );
			}
		}

		public void Repaint( RepaintDetail repaint_detail )
		{
			// A reset reframes the whole graph first. FrameAll sets Scroll and Zoom, whose setters
			// request a repaint of their own.
			if( repaint_detail.SchematicViewReset ) {
				FrameAll();
			}
			if( repaint_detail.SchematicView ) {
				Draw();
			}
		}
		
		public void OnShortcut_ToggleFloat()
		{
			this.ActiveControl = ViewPanel;
		}
		
		private void OnPaint( object sender, PaintEventArgs e )
		{
			Draw();
		}

		private void OnResize( object sender, EventArgs e )
		{
			if( renderer_ != null ) {
				Draw();
			}
		}

		private void Draw()
		{
			var device = RenderDeviceInterfaceManager.Interface;
			// The device is shared, so it is locked for the whole frame and unlocked even when the
			// panel handle cannot be made the render target.
			device.Lock();
			if( device.SetRenderTargetWindow( ViewPanel.Handle.ToInt64() ) ) {
				device.Clear( 48, 48, 48, 255 );
				device.DrawBegin();
				// With depth testing set to Always, draw order alone decides overlap: grid, then
				// links, then nodes, then the overlays.
				device.SetDepthTestType( DepthTestType.Always );
				// The view matrix takes the scroll and the projection takes the zoom, which
				// matches the inverse mapping in PanelToViewPoint.
				device.Set2DViewMatrix( Scroll.x_, Scroll.y_, 0.0f );
				device.Set2DProjectionMatrix( Zoom, Zoom, true, true );
			
				grid2d_.Draw();

				var model_draw_context = new SchematicViewNodeDrawContext();
				model_draw_context.Renderer = renderer_;
				// Text scale follows the zoom.
				model_draw_context.FontScale = Zoom*2;
				
				// Two passes over the same solution draw every link before any node, so nodes
				// always cover the links that end at them.
				model_draw_context.LinkDraw = true;
				model_draw_context.NodeDraw = false;
				SolutionManager.Instance.DrawSchematic( model_draw_context );

				model_draw_context.LinkDraw = false;
				model_draw_context.NodeDraw = true;
				SolutionManager.Instance.DrawSchematic( model_draw_context );
			
				if( input_.IsSelecting ) {
					DrawSelectBox();
				}
				if( input_.IsConnectEdit ) {
					DrawConnectEdit();
				}

				device.DrawEnd();
				device.Swap();
			}
			device.Unlock();
		}

		private void Input_OnMouseDown( MouseEventArgs e )
		{
			// Press-time scroll and view point are stored so middle-drag panning can be computed
			// from the start of the drag.
			input_.begin_.Scroll = Scroll;
			input_.begin_.ViewPoint = PanelToViewPoint( e.X, e.Y );
			switch( e.Button ) {
			case MouseButtons.Left:
				// Closed by EndCommandGroup in Input_OnMouseUp, so a left press-drag-release is
				// recorded as one undo group.
				UndoManager.Instance.BeginCommandGroup();
				input_.begin_.SelectedNode = SolutionManager.Instance.GetNode( input_.begin_.ViewPoint );
				if( input_.begin_.SelectedNode != null ) {
					// Pressing an already selected node keeps the current selection, so a
					// multi-selection can be dragged together.
					if( !input_.begin_.SelectedNode.Selected ) {
						// With Control held, the unselected clicked node is added to the
						// selection. Without it, the clicked node is selected and every other node
						// is deselected.
						if( System.Windows.Forms.Control.ModifierKeys == Keys.Control ) {
							SolutionManager.Instance.ForwardTraverseNode( ( IDEParam.NodeBase n ) => {
								if( n == input_.begin_.SelectedNode ) {
									Fenvarex.BM.IdeCore.cmd.run.Node.NodeParamEdit( n, "Selected", !n.Selected );
								}
							} );
						}
						else {
							SolutionManager.Instance.ForwardTraverseNode( ( IDEParam.NodeBase n ) => {
								if( n == input_.begin_.SelectedNode ) {
									if( !input_.begin_.SelectedNode.Selected ) {
										Fenvarex.BM.IdeCore.cmd.run.Node.NodeParamEdit( n, "Selected", true );
									}
	              }
								else {
									if( n.Selected ) {
										Fenvarex.BM.IdeCore.cmd.run.Node.NodeParamEdit( n, "Selected", false );
									}
								}
							} );
						}
					}
					input_.InNodeDragging = true;
				}
				else {
					// A press on empty space clears the selection. The empty snapshot taken next
					// makes the drag a box selection.
					SolutionManager.Instance.ForwardTraverseNode( ( IDEParam.NodeBase n ) => {
						if( n.Selected ) {
							Fenvarex.BM.IdeCore.cmd.run.Node.NodeParamEdit( n, "Selected", false );
						}
					} );
				}
				// Runs after the selection edits, so the drag snapshot holds the new selection.
				BeginDragMove( e.X, e.Y );
				{
					RepaintDetail repaint_detail = new RepaintDetail();
					repaint_detail.SchematicView = true;
					ApplicationManager.Instance.Repaint( repaint_detail );
				} break;
			case MouseButtons.Middle:
				Cursor.Current = Cursors.SizeAll;
				break;
			case MouseButtons.Right:
				{
					var node = SolutionManager.Instance.GetNode( input_.begin_.ViewPoint );
					if( node != null ) {
						// The view's ContextMenuStrip is reassigned on each right press: a node
						// gets its own menu, empty space gets RootPopupMenu.
						ContextMenuStrip = SchematicViewNodePopupMenu.PopupMenu( node );
						ContextMenuStrip.Items.Add( new ToolStripSeparator() );
					}
					else {
						ContextMenuStrip = RootPopupMenu;
					}
				}
				// A ToolStripItem has one owner at a time, so these three shared items move into
				// whichever menu is about to show.
				ContextMenuStrip.Items.Add( FrameAllMenuItem );
				ContextMenuStrip.Items.Add( FrameSelectMenuItem );
				ContextMenuStrip.Items.Add( DispositionMenuItem );
				break;
			}
		}
		
		private void BeginDragMove( int mouse_x, int mouse_y )
		{
			// The select box starts at the press point. Left drags with no selected nodes extend
			// it.
			input_.SelectEndPos = PanelToViewPoint( mouse_x, mouse_y );
			// Snapshot of the selected nodes. Drag and release read this list, not the live
			// selection.
			input_.selected_node_list_ = SolutionManager.Instance.SelectedNode;
			foreach( var n in input_.selected_node_list_ ) {
				n.BeginDragMove();
			}
		}
		
		private void Input_OnMouseMove( MouseEventArgs e )
		{
			bool repaint = false;
			{
				// Records which nodes were highlighted before this move, then clears every
				// highlight flag, so at most one hover highlight remains.
				Dictionary<IDEParam.NodeBase, IDEParam.NodeBase> inside_select_box = new Dictionary<IDEParam.NodeBase, IDEParam.NodeBase>();
				SolutionManager.Instance.ForwardTraverseNode( ( IDEParam.NodeBase n ) => {
					if( n.InsideSelectBox ) {
						inside_select_box[ n ] = n;
					}
					n.InsideSelectBox = false;
				} );
				{
					IDEParam.NodeBase n = SolutionManager.Instance.GetNode( PanelToViewPoint( e.X, e.Y ) );
					if( n != null ) {
						// Repaints only when the highlight changes. Moving within the same node
						// causes no repaint. Moving from node A to node B, or from a node to empty
						// space, does.
						if( inside_select_box.Count == 0 || !inside_select_box.ContainsKey( n ) ) {
							repaint = true;
						}
						n.InsideSelectBox = true;
					}
					else {
						if( inside_select_box.Count > 0 ) {
							repaint = true;
						}
					}
				}
			}
			if( repaint ) {
				RepaintDetail repaint_detail = new RepaintDetail();
				repaint_detail.SchematicView = true;
				ApplicationManager.Instance.Repaint( repaint_detail );
			}
		}
		
		private void Input_OnMouseDrag( MouseEventArgs e, int move_diff_x, int move_diff_y )
		{
			switch( e.Button ) {
			case MouseButtons.Left:
				if( input_.selected_node_list_.Count > 0 ) {
					// In link-editing mode the drag only tracks the node under the cursor as the
					// candidate parent. Nothing moves.
					if( input_.IsConnectEdit ) {
						input_.begin_.ParentNodePick = SolutionManager.Instance.GetNode( PanelToViewPoint( e.X, e.Y ) );
					}
					else {
						if( move_diff_x != 0 || move_diff_y != 0 ) {
							// The pixel offset is divided by the zoom. Each node converts it into
							// its own position parameter through an undoable edit, which lands in
							// the group opened on press.
							Vector3 p = PanelToViewPointDiff( move_diff_x, move_diff_y );
							foreach( var n in input_.selected_node_list_ ) {
								if( n.CanDragMove ) {
									Fenvarex.BM.IdeCore.cmd.run.Node.NodeParamEdit( n, n.DragMoveChangeParamString, n.DragMoveLocalPosition( p ) );
								}
							}
						}
					}
				}
				else {
					input_.SelectEndPos = PanelToViewPoint( e.X, e.Y );
				}
				// A node counts as inside when its offset from SelectBoxX/Y on each axis is at
				// most the box size plus the node size. For example, with SelectBoxX 100, node x
				// 130, box width 20 and node width 16, the offset 30 is at most 36, so the node is
				// inside on x.
				if( input_.IsSelecting ) {
					SolutionManager.Instance.ForwardTraverseNode( ( IDEParam.NodeBase n ) => {
						float x = System.Math.Abs( input_.SelectBoxX - n.GlobalPosition.x_ );
						float y = System.Math.Abs( input_.SelectBoxY - n.GlobalPosition.y_ );
						float w = input_.SelectBoxWidth + IDEParam.NodeBase.Width;
						float h = input_.SelectBoxHeight + IDEParam.NodeBase.Height;
						n.InsideSelectBox = ( x <= w && y <= h );
					} );
				}
				{
					RepaintDetail repaint_detail = new RepaintDetail();
					repaint_detail.SchematicView = true;
					ApplicationManager.Instance.Repaint( repaint_detail );
				} break;
			case MouseButtons.Middle:
				// Pans from the scroll stored at press. At zoom 2, an offset of (40, 20) adds 20
				// to x and subtracts 10 from y. The y axis is inverted because view y is flipped.
				Scroll = new Vector3(
					input_.begin_.Scroll.x_ + move_diff_x/Zoom,
					input_.begin_.Scroll.y_ - move_diff_y/Zoom,
					0 );
				break;
			}
		}

		private void Input_OnMouseUp( MouseEventArgs e )
		{
			if( e.Button == MouseButtons.Left ) {
				if( input_.IsConnectEdit ) {
					// Closes the link-editing group before the connect or disconnect command runs.
					UndoManager.Instance.EndCommandGroup( false );
					ApplicationManager.Instance.RepaintAll();
					OnMouseUp_ConnectNode();
					input_.begin_.SelectedNode = null;
					input_.begin_.ParentNodePick = null;
				}
				else{
					var n = SolutionManager.Instance.GetNode( PanelToViewPoint( e.X, e.Y ) );
					// An empty drag snapshot means this was a box selection. Each node whose
					// hierarchy is fully expanded gets Selected set to match the box test. Only
					// changed values are edited, so unchanged nodes add no undo entries.
					if( input_.selected_node_list_.Count == 0 ) {
						SolutionManager.Instance.ForwardTraverseNode( ( IDEParam.NodeBase node ) => {
							if( node.IsExpandAllHierarchy() ) {
								float x = System.Math.Abs( input_.SelectBoxX - node.GlobalPosition.x_ );
								float y = System.Math.Abs( input_.SelectBoxY - node.GlobalPosition.y_ );
								float w = input_.SelectBoxWidth + IDEParam.NodeBase.Width;
								float h = input_.SelectBoxHeight + IDEParam.NodeBase.Height;
								if( node.Selected != ( x <= w && y <= h ) ) {
									Fenvarex.BM.IdeCore.cmd.run.Node.NodeParamEdit( node, "Selected", ( x <= w && y <= h ) );
								}
							}
						} );
					}
					UndoManager.Instance.EndCommandGroup( true );
					ApplicationManager.Instance.RepaintAll();
				}
			}
			// Hover and box highlights are cleared for every button, so a stale highlight does not
			// remain after release.
			input_.InNodeDragging = false;
			SolutionManager.Instance.ForwardTraverseNode( ( IDEParam.NodeBase n ) => {
				n.InsideSelectBox = false;
			} );
			if( e.Button == MouseButtons.Left ) {
				ApplicationManager.Instance.RefreshInspectorContainer();
				ApplicationManager.Instance.RefreshTimeline();
			}
			UndoManager.Instance.UpdateCommandHistoryForm();

			{
				RepaintDetail repaint_detail = new RepaintDetail();
				repaint_detail.SchematicView = true;
				ApplicationManager.Instance.Repaint( repaint_detail );
			}
		}

		private void Input_OnMouseWheel( MouseEventArgs e )
		{
			if( input_.InMouse ) {
				// One wheel notch (delta 120) changes the zoom by 0.1, and the Zoom setter clamps
				// the result. The wheel is ignored unless the mouse is over the panel.
				Zoom += ( e.Delta / 120.0f * 0.1f );
			}
		}
		
		private void Input_OnMouseDoubleClick( EventArgs e )
		{
			FlipExpand();
		}
		
		//マウス上げ時ノード接続
		private void OnMouseUp_ConnectNode()
		{
			var node1 = input_.begin_.SelectedNode;
			var node2 = input_.begin_.ParentNodePick;
			// The dragged node needs a parent, and the pick must be another node. These rules
			// match DrawConnectEdit's color test, so a link drawn in the accepted color means that
			// releasing there will change the hierarchy; keep the two in sync.
			if( node1.Parent != null && node2 != null && node1 != node2 ) {
				// Dropping onto the current parent disconnects, so dragging to the same parent
				// works as a toggle.
				if( node1.Parent == node2 ) {
					Fenvarex.BM.IdeCore.cmd.run.Node.DisconnectFromParent( IDEParam.NodeBase.RiddleChild( node1, node2 ) );
				}
				else if( node1 is IDEParam.EffectProject && node2.IsControlNode ) {
					Fenvarex.BM.IdeCore.cmd.run.Node.ConnectToParent( (IDEParam.GroupNodeBase)node2, (IDEParam.EffectProject)node1 );
				}
				else if( node1.IsDisconnectFromParent && node2.IsConnectParent( node1 ) ) {
					Fenvarex.BM.IdeCore.cmd.run.Node.ConnectToParent( (IDEParam.GroupNodeBase)node2, node1 );
				}
			}
		}
		
		public Vector3 PanelToViewPoint( int panel_x, int panel_y )
		{
			// Maps a panel pixel to view space: subtract the panel center, divide by the zoom,
			// then add scroll x and subtract scroll y. For an 800×600 panel at zoom 2 with scroll
			// (100, 50), pixel (500, 200) becomes ((500 − 400) / 2 + 100, (200 − 300) / 2 − 50) =
			// (150, −100).
			float w    = ViewPanel.Size.Width  * 0.5f;
			float h    = ViewPanel.Size.Height * 0.5f;
			float px   = panel_x;
			float py   = panel_y;
			px = px - w;
			py = py - h;
			px = px / zoom_;
			py = py / zoom_;
			px = px + scroll_.x_;
			py = py - scroll_.y_;
			return new Vector3( px, py, 0 );
		}
		
		public Vector3 PanelToViewPointDiff( int panel_diff_x, int panel_diff_y )
		{
			// Converts an offset, not a position, so there is no center or scroll term. Only the
			// zoom applies.
			float x = panel_diff_x;
			float y = panel_diff_y;
			x = x / zoom_;
			y = y / zoom_;
			return new Vector3( x, y, 0 );
		}
		
		private void DrawSelectBox()
		{
			renderer_.DrawSelectBox( input_.SelectBoxX, input_.SelectBoxY, Fenvarex.Util.Const.Depth.SchematicViewSelectBox, input_.SelectBoxWidth, input_.SelectBoxHeight );
		}
		
		private void DrawConnectEdit()
		{
			var node1 = input_.begin_.SelectedNode;
			var node2 = input_.begin_.ParentNodePick;
			Vector3 pos1;
			Vector3 pos2;
			bool color;
			// An accepted target draws the link to the target node. Otherwise the link follows the
			// last mouse position.
			if( node1.Parent != null && node2 != null && node1 != node2 ) {
				pos1 =  node1.GlobalPosition;
				if( node1.Parent == node2
				 || ( node1 is IDEParam.EffectProject && node2.IsControlNode )
				 || ( node1.IsDisconnectFromParent && node2.IsConnectParent( node1 ) ) ) {
					color = true;
					pos2 = node2.GlobalPosition;
				}
				else {
					color = false;
					pos2 = PanelToViewPoint( input_.DragMove.OldX, input_.DragMove.OldY );
				}
			}
			else {
				pos1 =  node1.GlobalPosition;
				pos2 = PanelToViewPoint( input_.DragMove.OldX, input_.DragMove.OldY );
				color = false;
			}
			// Endpoints are passed with the lower y first.
			renderer_.DrawConnectEditLink( pos1.y_ < pos2.y_ ? pos1 : pos2, pos1.y_ < pos2.y_ ? pos2 : pos1, color );
		}

    //プロジェクトノード追加
		private void EffectAdd_Click( object sender, EventArgs e )
		{
			RebuildProject( new EffectProject( ApplicationManager.Instance.DefualtNode.UberParam ) );
		}

		//画像のプロジェクトノード追加
		private void ImageAdd_Click( object sender, EventArgs e )
		{
			RebuildProject( new Image2dProject() );
		}

		private void RebuildProject( GroupNodeBase n )
		{
			// Places the new node one node size right and down from the recorded mouse-up point,
			// then snaps the position with AlignPosition.
			Vector3 p = PanelToViewPoint( input_.UpArgs.X, input_.UpArgs.Y );
			n.LocalPosition = NodeBase.AlignPosition( new Vector3( p.x_ + NodeBase.Width, p.y_ + NodeBase.Height, 0 ) );
			// The add runs inside a RebuildEffect scope.
			using( new RebuildEffect() ) {
				Fenvarex.BM.IdeCore.cmd.run.Node.Add( SolutionManager.Instance.Solution, n );
			}
			{
				RepaintDetail repaint_detail = new RepaintDetail();
				repaint_detail.SchematicView = true;
				repaint_detail.TimelineView = true;
				ApplicationManager.Instance.Repaint( repaint_detail );
			}
		}

		//エフェクトをバインド
		private void BmslnAdd_Click( object sender, EventArgs e )
		{
			SolutionOpenFileDialog.InitialDirectory = SolutionManager.Instance.CurrentSolutionDirectory;
			if( SolutionOpenFileDialog.ShowDialog() == DialogResult.OK ) {
				// Files that fail the attribute check are ignored without any message.
				if( SolutionManager.Instance.IsEnableAttributeFile( SolutionOpenFileDialog.FileName ) ) {
					Solution solution = (Solution)NodeBase.LoadFromFile<Solution>( SolutionOpenFileDialog.FileName, null );
					
					Vector3 add_pos = PanelToViewPoint( input_.UpArgs.X, input_.UpArgs.Y );
					Vector3 add_pos_align = NodeBase.AlignPosition( new Vector3( add_pos.x_ + NodeBase.Width, add_pos.y_ + NodeBase.Height, 0 ) );
					// The first imported node is anchored at the click position; the others keep
					// their offsets relative to it, so the imported layout stays intact. An empty
					// solution has no first child, so nothing is imported.
					if( !solution.ChildList.Any() ) {
						return;
					}
					Vector3 align_pos = solution.ChildList.First().LocalPosition;
					Vector3 sub = new Vector3();
					// All imported children are added inside one UndoGroup. For example, if the
					// first child is at (10, 20), a second is at (50, 20) and the click aligns to
					// (200, 100), they land at (200, 100) and (240, 100).
					using( new UndoGroup( true, Fenvarex.BM.IdeCore.Resources.SchematicViewString.AddEffectfile ) ) {
						foreach( var n in solution.ChildList ) {
							Vector3 add = new Vector3();
							sub.sub( n.LocalPosition, align_pos );
							add.add( add_pos_align, sub );
							n.LocalPosition = add;
							
							Fenvarex.BM.IdeCore.cmd.run.Node.Add( SolutionManager.Instance.Solution, n );
						}
					}
					{
						RepaintDetail repaint_detail = new RepaintDetail();
						repaint_detail.SchematicView = true;
						repaint_detail.TimelineView = true;
						ApplicationManager.Instance.Repaint( repaint_detail );
					}
				}
			}
		}

		//全体フレーム
		private void FrameAllButton_Click( object sender, EventArgs e )
		{
			FrameAll();
		}

		//選択フレーム
		private void FrameSelectButton_Click( object sender, EventArgs e )
		{
			FrameSelectll();
		}
		
		private void MakeFrame( bool is_all_node )
		{
			// The bounding box starts at ±1000000 and grows to include every matching node's
			// global position. With no matching node, the view is left unchanged.
			Vector3 min = new Vector3( 1000000, 1000000, 0 );
			Vector3 max = new Vector3( -1000000, -1000000, 0 );
			bool is_exist_node = false;
			SolutionManager.Instance.ForwardTraverseNode( ( IDEParam.NodeBase n ) => {
				if( is_all_node || n.Selected ) {
					is_exist_node = true;
					min.x_ = System.Math.Min( min.x_, n.GlobalPosition.x_ );
					min.y_ = System.Math.Min( min.y_, n.GlobalPosition.y_ );
					max.x_ = System.Math.Max( max.x_, n.GlobalPosition.x_ );
					max.y_ = System.Math.Max( max.y_, n.GlobalPosition.y_ );
				}
			} );
			if( is_exist_node ) {
				// Scroll and Zoom each request a repaint, and both are set inside this PaintGroup
				// scope.
				using( new PaintGroup() ) {
					Vector3 center = new Vector3();
					center.add( min, max ).mul( 0.5f );
					//y軸反転
					center.y_ *= -1;
					Scroll = center;
					
					float node_w = NodeBase.Width;
					float node_h = NodeBase.Height;
					Vector3 size = new Vector3();
					size.sub( max, min );
					// Adds a margin of three node sizes to the box. A span of 1400 with node width
					// 100 gives 1700. On an 850-pixel-wide panel that yields zoom 0.5.
					float border_x = ( size.x_ + NodeBase.Width * 2 + node_w );
					float border_y = ( size.y_ + NodeBase.Height * 2 + node_h );
					float zoom1 = ViewPanel.Width / border_x;
					float zoom2 = ViewPanel.Height / border_y;
					// Capped at 1 so framing never magnifies past 100%. The Zoom setter then
					// raises anything below 0.2 to 0.2.
					Zoom = System.Math.Min( 1.0f, System.Math.Min( zoom1, zoom2 ) );
				}
			}
		}

		//大きくする
		private void ToLargeButton_Click( object sender, EventArgs e )
		{
			ScaleUp();
		}

		//小さくする
		private void ToSmallButton_Click( object sender, EventArgs e )
		{
			ScaleDown();
		}

		//ディスポジション
		private void DispositionButton_Click( object sender, EventArgs e )
		{
			Fenvarex.BM.IdeCore.cmd.run.Node.DispositionSelectedNode();
			{
				RepaintDetail repaint_detail = new RepaintDetail();
				repaint_detail.SchematicView = true;
				ApplicationManager.Instance.Repaint( repaint_detail );
			}
		}

		//展開
		private void ExpandButton_Click( object sender, EventArgs e )
		{
			Fenvarex.BM.IdeCore.cmd.run.Node.FlipExpandSelectedNode();
			{
				RepaintDetail repaint_detail = new RepaintDetail();
				repaint_detail.SchematicView = true;
				ApplicationManager.Instance.Repaint( repaint_detail );
			}
		}

		//表示切り替え
		private void VisibleButton_Click( object sender, EventArgs e )
		{
			FlipVisible();
		}
		
		//全体フレーム
		public void FrameAll()
		{
			MakeFrame( true );
		}

		//選択フレーム
		public void FrameSelectll()
		{
			MakeFrame( false );
		}
		
		public void ScaleUp()
		{
			Zoom += 0.2f;
		}

		public void ScaleDown()
		{
			Zoom -= 0.2f;
		}

		public void ScaleReset()
		{
			Zoom = 1;
		}

		//ディスポジション
		public void DispositionNode()
		{
			// Context-menu commands act on the node under the last tracked mouse position, not on
			// the selection.
			var n = SolutionManager.Instance.GetNode( PanelToViewPoint( input_.DragMove.OldX, input_.DragMove.OldY ) );
			if( n != null && n is IDEParam.GroupNodeBase ) {
				Fenvarex.BM.IdeCore.cmd.run.Node.DispositionNode( (IDEParam.GroupNodeBase)n );
				{
					RepaintDetail repaint_detail = new RepaintDetail();
					repaint_detail.SchematicView = true;
					ApplicationManager.Instance.Repaint( repaint_detail );
				}
			}
		}

		//ノードコピー
		public void CopySelectedNode()
		{
			Fenvarex.BM.IdeCore.cmd.run.Node.CopySelectedNode();
			RepaintDetail repaint_detail = new RepaintDetail();
			repaint_detail.SchematicView = true;
			repaint_detail.TimelineView = true;
			ApplicationManager.Instance.Repaint( repaint_detail );
		}

		//ノード解除
		public void RemoveSelectedNode()
		{
			Fenvarex.BM.IdeCore.cmd.run.Node.RemoveSelectedNode();
			{
				RepaintDetail repaint_detail = new RepaintDetail();
				repaint_detail.SchematicView = true;
				repaint_detail.TimelineView = true;
				ApplicationManager.Instance.Repaint( repaint_detail );
			}
		}

		//親との接続を解除
		public void DisconnectFromParent()
		{
			var n = SolutionManager.Instance.GetNode( PanelToViewPoint( input_.DragMove.OldX, input_.DragMove.OldY ) );
			if( n != null && n.IsDisconnectFromParent ) {
				Fenvarex.BM.IdeCore.cmd.run.Node.DisconnectFromParent( n );
				{
					RepaintDetail repaint_detail = new RepaintDetail();
					repaint_detail.SchematicView = true;
					repaint_detail.TimelineView = true;
					ApplicationManager.Instance.Repaint( repaint_detail );
				}
			}
		}

		public void Connect()
		{
			IDEParam.NodeBase node = SolutionManager.Instance.GetNode( PanelToViewPoint( input_.DragMove.OldX, input_.DragMove.OldY ) );
			if( node != null && node.IsControlNode ) {
				Fenvarex.BM.IdeCore.cmd.run.Node.Connect( node );
				RepaintDetail repaint_detail = new RepaintDetail();
				repaint_detail.SchematicView = true;
				repaint_detail.TimelineView = true;
				ApplicationManager.Instance.Repaint( repaint_detail );
			}
		}

		//プロジェクト展開／折りたたみ
		public void FlipExpand()
		{
			// Double-clicking reaches this through Input_OnMouseDoubleClick. Only group nodes
			// expand or collapse, and any other node is ignored.
			var node = SolutionManager.Instance.GetNode( PanelToViewPoint( input_.DragMove.OldX, input_.DragMove.OldY ) );
			if( node != null && node is GroupNodeBase ) {
				GroupNodeBase gnb = node as GroupNodeBase;
				Fenvarex.BM.IdeCore.cmd.run.Node.SetExpand( gnb, !gnb.IsExpand );
				{
					RepaintDetail repaint_detail = new RepaintDetail();
					repaint_detail.SchematicView = true;
					ApplicationManager.Instance.Repaint( repaint_detail );
				}
			}
		}

		public void FlipVisible()
		{
			Fenvarex.BM.IdeCore.cmd.run.Node.FlipVisibleSelectedNode();
			{
				RepaintDetail repaint_detail = new RepaintDetail();
				repaint_detail.SchematicView = true;
				// Visibility affects the scene as well, so the scene view is repainted and the
				// inspector is refreshed.
				repaint_detail.SceneView = true;
				ApplicationManager.Instance.Repaint( repaint_detail );
			}
			ApplicationManager.Instance.RefreshInspectorContainer();
		}

		private void ViewPanel_MouseMove( object sender, MouseEventArgs e )
		{
			var pos = PanelToViewPoint( e.X, e.Y );
			var node = SolutionManager.Instance.GetNode( pos );
			var old_node = current_node_;
			current_node_ = node;
			if( node != null ) {
				// Summary text is localized through LocalizationManager.
				current_summry_ = node.SummryString( ( string[] strings ) =>
				{
					return LocalizationManager.Instance.SelectString( strings );
				} );
			}
			else {
				current_summry_ = "";
			}
			// The tooltip text is reset only when the hovered node changes, so moving within one
			// node does not reset the tooltip.
			if( old_node != current_node_ ) {
				NodeToolTip.SetToolTip( ViewPanel, current_summry_ );
			}
		}
		
		private void NodeToolTip_Draw( object sender, DrawToolTipEventArgs e )
		{
			// Background and border are drawn even with no hovered node, so an empty tooltip still
			// renders.
			e.DrawBackground();
			e.DrawBorder();
			if( current_node_ == null ) {
				return;
			}

			// テキストの描画
			e.Graphics.DrawString( current_summry_, font, SystemBrushes.InfoText, new PointF( 0, 2 ) );
			
			// イメージの描画
			if( current_node_.IsUseTexture ) {
				// The preview sits centered horizontally, 8 pixels below the measured summary
				// text: a placeholder image when no picture name is set, the texture file when it
				// exists, and the error image otherwise.
				Bitmap image = Fenvarex.BM.IdeCore.Properties.Resources.system_error;
				if( string.IsNullOrEmpty( current_node_.UberParam.Texture_Layer1_PictureName ) ) {
					image = Fenvarex.BM.IdeCore.Properties.Resources.system_nothing;
					e.Graphics.DrawImage( image, ( e.Bounds.Width - 128 ) / 2, 8 + e.Graphics.MeasureString( current_summry_, font ).Height, 128, 128 );
				}
				else {
					var filename = DatabaseManager.Instance.TextureFilenameFromName( current_node_.UberParam.Texture_Layer1_PictureName );
					if( System.IO.File.Exists( filename ) ) {
						// The texture is loaded only when the filename changes, so redrawing the
						// same node's preview does not reload the file.
						if( current_texture_filename_ != filename ) {
							current_texture_filename_ = filename;
							current_texture_ = Loader.LoadFromFile( filename );
						}
						image = current_texture_;
						e.Graphics.DrawImage( image, ( e.Bounds.Width - 128 ) / 2, 8 + e.Graphics.MeasureString( current_summry_, font ).Height, 128, 128 );
					}
					else {
						image = Fenvarex.BM.IdeCore.Properties.Resources.system_error;
						e.Graphics.DrawImage( image, ( e.Bounds.Width - 128 ) / 2, 8 + e.Graphics.MeasureString( current_summry_, font ).Height, 128, 128 );
					}
				}
			}
		}
		
		private void NodeToolTip_Popup( object sender, PopupEventArgs e )
		{
			if( current_node_ != null ) {
				using( Graphics g = this.CreateGraphics() ) {
					SizeF size = g.MeasureString( current_summry_, font );

					// Textured nodes get a width of at least 192 and extra height for the
					// 128-pixel image plus 16 pixels. Summary text measuring 100×12 gives a
					// 192×160 tooltip, or 104×16 without a texture.
					int w = current_node_.IsUseTexture ? System.Math.Max( (int)( size.Width + 4 ), 128+64 ) : (int)( size.Width + 4 );
					int h = current_node_.IsUseTexture ? (int)( size.Height + 4 + 128 + 16 ) : (int)( size.Height + 4 );
					e.ToolTipSize = new Size( w, h );
				}
			}
		}
	}
}
