using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Fenvarex.BM.IDEParam;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
	/// <summary>
	/// The rows of the timeline view: one TimelineNode per shown node, stacked from the top in the
	/// order of the solution's node list. Maps view coordinates (mouse position plus scroll) to the
	/// row under them and hands drawing and input to that row. Frame 0 sits at x = TagWidth +
	/// ValueWidth - horizontal scroll; a row's top sits at its offset - vertical scroll.
	/// </summary>
	public class TimelineViewNodeHolder : IDisposable
	{
		private List<TimelineNode> object_list_ = new List<TimelineNode>();
		private float frame_space_rate_ = 1.0f;

		public List<TimelineNode> ObjectList { get { return object_list_; } }

		/// <summary>
		/// Zoom of the frame axis (1 = one frame box per frame), applied to every row.
		/// </summary>
		public float FrameSpaceRate
		{
			get { return frame_space_rate_; }
			set
			{
				frame_space_rate_ = value;
				object_list_.ForEach(n => n.FrameSpaceRate = value);
			}
		}

		private float FrameWidth { get { return Const.Size.TimelineViewFrameBoxWidth * frame_space_rate_; } }

		/// <summary>
		/// Width of the frame area: up to the right end of the longest life bar plus one frame.
		/// </summary>
		public int PanelWidth
		{
			get { return (object_list_.Count == 0 ? 0 : object_list_.Max(n => n.LifeBarRightX)) + (int)FrameWidth; }
		}

		public int PanelHeight
		{
			get { return object_list_.Sum(n => n.PanelHeight); }
		}

		/// <summary>
		/// Makes one row per node. Unless forced, the rows are kept when the node list is unchanged.
		/// </summary>
		public void Build(TimelineViewRenderer renderer, List<NodeBase> nodes, bool force)
		{
			if (!force && object_list_.Select(n => n.DataNode).SequenceEqual(nodes))
			{
				return;
			}
			DisposeNodes();
			foreach (NodeBase node in nodes)
			{
				object_list_.Add(new TimelineNode(renderer, node) { FrameSpaceRate = frame_space_rate_ });
			}
		}

		public void Dispose()
		{
			DisposeNodes();
		}

		private void DisposeNodes()
		{
			object_list_.ForEach(n => n.Dispose());
			object_list_.Clear();
		}

		#region 描画
		public void DrawFrame(TimelineViewRenderer renderer, float scroll_h, float scroll_v, RepaintDetail repaint_detail, bool build_vertex)
		{
			float x = renderer.TagWidth + renderer.ValueWidth - scroll_h;
			ForEachVisibleRow(renderer, scroll_v, build_vertex, (node, y) => node.DrawFrame(renderer, x, y, repaint_detail, build_vertex));
		}

		public void DrawTag(TimelineViewRenderer renderer, float scroll_h, float scroll_v)
		{
			ForEachVisibleRow(renderer, scroll_v, false, (node, y) => node.DrawTag(renderer, 20f, y));
		}

		public void DrawValue(TimelineViewRenderer renderer, float scroll_h, float scroll_v)
		{
			ForEachVisibleRow(renderer, scroll_v, false, (node, y) => node.DrawValue(renderer, renderer.TagWidth, y));
		}

		/// <summary>
		/// The vertical line of the current frame, at the centre of its frame box.
		/// </summary>
		public void DrawLifeline(TimelineViewRenderer renderer, float scroll_h, float scroll_v, int current_frame)
		{
			renderer.DrawLifeline(renderer.TagWidth + renderer.ValueWidth - scroll_h + (current_frame + 0.5f) * FrameWidth);
		}

		/// <summary>
		/// Calls draw for each row whose extent meets the view (every row while vertices are built),
		/// with the row's top in view coordinates.
		/// </summary>
		private void ForEachVisibleRow(TimelineViewRenderer renderer, float scroll_v, bool all, Action<TimelineNode, float> draw)
		{
			float y = -scroll_v;
			foreach (TimelineNode node in object_list_)
			{
				float bottom = y + node.PanelHeight;
				if (all || (0f <= bottom && y <= renderer.ViewHeight))
				{
					draw(node, y);
				}
				y = bottom;
			}
		}
		#endregion

		#region 入力
		/// <summary>
		/// The row under view y (plus scroll), with y made local to that row; null below the last row.
		/// </summary>
		private TimelineNode RowAt(TimelineViewRenderer renderer, int y, int scroll_v, out int local_y)
		{
			int top = 0;
			int row_y = renderer.RowY(y, scroll_v);
			foreach (TimelineNode node in object_list_)
			{
				if (top <= row_y && row_y < top + node.PanelHeight)
				{
					local_y = row_y - top;
					return node;
				}
				top += node.PanelHeight;
			}
			local_y = 0;
			return null;
		}

		private int CurveX(TimelineViewRenderer renderer, int x, int scroll_h)
		{
			return renderer.CurveX(x, scroll_h, System.Math.Max(1, (int)FrameWidth));
		}

		public void ClickLeft(TimelineViewRenderer renderer, int x, int y, int scroll_h, int scroll_v)
		{
			int local_y;
			TimelineNode node = RowAt(renderer, y, scroll_v, out local_y);
			if (node == null) return;
			switch (renderer.Column(x))
			{
			case TimelineViewRenderer.ColumnConst.Tag: node.ClickLeftTag(renderer.TagX(x, scroll_h), local_y); break;
			case TimelineViewRenderer.ColumnConst.Value: node.ClickLeftValue(renderer.ValueX(x, scroll_h), local_y); break;
			default: node.ClickLeftCurve(CurveX(renderer, x, scroll_h), local_y); break;
			}
		}

		public void ClickRight(TimelineViewRenderer renderer, int x, int y, int scroll_h, int scroll_v)
		{
			int local_y;
			TimelineNode node = RowAt(renderer, y, scroll_v, out local_y);
			if (node == null) return;
			switch (renderer.Column(x))
			{
			case TimelineViewRenderer.ColumnConst.Tag: node.ClickRightTag(renderer.TagX(x, scroll_h), local_y); break;
			case TimelineViewRenderer.ColumnConst.Value: node.ClickRightValue(renderer.ValueX(x, scroll_h), local_y); break;
			default: node.ClickRightCurve(CurveX(renderer, x, scroll_h), local_y); break;
			}
		}

		public void DoubleClickLeft(TimelineViewRenderer renderer, int x, int y, int scroll_h, int scroll_v)
		{
			int local_y;
			TimelineNode node = RowAt(renderer, y, scroll_v, out local_y);
			if (node != null && renderer.Column(x) == TimelineViewRenderer.ColumnConst.Curve)
			{
				node.DoubleClickLeftCurve(CurveX(renderer, x, scroll_h), local_y);
			}
		}

		public Cursor OnMouseMove(TimelineViewRenderer renderer, int x, int y, int scroll_h, int scroll_v)
		{
			int local_y;
			TimelineNode node = RowAt(renderer, y, scroll_v, out local_y);
			if (node == null) return Cursors.Default;
			switch (renderer.Column(x))
			{
			case TimelineViewRenderer.ColumnConst.Tag: return node.OnMouseMoveTag(renderer.TagX(x, scroll_h), local_y);
			case TimelineViewRenderer.ColumnConst.Value: return node.OnMouseMoveValue(renderer.ValueX(x, scroll_h), local_y);
			default: return node.OnMouseMoveCurve(CurveX(renderer, x, scroll_h), local_y);
			}
		}

		/// <summary>
		/// Rubber-band selection: the box (start in curve-column coordinates, size in pixels) is
		/// handed to every row in that row's own coordinates.
		/// </summary>
		public void MouseDragging(TimelineViewRenderer renderer, int x, int y, int scroll_h, int scroll_v, float start_x, float start_y, float width, float height)
		{
			int top = 0;
			foreach (TimelineNode node in object_list_)
			{
				node.MouseDragging((int)start_x + scroll_h, (int)start_y + scroll_v - top, start_x, start_y, width, height);
				top += node.PanelHeight;
			}
		}
		#endregion

		#region 展開
		public void OpenParam(NodeBase node, string group_name, string unit_name, string param_name)
		{
			TimelineNode row = object_list_.FirstOrDefault(n => n.DataNode == node);
			if (row != null) row.OpenParam(group_name, unit_name, param_name);
		}

		/// <summary>
		/// Offset from the top of the rows to the named parameter of the node (0 when the node is not shown).
		/// </summary>
		public int ParamPosY(NodeBase node, string group_name, string unit_name, string param_name)
		{
			int top = 0;
			foreach (TimelineNode row in object_list_)
			{
				if (row.DataNode == node) return top + row.ParamPosY(group_name, unit_name, param_name);
				top += row.PanelHeight;
			}
			return 0;
		}

		/// <summary>
		/// Expands or collapses every row and its parameter panels.
		/// </summary>
		public void ExpansionAllNode(bool expansion)
		{
			foreach (TimelineNode row in object_list_)
			{
				row.IsExpanded = expansion;
				row.ExpansionAllNode(expansion);
			}
		}

		/// <summary>
		/// Expands or collapses the rows of the given nodes.
		/// </summary>
		public void ExpansionAllNode(NodeBase[] nodes, bool expansion)
		{
			foreach (TimelineNode row in object_list_.Where(n => nodes.Contains(n.DataNode)))
			{
				row.IsExpanded = expansion;
			}
		}
		#endregion
	}
}
