/*
 * Checks how Curve<Vector1> evaluates component 0 between two keys and beyond them. TwoKeys adds
 * the frame-20 key before the frame-10 key, so the expected values assume the curve orders keys by
 * frame, not by when they were added.
 */
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;
using Fenvarex.Math;
using Xunit;

namespace Fenvarex.Tests.Core
{
    public class CurveTests
    {
        private static Curve<Vector1> TwoKeys(KeyframeType type)
        {
            var curve = new Curve<Vector1>();
            var key = new KeyFrame<Vector1> { Frame = 20f };
            key.Value.x_ = 6f;
            curve.Add(key);
            key = new KeyFrame<Vector1> { Frame = 10f };
            key.Value.x_ = 2f;
            // Only the left key, at frame 10, gets the type under test; the right key keeps what a
            // new KeyFrame holds.
            key.ElementKeyframeType[0] = type;
            curve.Add(key);
            return curve;
        }

        /// <summary>
        /// At frame 12.5 the position is (12.5−10)/(20−10) = 0.25 between 2 and 6. Constant holds
        /// 2, Linear gives 2 + 4×0.25 = 3, and Spline's 2.625 equals 2 + 4×(3t²−2t³) at t = 0.25,
        /// that is 2 + 4×0.15625.
        /// </summary>
        [Theory]
        [InlineData(KeyframeType.Constant, 2f)]
        [InlineData(KeyframeType.Linear, 3f)]
        [InlineData(KeyframeType.Spline, 2.625f)]
        public void Value_QuarterWayBetweenKeys_FollowsTheLeftKeysType(KeyframeType type, float expected)
        {
            Assert.Equal(expected, TwoKeys(type).Value(12.5f, 0), 4);
        }

        [Fact]
        public void Value_OutsideTheKeys_HoldsTheEndValues()
        {
            var curve = TwoKeys(KeyframeType.Linear);

            Assert.Equal(2f, curve.Value(0f, 0));
            Assert.Equal(6f, curve.Value(99f, 0));
        }
    }
}
