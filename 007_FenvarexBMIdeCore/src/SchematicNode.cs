/*
 * Draws a node box as two quads in one buffer. The first is an outer quad in the edge colour. The
 * second is inset by one unit on each side and shaded from one fill colour to another, so the edge
 * colour remains as a one-unit border. The corners come from plus and minus NodeBase.Width and
 * Height, making the box twice those sizes. The geometry is built once, and Draw applies the
 * inherited Matrix.
 */
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.Util;
using Fenvarex.BM.IDEParam;

namespace Fenvarex.BM.IdeCore
{
    public class SchematicNode : DrawObjectInterface
    {
        /// <summary>
        /// 描画オブジェクト
        /// </summary>
        DeviceObjectQuad draw_object_;

        /// <summary>
        /// These statics are computed once, at type initialisation. The corner order is 0 (-,-), 1
        /// (+,-), 2 (-,+), 3 (+,+).
        /// </summary>
        static float v0x_ = -NodeBase.Width;
        static float v1x_ = NodeBase.Width;
        static float v2x_ = -NodeBase.Width;
        static float v3x_ = NodeBase.Width;
        static float v0y_ = -NodeBase.Height;
        static float v1y_ = -NodeBase.Height;
        static float v2y_ = NodeBase.Height;
        static float v3y_ = NodeBase.Height;

        /// <summary>
        /// 長方形
        /// </summary>
        public SchematicNode(
            ColorRGBA fill_top_color,
            ColorRGBA fill_bottom_color,
            ColorRGBA edge_color)
        {
            draw_object_ = new DeviceObjectQuad();

            uint edge_color_32 = edge_color.BGRA32;
            uint fill_top_color_32 = fill_top_color.BGRA32;
            uint fill_bottom_color_32 = fill_bottom_color.BGRA32;
            QuadPoint[] points = new QuadPoint[8];

            // edge_color_ で塗るクワッド
            points[0].Set(v0x_, v0y_, 0, edge_color_32);
            points[1].Set(v1x_, v1y_, 0, edge_color_32);
            points[2].Set(v2x_, v2y_, 0, edge_color_32);
            points[3].Set(v3x_, v3y_, 0, edge_color_32);

            // 塗りのクワッド
            points[4].Set(v0x_ + 1, v0y_ + 1, 0, fill_top_color_32);
            // The inset adds 1 on the minimum side and subtracts 1 on the maximum side. For a
            // Width of 50, the fill runs from x -49 to 49.
            points[5].Set(v1x_ - 1, v1y_ + 1, 0, fill_top_color_32);
            // The two vertices at +Height use fill_bottom_color, and the two at -Height use
            // fill_top_color.
            points[6].Set(v2x_ + 1, v2y_ - 1, 0, fill_bottom_color_32);
            points[7].Set(v3x_ - 1, v3y_ - 1, 0, fill_bottom_color_32);

            // All eight points go into one Create, with the edge quad listed before the fill quad.
            draw_object_.Create(points, 0 /* STYLE */);
        }

        public override void Dispose()
        {
            draw_object_.Dispose();
        }

        public override void Draw()
        {
            draw_object_.SetMatrix(Matrix);
            draw_object_.Draw();
        }
    }
}
