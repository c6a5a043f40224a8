/*
 * Draws a bar as a filled quad with a top-to-bottom color gradient plus a rectangular outline.
 * Both are built once over a unit square from -1 to 1 and positioned at draw time by the inherited
 * Matrix.
 */
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.BM;
using Fenvarex.Util;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
    public class TimelineLifeBar : DrawObjectInterface
    {
        /// <summary>
        /// p0 and p1 form the y = -1 edge, which takes the top color; p2 and p3 form the y = 1
        /// edge, which takes the bottom color.
        /// </summary>
        static readonly float p0x_ = -1.0f;
        static readonly float p1x_ = 1.0f;
        static readonly float p2x_ = -1.0f;
        static readonly float p3x_ = 1.0f;
        static readonly float p0y_ = -1.0f;
        static readonly float p1y_ = -1.0f;
        static readonly float p2y_ = 1.0f;
        static readonly float p3y_ = 1.0f;
        
        DeviceObjectQuad quad;
        DeviceObjectLine edge;
        public TimelineLifeBar(ColorRGBA top_fill_color, ColorRGBA bottom_fill_color, ColorRGBA edge_color)
        {
            quad = new DeviceObjectQuad();
            uint tc = top_fill_color.BGRA32;
            uint bc = bottom_fill_color.BGRA32;

            QuadPoint[] l = new QuadPoint[4];

            l[0].Set(p0x_, p0y_, Const.Depth.TimelineViewBar, tc);
            l[1].Set(p1x_, p1y_, Const.Depth.TimelineViewBar, tc);
            l[2].Set(p2x_, p2y_, Const.Depth.TimelineViewBar, bc);
            l[3].Set(p3x_, p3y_, Const.Depth.TimelineViewBar, bc);

            // Device.Deviceに渡す
            quad.Create(l,0);


            edge = new DeviceObjectLine();
            uint c = edge_color.BGRA32;

            // Eight points as four pairs trace the border p0-p1, p1-p3, p3-p2, p2-p0, each pair
            // being one edge.
            LinePoint[] le = new LinePoint[8];

            le[0].Set(p0x_, p0y_, Const.Depth.TimelineViewBarFrame, c);
            le[1].Set(p1x_, p1y_, Const.Depth.TimelineViewBarFrame, c);

            le[2].Set(p1x_, p1y_, Const.Depth.TimelineViewBarFrame, c);
            le[3].Set(p3x_, p3y_, Const.Depth.TimelineViewBarFrame, c);

            le[4].Set(p3x_, p3y_, Const.Depth.TimelineViewBarFrame, c);
            le[5].Set(p2x_, p2y_, Const.Depth.TimelineViewBarFrame, c);

            le[6].Set(p2x_, p2y_, Const.Depth.TimelineViewBarFrame, c);
            le[7].Set(p0x_, p0y_, Const.Depth.TimelineViewBarFrame, c);
 
            // Device.Deviceに渡す
            edge.Create(le,0);

        }
        
        /// <summary>
        /// Releases both device objects, which are created in the constructor.
        /// </summary>
        public override void Dispose()
        {
            edge.Dispose();
            quad.Dispose();
        }

        public override void Draw()
        {
            // The matrix is applied on every draw, so changes to Matrix take effect without
            // rebuilding vertices. The outline is drawn after the fill.
            quad.SetMatrix(Matrix);
            edge.SetMatrix(Matrix);
            quad.Draw();
            edge.Draw();
        }
    }
}
