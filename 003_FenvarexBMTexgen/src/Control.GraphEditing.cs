/*
 * A user control for editing a graph of image nodes. Mouse input on GraphPanel, through input_,
 * selects nodes, drags them and draws a selection box. Context menus create, copy and delete nodes
 * and choose the preview node, while the property grid edits the selected node's Element. After
 * changes, Generate renders the selected node into Preview0Panel and PreviewNode into
 * Preview1Panel. composition_graph_, SelectedNode, PreviewNode and in_selecting_ are shared by all
 * handlers. Whenever composition_graph_ is replaced, InitializeCompositionGraph must run again so
 * the control's PropertyChanging and PropertyChanged events keep forwarding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.BM.Texgen
{
	/// <summary>
	/// コントロール。
	/// </summary>
	public partial class Control : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// コントロールのインスタンスを初期化します。
		/// </summary>
		public Control()
		{
			// SetActive makes the same assignment, so a newly built control becomes the one the
			// Manager singleton points to.
			Fenvarex.BM.Texgen.Manager.Instance.Control = this;

			// The designer must build the controls first, because InitializeMenu and
			// InitializeInput attach to the menu items and GraphPanel it creates.
			InitializeComponent();
			InitializeMenu();
			InitializeInput();

			// 色初期値
			Preview0BackColorSelectButton.Color = new Fenvarex.Control.DecimalColor( 0.5m,0,0,0 );
			Preview1BackColorSelectButton.Color = new Fenvarex.Control.DecimalColor( 0.5m,0,0,0 );

			// Changing the index raises OutputImageSize_SelectedIndexChanged, which maps index 3
			// to 256, sizes the graph and both preview panels, and calls RefreshAll.
			ImageSize.SelectedIndex = 3; // 256
			RefreshPropertyGridSelectedNode();
			RefreshGraphPanel();
			Generate();

			composition_graph_.SetImageSize( 256,256 );

			// Hooks the constructor's graph; LoadFromFile and Deserialize call this again for each
			// graph they load.
			InitializeCompositionGraph();
		}

		/// <summary>
		/// テキストボックスからフォーカスを外します。
		/// </summary>
		public void ResetFocus()
		{
			// Moving focus to GraphPanel takes it away from any text editor, such as one open in
			// the property grid.
			this.ActiveControl = GraphPanel;
		}

		void InitializeCompositionGraph()
		{
			// Re-raises the graph's events as this control's events with a fresh EventArgs;
			// nothing is raised when no one has subscribed.
			composition_graph_.PropertyChanging += delegate {
				if ( PropertyChanging != null )
					PropertyChanging( new System.EventArgs() );
			};
			composition_graph_.PropertyChanged += delegate {
				if ( PropertyChanged != null )
					PropertyChanged( new System.EventArgs() );
			};
		}


		/// <summary>
		/// コントロールの内容が更新されていたら、それを通知するイベントを発生させます。
		/// </summary>
		public void FireImageChangedEvent()
		{
			// Raised at the end of every Generate call, after both previews have been replaced.
			if ( ImageChanged != null )
				ImageChanged( new System.EventArgs() );
		}

		/// <summary>
		/// このコントロールをアクティブにします。
		/// </summary>
		public void SetActive()
		{
			Fenvarex.BM.Texgen.Manager.Instance.Control = this;
		}

		/// <summary>
		/// プレビューの内容を更新する。
		/// </summary>
		public void RefreshView()
		{
			// Rebuilds only the two preview images; the graph panel and property grid stay as they
			// are.
			Generate();
		}

		/// <summary>
		/// 全体の内容を更新する。
		/// </summary>
		public void RefreshAll()
		{
			// The property grid is updated first, then the previews are regenerated, then the
			// graph panel is resized and repainted.
			RefreshPropertyGridSelectedNode();
			Generate();
			RefreshGraphPanel();
		}

		/// <summary>
		/// 右側のプロパティグリッドを更新する。
		/// </summary>
		void RefreshPropertyGrid( object o )
		{
			PropertyGrid.SelectedObject = o;
		}

		void RefreshPropertyGridSelectedNode()
		{
			// The grid edits the node's Element rather than the Node; it shows nothing when no
			// node is selected.
			RefreshPropertyGrid( SelectedNode != null ? SelectedNode.Element : null );
		}

		/// <summary>
		/// The image for SelectedNode goes into Preview0Panel and the image for PreviewNode into
		/// Preview1Panel, each as the panel's background image.
		/// </summary>
		void Generate()
		{
			// 二つのプレビューを更新する。
			Preview0Panel.BackgroundImage = composition_graph_.Generate( SelectedNode );
			Preview1Panel.BackgroundImage = composition_graph_.Generate( PreviewNode );

			FireImageChangedEvent();
			Preview0Panel.Refresh();
			Preview1Panel.Refresh();
		}

		/// <summary>
		/// 左側のプロパティグリッドで項目が変更された時の動作。
		/// </summary>
		void PropertyGrid_PropertyValueChanged( object s,PropertyValueChangedEventArgs e )
		{
			// The grid has already stored the new value: the old one is put back while the
			// PropertyChanging listeners take their before-edit snapshot.
			object new_value = e.ChangedItem.Value;
			e.ChangedItem.PropertyDescriptor.SetValue( PropertyGrid.SelectedObject, e.OldValue );
			composition_graph_.FirePropertyChangingEvent();
			e.ChangedItem.PropertyDescriptor.SetValue( PropertyGrid.SelectedObject, new_value );

			// Listeners now see the new value, and RefreshAll redraws the grid, the previews and
			// the graph.
			composition_graph_.FirePropertyChangedEvent();

			RefreshAll();
		}

		/// <summary>
		/// メニュー項目から新規ノードを作成する。
		/// </summary>
		Node CreateNodeFromMenuItem( ToolStripMenuItem item )
		{
			// Tag holds the element Type set in InitializeMenu; Activator uses its parameterless
			// constructor, and the result is wrapped in a new Node.
			return new Node( System.Activator.CreateInstance(item.Tag as System.Type) as ElementBase );
		}

		/// <summary>
		/// Turns the drag from the press point to the last mouse position into a rectangle with
		/// non-negative size. For example, a press at (100,40) and a current position of (60,90)
		/// give x=60, y=40, w=40, h=50.
		/// </summary>
		System.Drawing.Rectangle MakeSelectingRect()
		{
			int begin_x = input_.DragBegin.click_pos_x;
			int begin_y = input_.DragBegin.click_pos_y;
			int end_x = input_.DragMove.OldX;
			int end_y = input_.DragMove.OldY;

			int rx = Math.Min(end_x,begin_x);
			int ry = Math.Min(end_y,begin_y);
			int rw = Math.Abs(end_x-begin_x);
			int rh = Math.Abs(end_y-begin_y);

			return new System.Drawing.Rectangle(rx,ry,rw,rh);
		}

		void InitializeInput()
		{
			input_ = new GraphPanelInput( GraphPanel );

			// GraphPanelMouseDownBegin fires before the hit test and GraphPanelMouseDownEnd after
			// the refresh, so hosts can act on either side of the selection change.
			input_.MouseDown += delegate( MouseEventArgs e ) {
				if ( GraphPanelMouseDownBegin != null )
					GraphPanelMouseDownBegin( e );

				Node hit_node = composition_graph_.NodeFromPos( input_.DragBegin.click_pos_x,
						input_.DragBegin.click_pos_y );

				if ( e.Button == MouseButtons.Left )
				{
					// A left press on empty space starts box selection, and a press on a node ends
					// it.
					in_selecting_ = ( hit_node == null );

					if ( hit_node != null )
					{
						// Pressing an unselected node clears the other selections; pressing one
						// that is already selected keeps the group, so all of them move together.
						if ( !hit_node.IsSelected )
						{
							composition_graph_.SetNodeSelected( false );
						}
						hit_node.IsSelected = true;

						// 各ノードのドラッグ対象を確認。
						Node.DragState ds = hit_node.DragStateFromPos( input_.DragBegin.click_pos_x,
								input_.DragBegin.click_pos_y );
						// Only when the pressed part of the node is draggable is every selected
						// node registered with input_, with the same DragState and hit node, and
						// started at the press point.
						if ( ds.IsDraggable )
						{
							composition_graph_.TraverseNode( delegate( Node n ) {
								if ( n.IsSelected )
								{
									input_.AddDragObject( n,
											new Node.DragDetail( ds,hit_node ) );
									n.BeginDrag( input_.DragBegin.click_pos_x,
											input_.DragBegin.click_pos_y );
								}
							} );
						}
					} else {
						composition_graph_.SetNodeSelected( false );
					}

				}
				else if ( e.Button == MouseButtons.Right )
				{
					// The right-click menu depends on what lies under the cursor: the node menu
					// over a node, or the node-creation menu on empty space.
					GraphPanel.ContextMenuStrip = ( hit_node != null ) ? NodeContextMenu : NodePutContextMenu;
				}

				// Set for any button, so a right-click also changes SelectedNode, and a press on
				// empty space clears it; the setter also updates Manager.
				SelectedNode = hit_node;


				RefreshAll();

				if ( GraphPanelMouseDownEnd != null )
					GraphPanelMouseDownEnd( e );
			};
			// Only resizes the panel to the nodes' new bounds and repaints; the move offsets are
			// not used here.
			input_.MouseDrag += delegate( MouseEventArgs e,int move_diff_x,int move_diff_y ) {
				SetGraphPanelSize();
				GraphPanel.Refresh();
			};
			input_.MouseUp += delegate( MouseEventArgs e ) {
				if ( GraphPanelMouseUpBegin != null )
					GraphPanelMouseUpBegin( e );

				// 選択終了。
				if ( in_selecting_ )
				{
					// Box selection ends at the release point; clearing the flag stops
					// GraphPanel_Paint from drawing the rectangle.
					composition_graph_.MakeNodeSelecting( MakeSelectingRect() );
					in_selecting_ = false;
				}
				
				// このタイミングでグラフ再生成。
				composition_graph_.GenerateAll();

				GraphPanel.Refresh();

				if ( GraphPanelMouseUpEnd != null )
					GraphPanelMouseUpEnd( e );
			};
			// Shows a hand cursor only over a draggable part of a node, and the default cursor
			// everywhere else.
			input_.MouseMove += delegate( MouseEventArgs e ) {
				Node hit_node = composition_graph_.NodeFromPos( input_.DragMove.OldX,
						input_.DragMove.OldY );
				if ( hit_node != null )
				{
					Node.DragState ds = hit_node.DragStateFromPos( input_.DragMove.OldX,
							input_.DragMove.OldY );
					if ( ds.IsDraggable )
					{
						Cursor = System.Windows.Forms.Cursors.Hand;
						return;
					}
				}
				Cursor = System.Windows.Forms.Cursors.Default;
			};
		}

		/// <summary>
		/// Pinning MinimumSize to the base panel's client area keeps GraphPanel at least as large
		/// as the visible area. Its Size then follows the nodes' bounding size. For example, a
		/// 400x300 client area with node bounds of 250x500 gives a 400x500 panel. Both assignments
		/// are skipped when the value is unchanged.
		/// </summary>
		public void SetGraphPanelSize()
		{
			System.Drawing.Size old_size,new_size;

			if ( GraphPanel.MinimumSize.Width != GraphBasePanel.ClientSize.Width ||
					GraphPanel.MinimumSize.Height != GraphBasePanel.ClientSize.Height )
			{
				GraphPanel.MinimumSize = GraphBasePanel.ClientSize;
			}

			new_size = composition_graph_.AllNodeBoundingSize;

			old_size = GraphPanel.Size;
			if ( old_size.Width != new_size.Width || old_size.Height != new_size.Height )
			{
				GraphPanel.Size = new_size;
			}
		}

		/// <summary>
		/// グラフパネルの内容を更新する。
		/// </summary>
		public void RefreshGraphPanel()
		{
			SetGraphPanelSize();
			composition_graph_.GenerateAll();
			GraphPanel.Refresh();
		}

		/// <summary>
		/// ノード作成メニューコマンド。
		/// </summary>
		void Menu_Click( object sender,EventArgs e )
		{
			Node n = CreateNodeFromMenuItem( sender as ToolStripMenuItem );
			// The new node is placed where the right-click that opened the menu was pressed.
			n.ViewX = input_.DragBegin.click_pos_x;
			n.ViewY = input_.DragBegin.click_pos_y;
			composition_graph_.Add( n );
			SelectedNode = n;
			RefreshAll();
		}

		/// <summary>
		/// True from a left press on empty space until the release; read by MouseUp and
		/// GraphPanel_Paint.
		/// </summary>
		bool in_selecting_;
		/// <summary>
		/// グラフパネルの描画処理。
		/// </summary>
		void GraphPanel_Paint( object sender,PaintEventArgs e )
		{
			// Draw order matters: grid, all nodes, then the preview mark, then the editing mark on
			// top, and last the selection box.
			Graphics g = e.Graphics;

			DrawGrid( g );

			Font f = ( sender as System.Windows.Forms.Panel ).Font;

			composition_graph_.DrawNode( g, f );
			if ( PreviewNode != null )
			{
				PreviewNode.DrawPreview( g, f, 0 );
			}
			if ( SelectedNode != null )
			{
				// Passes 1 instead of 0 when the selected node is also the preview node.
				SelectedNode.DrawEditing( g, f, ( PreviewNode == SelectedNode ) ? 1 : 0 );
			}
			// The half-transparent gray box with a white border is drawn only while box selection
			// is active and input_ reports a drag.
			if ( in_selecting_ && input_.InDragging )
			{
				using ( System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(Color.FromArgb(128,128,128,128)) )
				{
					System.Drawing.Rectangle rc = MakeSelectingRect();
					g.FillRectangle( sb, rc.X,rc.Y,rc.Width,rc.Height );
					g.DrawRectangle( System.Drawing.Pens.White, rc.X,rc.Y,rc.Width,rc.Height );
				}
			}
		}

		void DrawGrid( Graphics g )
		{
			int width = GraphPanel.Width;
			int height = GraphPanel.Height;
			const int num = 128;
			// Lines are drawn every 128 pixels from 0; a 400-pixel-wide panel gets vertical lines
			// at 0, 128, 256 and 384.
			for ( int i = 0 ; i < width ; i += num )
				g.DrawLine(
						grid_pen,
						i, 0,
						i, height );
			for ( int i = 0 ; i < height ; i += num )
				g.DrawLine(
						grid_pen,
						0, i,
						width, i );
		}

		/// <summary>
		/// Idleイベント用ハンドラ。
		/// </summary>
		void OnIdle( object sender,System.EventArgs e )
		{
			RefreshGraphPanel();
			// Removes itself, so each subscription gives exactly one refresh; an equal delegate
			// built from the same method and target removes it.
			Application.Idle -= new System.EventHandler( OnIdle );
		}

		void NodePutContextMenu_Closed( object sender,ToolStripDropDownClosedEventArgs e )
		{
			// すりおちていたデータを再処理させる。
			Application.Idle += new System.EventHandler( OnIdle );
		}

		void GraphPanel_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
		{
			if ( e.KeyCode == Keys.Delete )
			{
				composition_graph_.FirePropertyChangingEvent();

				// Removes every node with IsSelected set. SelectedNode is also removed below,
				// because a right-click can make a node SelectedNode without setting IsSelected.
				if ( composition_graph_.Remove( delegate( Node n ) { return n.IsSelected; } ) )
				{
					RefreshAll();
				}
				if ( SelectedNode != null )
				{
					composition_graph_.Remove( SelectedNode );
					SelectedNode = null;
				}
				// Clears PreviewNode if it was one of the removed nodes.
				if ( PreviewNode != null && !composition_graph_.IsExist( PreviewNode ) )
				{
					PreviewNode = null;
				}

				composition_graph_.FirePropertyChangedEvent();
				RefreshAll();
			}
		}

		void NodeContextMenu_Delete_Click( object sender, EventArgs e )
		{
			if ( SelectedNode != null )
			{
				composition_graph_.Remove( SelectedNode );
				SelectedNode = null;
				if ( PreviewNode != null && !composition_graph_.IsExist( PreviewNode ) )
				{
					PreviewNode = null;
				}
				RefreshAll();
			}
		}

		void NodeContextMenu_Copy_Click( object sender, EventArgs e )
		{
			if ( SelectedNode != null )
			{
				ElementBase ed = Copy.DeepCopyClone( SelectedNode.Element );
				Node n = new Node( ed );
				n.ViewX = SelectedNode.ViewX;
				// The copy goes directly below the original, 16 pixels beneath it: ViewY 100 with
				// ViewH 48 puts the copy at 164.
				n.ViewY = SelectedNode.ViewY + SelectedNode.ViewH + 16;
				composition_graph_.Add( n );
				RefreshGraphPanel();
			}
		}

		void NodeContextMenu_PreviewSet_Click( object sender, EventArgs e )
		{
			// 変更通知。
			composition_graph_.FirePropertyChangingEvent();

			// Placed between the change events, so listeners see the graph before and after the
			// preview node changes.
			PreviewNode = SelectedNode;
			RefreshAll();

			// 変更通知。
			composition_graph_.FirePropertyChangedEvent();
		}

		/// <summary>
		/// Both preview buttons share this handler, and it copies both colors whatever the sender.
		/// </summary>
		void colorSelectButton1_ColorChange( object sender, EventArgs e )
		{
			Preview0PanelBase.BackColor = Preview0BackColorSelectButton.Color.Color;
			Preview1PanelBase.BackColor = Preview1BackColorSelectButton.Color.Color;
		}

		private void PropertyGrid_SelectedGridItemChanged( object sender, SelectedGridItemChangedEventArgs e )
		{
			Fenvarex.BM.Texgen.Manager.Instance.SelectedGridItem = PropertyGrid.SelectedGridItem;
		}

		private void GraphBasePanel_Resize( object sender, EventArgs e )
		{
			SetGraphPanelSize();
		}

		private void OutputImageSize_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Index 0–4 maps to 32, 64, 128, 256 and 512. Any other index, such as -1, keeps 256.
			// Both preview panels are sized to exactly that square.
			int size = 256;
			switch ( ImageSize.SelectedIndex )
			{
			case 0:
				size = 32;
				break;
			case 1:
				size = 64;
				break;
			case 2:
				size = 128;
				break;
			case 3:
				size = 256;
				break;
			case 4:
				size = 512;
				break;
			}

			composition_graph_.SetImageSize( size, size );

			Preview0Panel.Size = new Size( size, size );
			Preview1Panel.Size = new Size( size, size );
			RefreshAll();
		}


		/// <summary>
		/// ファイル保存。
		/// </summary>
		public void SaveToFile(string filename)
		{
			// The selected and preview nodes are saved with the graph, so LoadFromFile can restore
			// them.
			composition_graph_.SaveToFile( filename,SelectedNode,PreviewNode );
		}

		/// <summary>
		/// ファイル読み込み。
		/// </summary>
		public void LoadFromFile( string filename )
		{
			Node selected_node = null;
			Node preview_node = null;

			// Replaces the whole graph; the new instance needs its event forwarding hooked again
			// right away.
			composition_graph_ = CompositionGraph.LoadFromFile( filename,ref selected_node,ref preview_node );
			InitializeCompositionGraph();

			SelectedNode = selected_node;
			PreviewNode = preview_node;

			RefreshAll();

			// Syncs the combo box from the image width. A changed index reruns the size handler
			// and RefreshAll; an unchanged index or an unlisted width leaves the combo box as it
			// is.
			switch ( composition_graph_.ImageWidth )
			{
			case 32:
				ImageSize.SelectedIndex = 0;
				break;
			case 64:
				ImageSize.SelectedIndex = 1;
				break;
			case 128:
				ImageSize.SelectedIndex = 2;
				break;
			case 256:
				ImageSize.SelectedIndex = 3;
				break;
			case 512:
				ImageSize.SelectedIndex = 4;
				break;
			}
		}

		/// <summary>
		/// ROM保存。
		/// </summary>
		/// <param name="is_force">強制書き出しか。</param>
		public void WriteOutputFile( bool is_force )
		{
			composition_graph_.WriteOutputFile( is_force );
		}

		/// <summary>
		/// Used by both preview base panels. With a 128-pixel image in a 300x200 panel, it fills
		/// (128,0,172,128) and (0,128,300,72), then draws two 16-pixel white lines from the image's
		/// bottom-right corner.
		/// </summary>
		private void PanelBase_Paint( object sender,PaintEventArgs e )
		{
			Graphics g = e.Graphics;
			Panel panel = (sender as Panel);

			int preview_w = (composition_graph_.ImageWidth);
			int preview_h = (composition_graph_.ImageHeight);
			int panel_w = panel.Width;
			int panel_h = panel.Height;

			// イメージサイズが小さすぎて、パネルの塗りきれない部分を塗る。
			g.FillRectangle( fill_brush_, preview_w, 0, panel_w-preview_w, preview_h );
			g.FillRectangle( fill_brush_, 0, preview_h, panel_w, panel_h-preview_h );

			// あふれじるしを描画する。
			g.DrawLine( Pens.White, preview_w,preview_h,preview_w+16,preview_h  );
			g.DrawLine( Pens.White, preview_w,preview_h,preview_w,preview_h+16  );
		}
		
		/// <summary>
		/// 現状のノードなどをシリアライズする。
		/// </summary>
		public System.IO.MemoryStream Serialize()
		{
			System.IO.MemoryStream ms = composition_graph_.Serialize( new System.IO.MemoryStream(), true, SelectedNode, PreviewNode ) as System.IO.MemoryStream;
			// Rewound so the caller reads from the start.
			ms.Position = 0;

			return ms;
		}

		/// <summary>
		/// 現状のノードなどをデシリアライズする。
		/// </summary>
		public void Deserialize( System.IO.MemoryStream data )
		{
			Node selected_node = null;
			Node preview_node = null;

			// Works like LoadFromFile, but without its RefreshAll; here only a changed combo index
			// leads to a refresh.
			composition_graph_ = CompositionGraph.Deserialize( data, true, ref selected_node, ref preview_node );
			InitializeCompositionGraph();

			SelectedNode = selected_node;
			PreviewNode = preview_node;

			switch ( composition_graph_.ImageWidth )
			{
			case 32:
				ImageSize.SelectedIndex = 0;
				break;
			case 64:
				ImageSize.SelectedIndex = 1;
				break;
			case 128:
				ImageSize.SelectedIndex = 2;
				break;
			case 256:
				ImageSize.SelectedIndex = 3;
				break;
			case 512:
				ImageSize.SelectedIndex = 4;
				break;
			}
		}
	}
}
