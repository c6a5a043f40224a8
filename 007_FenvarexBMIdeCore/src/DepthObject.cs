using Fenvarex.BM.Plugin.RenderDevice;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// A plain quad on the XZ plane under the grid, covering the grid's extent, that the scene view
    /// draws into the depth target and on screen. Rebuilt only when the cell size or subdivision changes.
    /// </summary>
    public class DepthObject : DrawObjectInterface
    {
        DeviceObjectQuad quad_;

        float cell_size_ = -1.0f;
        int division_ = -1;

        public DepthObject()
        {
            quad_ = new DeviceObjectQuad();
        }

        public override void Dispose()
        {
            quad_.Dispose();
        }

        public override void Draw()
        {
            Rebuild();

            quad_.SetMatrix(Matrix);
            quad_.Draw();
        }

        public void Rebuild()
        {
            float cell_size = (float)ApplicationManager.Instance.GridCellSize;
            int division = (int)ApplicationManager.Instance.Subdivision;

            if (cell_size_ != cell_size || division_ != division)
            {
                cell_size_ = cell_size;
                division_ = division;
                float half = (division / 2) * cell_size;
                uint color = 0xff808080;

                // Points in the quad's Z order: top-left, top-right, bottom-left, bottom-right.
                QuadPoint[] points = new QuadPoint[4];
                points[0].Set(-half, 0.0f, half, color);
                points[1].Set(half, 0.0f, half, color);
                points[2].Set(-half, 0.0f, -half, color);
                points[3].Set(half, 0.0f, -half, color);
                quad_.Create(points, 4);
            }
        }
    }
}
