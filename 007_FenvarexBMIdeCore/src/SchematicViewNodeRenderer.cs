using Fenvarex.BM.IDEParam;
using Fenvarex.Math;
using Fenvarex.Util;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
	public static class SchematicViewNodeRenderer
	{
		public static void Draw(NodeBase n, SchematicViewNodeDrawContext ndc)
		{
			// Per node, draw its link to the parent and then its box. Children are visited only
			// when the group is expanded and every ancestor is expanded too.
			n.ForwardTraverseNode
			(
				// 自分自身の処理
				(NodeBase node) =>
				{
					// リンク
					if (ndc.LinkDraw)
					{
						if (node.Parent != null)
						{
							if (!node.IsAbstract)
							{
								if (!node.Parent.IsAbstract)
								{
									// The link is skipped if either end is abstract. It is
									// highlighted when either end is selected.
									ndc.Renderer.DrawNodeLink(node.Parent.GlobalPosition, node.GlobalPosition, node.Parent.Selected || node.Selected, node.IsFieldNode);
                    			}
							}
						}
					}
					// ノード
					if (ndc.NodeDraw)
					{
						Matrix44 mtx = new Matrix44();
						// Every node box sits at the same fixed depth, whatever its place in the
						// tree.
						mtx.set_translate(node.GlobalPosition.x_, node.GlobalPosition.y_, Const.Depth.SchematicViewNode);
						SchematicViewRenderer.DrawSchematicNodeInfo info = new SchematicViewRenderer.DrawSchematicNodeInfo();
						info.Node = node;
						info.Matrix = mtx;
						info.FontScale = ndc.FontScale;
						ndc.Renderer.DrawSchematicNode(info);
					}
				},
				// 子の展開チェック
				(GroupNodeBase iNode) => (
					iNode.IsExpand && iNode.IsExpandAllHierarchy()
				),
				// 子をチェックする前の処理
				null,
                // 自分自身の処理のあとの処理
				(NodeBase node) =>
				{
					// This runs after the node's own drawing. It pushes the current position plus
					// this node's local offset, so children build on it; it is popped after them.
					Vector3 pos = ndc.Position.clone();
					pos.add(node.LocalPosition);
					ndc.PushPosition(pos);
				},
				// 子をチェックしたあとの処理
				(NodeBase node) =>
				{
					ndc.PopPosition();
				}
			);
		}
	}
}
