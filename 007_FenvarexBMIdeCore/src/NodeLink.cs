/*
 * Draws a right-angled connector between two node positions. It goes vertically from p0 to a
 * shared level, across to p1's x, then vertically to p1. The colour is chosen by state in this
 * priority: connection-edit mode (brighter when selected), then selection, then field, and
 * otherwise grey. Everything is built once in the constructor, so a change of endpoints or state
 * needs a new instance.
 */
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.Util;
using Fenvarex.BM.IDEParam;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
    public class NodeLink : DrawObjectInterface
    {
        /// <summary>
        /// 描画オブジェクト
        /// </summary>
        DeviceObjectLine draw_object_;

        public NodeLink(Vector3 p0, Vector3 p1, bool is_selected, bool is_connect_edit, bool is_field)
        {
            float r, g, b;

            // Connection-edit mode takes priority over is_selected and is_field.
            if (is_connect_edit)
            {
                if (is_selected)
                {
                    r = 1.0f;
                    g = 1.0f;
                    b = 0.0f;
                }
                else
                {
                    r = 0.5f;
                    g = 0.5f;
                    b = 0.0f;
                }
            }
            else if (is_selected)
            {
                r = 1.0f;
                g = 1.0f;
                b = 1.0f;
            }
            else if (is_field)
            {
                r = 0.4f;
                g = 0.4f;
                b = 1.0f;
            }
            else
            {
                r = 0.5f;
                g = 0.5f;
                b = 0.5f;
            }

            draw_object_ = new DeviceObjectLine();
            LinePoint[] points = new LinePoint[6];
            // r goes in the low byte, g in the next and b in the third, with 0xff on top. Field
            // (0.4, 0.4, 1.0) gives 102 + 102*256 + 255*65536 + 0xff000000 = 0xffff6666.
            uint color =
                0xff000000 +
                (uint)(r * 255.0f) +
                (uint)(g * 255.0f) * 256 +
                (uint)(b * 255.0f) * 65536;

            // The horizontal leg's y is offset from p0.y_ by NodeBase.Height plus half of
            // NodeBase.IntervalLengthY, whatever p1.y_ is.
            float yy = p0.y_ + NodeBase.Height + (NodeBase.IntervalLengthY * 0.5f);
            // The points form pairs (0,1), (2,3) and (4,5), one segment each, so the corners are
            // repeated.
            points[0].Set(p0.x_, p0.y_, 1.0f, color);
            points[1].Set(p0.x_, yy, 1.0f, color);
            points[2].Set(p0.x_, yy, 1.0f, color);
            points[3].Set(p1.x_, yy, 1.0f, color);
            points[4].Set(p1.x_, yy, 1.0f, color);
            points[5].Set(p1.x_, p1.y_, 1.0f, color);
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
