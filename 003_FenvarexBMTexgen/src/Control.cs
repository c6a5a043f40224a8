/*
 * Declares the control's delegates and events, its shared drawing resources and node state, and
 * properties exposing the three splitter positions to the host.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenvarex.BM.Texgen
{
	/// <summary>
	/// コントロール。
	/// </summary>
	public partial class Control : System.Windows.Forms.UserControl
	{
		/// <summary>イメージ変更通知デリゲート。</summary>
		public delegate void ImageChangedEventHandler(System.EventArgs e);
		/// <summary>プロパティ変更通知デリゲート。</summary>
		public delegate void PropertyChangingEventHandler(System.EventArgs e);
		/// <summary>プロパティ変更通知デリゲート。</summary>
		public delegate void PropertyChangedEventHandler(System.EventArgs e);
		/// <summary>グラフパネルが押されたとき。</summary>
		public delegate void GraphPanelMouseDownEventHandler(MouseEventArgs e);
		/// <summary>グラフパネルがはなされたとき。</summary>
		public delegate void GraphPanelMouseUpEventHandler(MouseEventArgs e);

		/// <summary>イメージ変更通知イベント。</summary>
		public event ImageChangedEventHandler ImageChanged;
		/// <summary>プロパティ変更通知イベント。</summary>
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>プロパティ変更通知イベント。</summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>グラフパネルが押されたとき。</summary>
		public event GraphPanelMouseDownEventHandler GraphPanelMouseDownBegin;
		/// <summary>グラフパネルが押されたとき。</summary>
		public event GraphPanelMouseDownEventHandler GraphPanelMouseDownEnd;
		/// <summary>グラフパネルがはなされたとき。</summary>
		public event GraphPanelMouseUpEventHandler GraphPanelMouseUpBegin;
		/// <summary>グラフパネルがはなされたとき。</summary>
		public event GraphPanelMouseUpEventHandler GraphPanelMouseUpEnd;

		/// <summary>
		/// Static, so one pen is shared by every instance of the control; DrawGrid uses it.
		/// </summary>
		private static Pen grid_pen = new Pen( Color.FromArgb( 255,56,56,56 ) );

		/// <summary>
		/// Replaced by LoadFromFile and Deserialize, so code that keeps a reference to it can end
		/// up holding a graph the control no longer uses.
		/// </summary>
		private CompositionGraph composition_graph_ = new CompositionGraph();
		/// <summary>
		/// Same gray as GraphPanel's background; PanelBase_Paint uses it to fill the area outside
		/// the image.
		/// </summary>
		private System.Drawing.SolidBrush fill_brush_ = new System.Drawing.SolidBrush( Color.FromArgb(255,51,51,51) );
		GraphPanelInput input_;

		Node selected_node_;
		Node SelectedNode
		{
			get { return selected_node_; }
			// Every assignment is mirrored to the Manager singleton; writing selected_node_
			// directly would skip that.
			set { Fenvarex.BM.Texgen.Manager.Instance.SelectedNode = value; selected_node_ = value; }
		}
		Node preview_node_;
		Node PreviewNode
		{
			get { return preview_node_; }
			// Unlike SelectedNode, this setter does not notify Manager.
			set { preview_node_ = value; }
		}

		/// <summary>グラフ分割位置。</summary>
		public int GraphSplitDistance
		{
			// The setter passes the value straight to the SplitContainer, which applies its own
			// limits.
			get { return GraphSplitContainer.SplitterDistance; }
			set { GraphSplitContainer.SplitterDistance = value; }
		}
		/// <summary>プロパティ分割位置。</summary>
		public int PropertySplitDistance
		{
			get { return PropertySplitContainer.SplitterDistance; }
			set { PropertySplitContainer.SplitterDistance = value; }
		}
		/// <summary>プレビュー分割位置。</summary>
		public int PreviewSplitDistance
		{
			get { return PreviewSplitContainer.SplitterDistance; }
			set { PreviewSplitContainer.SplitterDistance = value; }
		}
	}
}
