/*
 * Draws a selection rectangle as a filled quad plus a four-segment outline. Both span the unit
 * square from -1 to 1, so the inherited Matrix alone sets the rectangle's size and position. Draw
 * gives both objects the same matrix, then draws the fill before the outline. Dispose releases
 * both objects.
 */
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.Util;
using Fenvarex.BM.IDEParam;

namespace Fenvarex.BM.IdeCore
{
    public class SelectBox2D : DrawObjectInterface
    {
        /// <summary>
        /// 描画オブジェクト
        /// </summary>
        DeviceObjectQuad draw_object_quad_;
        DeviceObjectLine draw_object_edge_;

        static float p0x_ = -1;
        static float p1x_ = 1;
        static float p2x_ = -1;
        static float p3x_ = 1;
        static float p0y_ = -1;
        static float p1y_ = -1;
        static float p2y_ = 1;
        static float p3y_ = 1;

        /// <summary>
        /// 長方形
        /// </summary>
        public SelectBox2D()
        {
            draw_object_quad_ = new DeviceObjectQuad();
            QuadPoint[] points = new QuadPoint[4];
            // This colour has the same low 24 bits as the outline's; only the high byte differs,
            // 0x33 here against 0xff.
            points[0].Set(p0x_, p0y_, 0, 0x33ffffff);
            points[1].Set(p1x_, p1y_, 0, 0x33ffffff);
            points[2].Set(p2x_, p2y_, 0, 0x33ffffff);
            points[3].Set(p3x_, p3y_, 0, 0x33ffffff);
            draw_object_quad_.Create(points, 0 /* STYLE */);

            draw_object_edge_ = new DeviceObjectLine();
            LinePoint[] edge_points = new LinePoint[8];
            // The outline goes 0→1→3→2→0 as point pairs. Vertices 1 and 2 are diagonal in this
            // corner layout, so stepping through them in this order avoids a diagonal line.
            edge_points[0].Set(p0x_, p0y_, 0, 0xffffffff);
            edge_points[1].Set(p1x_, p1y_, 0, 0xffffffff);
            edge_points[2].Set(p1x_, p1y_, 0, 0xffffffff);
            edge_points[3].Set(p3x_, p3y_, 0, 0xffffffff);
            edge_points[4].Set(p3x_, p3y_, 0, 0xffffffff);
            edge_points[5].Set(p2x_, p2y_, 0, 0xffffffff);
            edge_points[6].Set(p2x_, p2y_, 0, 0xffffffff);
            edge_points[7].Set(p0x_, p0y_, 0, 0xffffffff);
            draw_object_edge_.Create(edge_points, 0/* STYLE */);
        }

        public override void Dispose()
        {
            draw_object_edge_.Dispose();
            draw_object_quad_.Dispose();
        }

        public override void Draw()
        {
            draw_object_quad_.SetMatrix(Matrix);
            draw_object_edge_.SetMatrix(Matrix);

            // The fill is drawn first and the outline second.
            draw_object_quad_.Draw();
            draw_object_edge_.Draw();
        }
    }
}
