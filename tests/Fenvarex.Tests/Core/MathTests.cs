/*
 * Checks building a Matrix44, inverting it, perspective projection, and ColorRGBA's packed BGRA32
 * value, each against numbers worked out by hand. Matrices are used with row vectors: the
 * projection lambda multiplies [x y z 1] by the matrix's rows.
 */
using System;
using Fenvarex.Math;
using Fenvarex.Util;
using Xunit;

namespace Fenvarex.Tests.Core
{
    public class MathTests
    {
        private static void AssertVector(float x, float y, float z, Vector3 v)
        {
            Assert.Equal(x, v.x_, 4);
            Assert.Equal(y, v.y_, 4);
            Assert.Equal(z, v.z_, 4);
        }

        [Fact]
        public void ScaleRotateTranslate_AppliedToVector_InThatOrder()
        {
            // Built as PreviewModel does: scale, then rotation (Z first), then translation.
            Matrix44 m = new Matrix44();
            m.set_scale(2f, 2f, 2f);
            m.mul_rot_zxy(0f, 0f, (float)(System.Math.PI / 2));
            m.set_translate(new Vector3(1f, 2f, 3f));

            // mul33 uses only the 3×3 part, so the translation is added separately. (1,0,0) is
            // scaled to (2,0,0), turned a quarter about Z to (0,2,0), then moved by (1,2,3),
            // giving (1,4,3).
            Vector3 v = new Vector3(1f, 0f, 0f).mul33(m).add(m.translate());

            AssertVector(1f, 4f, 3f, v);
        }

        [Fact]
        public void Inverse_TimesMatrix_GivesIdentity()
        {
            Matrix44 m = new Matrix44();
            m.set_scale(2f, 3f, 0.5f);
            m.mul_rot_zxy(0.3f, -1.1f, 0.7f);
            m.set_translate(5f, -4f, 2f);

            // Every entry of inverse×m must match the identity to four decimal places.
            Matrix44 product = m.inverse().mul(m);

            for (int r = 0; r < 4; ++r)
                for (int c = 0; c < 4; ++c)
                    Assert.Equal(r == c ? 1f : 0f, product[r, c], 4);
        }

        [Fact]
        public void PerspectiveFovR_MapsFrustumCornerAndFarPlane()
        {
            // The field of view is 90° and the aspect is 2. So the near plane at distance 1 spans
            // ±1 vertically and ±2 horizontally. The corner (2,1,−1) lands on (1,1) at depth 0,
            // and a point on the far plane at 10 gets depth 1.
            Matrix44 p = new Matrix44().perspectivefov_r((float)(System.Math.PI / 2), 2f, 1f, 10f);

            // Row vector [x y z 1] times the matrix, then divided by w; the camera looks down -Z.
            Func<float, float, float, float[]> project = (x, y, z) =>
            {
                float[] o = new float[4];
                for (int c = 0; c < 4; ++c) o[c] = x * p[0, c] + y * p[1, c] + z * p[2, c] + p[3, c];
                return new[] { o[0] / o[3], o[1] / o[3], o[2] / o[3] };
            };

            float[] nearCorner = project(2f, 1f, -1f);
            Assert.Equal(1f, nearCorner[0], 4);
            Assert.Equal(1f, nearCorner[1], 4);
            Assert.Equal(0f, nearCorner[2], 4);
            Assert.Equal(1f, project(0f, 0f, -10f)[2], 4);
        }

        [Fact]
        public void ColorBGRA32_PutsBlueInTheLowByte()
        {
            // On a little-endian machine BitConverter gives the value's bytes low first. So the
            // expected array reads blue 0, green 128, red 255 (from 1) and alpha 64 (from 0.25).
            byte[] bytes = BitConverter.GetBytes(new ColorRGBA(1f, 0.5f, 0f, 0.25f).BGRA32);

            Assert.Equal(new byte[] { 0, 128, 255, 64 }, bytes);
        }
    }
}
