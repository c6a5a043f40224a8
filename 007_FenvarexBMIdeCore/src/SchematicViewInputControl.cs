using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore;
using Fenvarex.BM.IDEParam;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore{
    /// <summary>
    /// Mouse state for the schematic view: the popup position, the selected nodes and drag-start
    /// data. The select-box values are a centre and half extents. For example, begin x 10 and end x
    /// 30 give SelectBoxX 20 and SelectBoxWidth 10.
    /// </summary>
    public class SchematicViewInputControl : InputControlBase
    {
        #region プロパティ
 
        /// <summary>
        /// X座標を取得、設定
        /// </summary>
        public int popup_mouse_x_ { get; set; }

        /// <summary>
        /// Y座標を取得、設定
        /// </summary>
        public int popup_mouse_y_ { get; set; }

        /// <summary>
        /// 選択ノード
        /// </summary>
        public List<NodeBase>	selected_node_list_{get;set;}

        /// <summary>
        /// 接続編集中ならtrue
        /// </summary>
        public bool IsConnectEdit {
            get {
                // True only when a left press started on a node with exactly Shift held. Shift
                // together with Ctrl does not count.
                return (DownArgs != null && DownArgs.Button == MouseButtons.Left && begin_.SelectedNode != null
                       && DragBegin.ModifierKeys == Keys.Shift);
            }
        }

        /// <summary>
        /// 枠上げ中ならtrue
        /// </summary>
        public bool IsSelecting {
            // Box selection requires a left-button drag that is not dragging a node, while the
            // selection list is empty. A null list yields false.
            get { return (InDragging && !InNodeDragging 
				&& DownArgs.Button == MouseButtons.Left && selected_node_list_ != null && selected_node_list_.Count == 0); }
        }

        /// <summary>
        /// ノードドラッグ中ならtrue
        /// </summary>
        public bool InNodeDragging { get; set; }

		/// <summary>
		/// ドラッグ開始情報
		/// </summary>
		public BeginInfo begin_ = new BeginInfo();

		/// <summary>
		/// 範囲選択の終点.
		/// </summary>
		public Vector3 SelectEndPos { get; set; }

        #endregion

        /// <summary>
		/// range_x
		/// </summary>
        public float SelectBoxX { get { return (begin_.ViewPoint.x_ + SelectEndPos.x_) * 0.5f; } }
        /// <summary>
        /// range_y
        /// </summary>
        public float SelectBoxY { get { return (begin_.ViewPoint.y_ + SelectEndPos.y_) * 0.5f; } }
        /// <summary>
        /// range_width
        /// </summary>
        public float SelectBoxWidth { get { return System.Math.Abs(begin_.ViewPoint.x_ - SelectEndPos.x_) * 0.5f; } }
        /// <summary>
        /// range_height
        /// </summary>
        public float SelectBoxHeight { get { return System.Math.Abs(begin_.ViewPoint.y_ - SelectEndPos.y_) * 0.5f; } }

		/// <summary>
		/// ドラッグ開始情報
		/// </summary>
		public class BeginInfo
		{
			/// <summary>
			/// スクロールの移動量.
			/// </summary>
			public Vector3 Scroll { get; set; }
			
			/// <summary>
			/// ビュー座標.
			/// </summary>
			public Vector3 ViewPoint { get; set; }
			
			/// <summary>
			/// ズーム.
			/// </summary>
			public float Zoom { get; set; }
			
			/// <summary>
			/// 選択ノード
			/// </summary>
			public NodeBase SelectedNode{get;set;}
			
			/// <summary>
			/// 選択された親ノード.
			/// </summary>
			public NodeBase ParentNodePick { get; set; }
		}

        /// <summary>
        /// The list starts empty rather than null, so IsSelecting can become true on the very first
        /// drag.
        /// </summary>
        public SchematicViewInputControl(Panel panel)
            : base(panel)
        {
            //! 選択ノード一覧
            selected_node_list_ = new List<NodeBase>();
        }
    }
}
