/*
 * Plain holder for fog settings: an on/off flag, an RGBA colour copied component by component from
 * a DecimalColor, and start, end, near and far distances. All fields are public and default to
 * false or zero.
 */
using Fenvarex.Control;

namespace Fenvarex.BM.IdeCore
{
    public class SceneViewFogInfo
    {
        public bool enabled_ = false;
        public decimal color_r_ = 0.0M;
        public decimal color_g_ = 0.0M;
        public decimal color_b_ = 0.0M;
        public decimal color_a_ = 0.0M;
        public decimal start_ = 0.0M;
        public decimal end_ = 0.0M;
        public decimal near_ = 0.0M;
        public decimal far_ = 0.0M;

        public void Enabled(bool enabled)
        {
            enabled_ = enabled;
        }

        public void SetColor(DecimalColor c)
        {
            color_r_ = c.R;
            color_g_ = c.G;
            color_b_ = c.B;
            color_a_ = c.A;
        }

        public void SetParam(decimal start, decimal end, decimal near, decimal far)
        {
            start_ = start;
            end_ = end;
            near_ = near;
            far_ = far;
        }
    }
}
