/*
 * Draws a ground grid of line segments on the XZ plane at y = 0. Its size comes from the
 * application's grid cell size and subdivision settings. Each Draw calls Rebuild first, which
 * reads both settings and rebuilds the vertex buffer only when either one differs from the pair
 * cached at the last build. The two lines through the origin are drawn as halves: the negative
 * halves use the grid grey, and the positive X and Z halves each get their own colour.
 */
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public class GridObject : DrawObjectInterface
    {
        /// <summary>
        /// 描画オブジェクト
        /// </summary>
        DeviceObjectLine grid_;

        /// <summary>
        /// Settings used at the last build; -1 makes the first Rebuild build for any other setting.
        /// </summary>
        float cell_size_ = -1.0f;
        int division_ = -1;

        public GridObject()
        {
            grid_ = new DeviceObjectLine(false);
        }

        public override void Dispose()
        {
            grid_.Dispose();
        }

        public override void Draw()
        {
            Rebuild();

            grid_.Draw();
        }

        public void Rebuild()
        {
            float cell_size = (float)ApplicationManager.Instance.GridCellSize;
            int division = (int)ApplicationManager.Instance.Subdivision;

            if (cell_size_ != cell_size || division_ != division)
            {
                cell_size_ = cell_size;
                division_ = division;
                // Integer halving: division 10 gives split 5, so lines run from -5 to +5 cells,
                // and an odd 11 also gives 5.
                int split = division / 2;

                // Each loop adds 2 points for each i in -split..split except 0, which is 2*split*2
                // points per loop; the two loops give the first term, and 8 more are for the four
                // axis halves. For split 5 this is 40 + 8 = 48.
                LinePoint[] points = new LinePoint[(split * 2) * 2 * 2 + 2 * 4];
                uint num = 0;
                uint color = 0xff4d4d4d;
                for (int i = -split; i <= split; i++)
                {
                    // The centre line is skipped here because it is added below as two separately
                    // coloured halves.
                    if (i == 0) continue;
                    points[num++].Set(-split * cell_size, 0.0f, i * cell_size, color);
                    points[num++].Set(split * cell_size, 0.0f, i * cell_size, color);
                }
                for (int i = -split; i <= split; i++)
                {
                    if (i == 0) continue;
                    points[num++].Set(i * cell_size, 0.0f, -split * cell_size, color);
                    points[num++].Set(i * cell_size, 0.0f, split * cell_size, color);
                }

                points[num++].Set(-split * cell_size, 0.0f, 0, color);
                points[num++].Set(0, 0.0f, 0, color);
                points[num++].Set(0, 0.0f, -split * cell_size, color);
                points[num++].Set(0, 0.0f, 0, color);

                // Positive X half, with a different colour from the positive Z half that follows.
                points[num++].Set(split * cell_size, 0.0f, 0, 0xff0000ff);
                points[num++].Set(0, 0.0f, 0, 0xff0000ff);
                points[num++].Set(0, 0.0f, split * cell_size, 0xffff0000);
                points[num++].Set(0, 0.0f, 0, 0xffff0000);

                // num equals the array length here, since every slot was filled above.
                grid_.Create(points, num);
            }
        }
    }
}
