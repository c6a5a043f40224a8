/*
 * Draws schematic-view elements: node rectangles with name, badge and icon overlays, links between
 * nodes, and the selection box. Node rectangles come from a shared cache keyed by renderer and
 * colors, so nodes with the same colors reuse one object. Links are created and disposed on each
 * call. DrawSchematicNodeInfo works out per-node colors from the node's selection state.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.BM.IDEParam;
using Fenvarex.Control;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
	public class SchematicViewRenderer : RendererBase
	{
		/// <summary>
		/// Singleton cache of SchematicNode rectangles that outlives any one draw call.
		/// </summary>
		private class RectHolder
		{
			public static RectHolder Instance { get { return instance_; } }

			/// <summary>
			/// Struct key compared field by field, holding the renderer and the three colors packed
			/// as BGRA32 integers.
			/// </summary>
			private struct Key
			{
				public SchematicViewRenderer renderer_ { get; set; }
				public uint fill_top_color_ { get; set; }
				public uint fill_bottom_color_ { get; set; }
				public uint edge_color_ { get; set; }
			}

			private RectHolder() : base() { }

			public SchematicNode SchematicNode(SchematicViewRenderer renderer, ColorRGBA fill_top_color, ColorRGBA fill_bottom_color, ColorRGBA edge_color)
			{
				Key key = new Key();
				key.renderer_ = renderer;
				key.fill_top_color_ = fill_top_color.BGRA32;
				key.fill_bottom_color_ = fill_bottom_color.BGRA32;
				key.edge_color_ = edge_color.BGRA32;
				SchematicNode node;
				if (!this.dict_.TryGetValue(key, out node))
				{
					SchematicNode new_node = new SchematicNode(fill_top_color, fill_bottom_color, edge_color);
					dict_[key] = new_node;
					return new_node;
				}
				else
				{
					return node;
				}
			}

			/// <summary>
			/// Disposes and clears every cached node, including those keyed by other renderers,
			/// because the cache is shared.
			/// </summary>
			public void Dispose()
			{
				foreach (SchematicNode node in dict_.Values)
				{
					node.Dispose();
				}
				dict_.Clear();
			}

			private static RectHolder instance_ = new RectHolder();

			private Dictionary<Key, SchematicNode> dict_ = new Dictionary<Key, SchematicNode>();
		}

		private SelectBox2D select_box_;

		public SchematicViewRenderer(string platform_name, Panel panel)
			: base(panel)
		{
			InitializeDisplayList();
		}

		/// <summary>
		/// The shared rectangle cache is emptied here too, so later draws rebuild their nodes.
		/// </summary>
		public override void Dispose()
		{
			select_box_.Dispose();
			RectHolder.Instance.Dispose();
			base.Dispose();
		}

		private void InitializeDisplayList()
		{
			select_box_ = new SelectBox2D();
		}

		public void DrawSchematicNode(DrawSchematicNodeInfo info)
		{
			// A collapsed node first gets a backing rectangle scaled by (Width+2)/Width and
			// (Height+2)/Height; with a width of 100, that is 1.02, or 102 units wide.
			if (!info.Node.IsExpand)
			{
				Matrix44 mtx_scale = new Matrix44();
				mtx_scale.set_scale((NodeBase.Width + 2) / NodeBase.Width, (NodeBase.Height + 2) / NodeBase.Height, 1);
				mtx_scale.mul(info.Matrix);
				SchematicNode notExpandNode = SchematicViewRenderer.RectHolder.Instance.SchematicNode(this,
					Const.Color.NodeNotExpand,
					Const.Color.NodeNotExpand,
					Const.Color.NodeNotExpand);
				notExpandNode.SetMatrix(mtx_scale);
				notExpandNode.Draw();
			}
			SchematicNode node = SchematicViewRenderer.RectHolder.Instance.SchematicNode(this, info.FillTopColor, info.FillBottomColor, info.EdgeColor);
			node.SetMatrix(info.Matrix);
			node.Draw();
			// 名前
			if (info.FontScale >= 0.5f)
			{
				info.Matrix.set_scale(1 / info.FontScale, 1 / info.FontScale, 1);
				Image2D image2d = StringHolder.Instance.ImageSchematicViewNode(this, info.Name, info.FontScale, (int)NodeBase.Width, (int)NodeBase.Height);
				image2d.SetMatrix(info.Matrix);
				image2d.Draw();
				info.Matrix.set_scale(1, 1, 1);
			}
			// 速度
			if (info.FontScale >= 0.5f)
			{
				if (info.Node.IsControlNode || info.Node.IsEmitterNode || info.Node.IsObjectNode || info.Node.IsImage2dNode)
				{
					if (info.Node.UberParam.Basic_Meta_Display)
					{
						info.Matrix.set_scale(1 / info.FontScale, 1 / info.FontScale, 1);
						Vector3 mtx_translate = info.Matrix.translate();
						Vector3 base_mtx_translate = new Vector3(mtx_translate.x_, mtx_translate.y_, mtx_translate.z_);
						// Places the red "V" badge at Width*2 − Height*1.5 to the right and
						// Height*1.5 down from the node origin; the translation and scale are
						// restored afterwards.
						float width = NodeBase.Width * 2 - NodeBase.Height * 1.5f;
						float height = NodeBase.Height * 1.5f;
						info.Matrix.set_translate(base_mtx_translate.x_ + width, base_mtx_translate.y_ - height, base_mtx_translate.z_);
						Image2D image2d2 = StringHolder.Instance.ImageSchematicViewNode(this, "V", info.FontScale, (int)NodeBase.Width, (int)NodeBase.Height, System.Drawing.Brushes.Red, System.Drawing.Brushes.Black);
						image2d2.SetMatrix(info.Matrix);
						image2d2.Draw();
						info.Matrix.set_translate(base_mtx_translate.x_, base_mtx_translate.y_, base_mtx_translate.z_);
						info.Matrix.set_scale(1, 1, 1);
					}
				}
			}
			// アイコン
			if (info.IconName != null)
			{
				Image2D image2d = SchematicViewRenderer.PictureHolder.Instance.Picture(this, info.IconName, true, false);
				// Scales the icon so its width matches the node height; with a height of 20 and a
				// 64-pixel image, the scale is 0.3125.
				float scale = NodeBase.Height / image2d.ImageWidth;
				info.Matrix.set_scale(scale, scale, 1);
				Vector3 mtx_translate = info.Matrix.translate();
				Vector3 base_mtx_translate = new Vector3(mtx_translate.x_, mtx_translate.y_, mtx_translate.z_);
				// Moves the icon Width − Height to the right so it ends at the node's right edge.
				float width = NodeBase.Width - NodeBase.Height;
				info.Matrix.set_translate(base_mtx_translate.x_ + width, base_mtx_translate.y_, base_mtx_translate.z_);
				image2d.SetMatrix(info.Matrix);
				image2d.Draw();
				info.Matrix.set_translate(base_mtx_translate.x_, base_mtx_translate.y_, base_mtx_translate.z_);
				info.Matrix.set_scale(1, 1, 1);
			}
		}

		public void DrawSelectBox
			(
				float x,
				float y,
				float z,
				float w,
				float h
			)
		{
			// The select box is scaled to w by h and then placed at x, y, z.
			Matrix44 mtx = new Matrix44();
			mtx.set_scale(w, h, 1.0f);
			mtx.set_translate(x, y, z);
			select_box_.SetMatrix(mtx);
			select_box_.Draw();
		}

		public void DrawNodeLink(Vector3 p0, Vector3 p1, bool is_selected, bool is_field)
		{
			using (NodeLink link = new NodeLink(p0, p1, is_selected, false, is_field))
			{
				link.Draw();
			}
		}

		public void DrawConnectEditLink(Vector3 p0, Vector3 p1, bool is_selected)
		{
			using (NodeLink link = new NodeLink(p0, p1, is_selected, true,false))
			{
				link.Draw();
			}
		}

		/// <summary>
		/// Per-node draw inputs; the colors are read from the node each time they are accessed.
		/// </summary>
		public struct DrawSchematicNodeInfo
		{
			public NodeBase Node { get; set; }
			public Matrix44 Matrix { get; set; }
			public float FontScale { get; set; }
			public string Name { get { return Node.Name; } }
			public string IconName { get { return Node.IconName; } }
			public ColorRGBA FillTopColor { get { return Node.Color; } }
			/// <summary>
			/// When unselected, the bottom fill is the node color at quarter brightness with alpha
			/// kept, so an r of 0.8 becomes 0.2.
			/// </summary>
			public ColorRGBA FillBottomColor { get { return Node.Selected ? Node.Color : new ColorRGBA(Node.Color.r_ * 0.25f, Node.Color.g_ * 0.25f, Node.Color.b_ * 0.25f, Node.Color.a_); } }
			/// <summary>
			/// Being inside the select box takes priority over being selected.
			/// </summary>
			public ColorRGBA EdgeColor { get { return Node.InsideSelectBox ? Const.Color.NodeInsideEdge : Node.Selected ? Const.Color.NodeOutsideSelectEdge : Const.Color.NodeOutsideUnselectEdge; } }
		}
	}
}
