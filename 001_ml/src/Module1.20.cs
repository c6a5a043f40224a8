/*
 * Sorts an emitter model's raw parameter block into detail types for UV scaling (head and tail),
 * texture colour scale (two sets) and alpha scale. Every field is read by byte offset through two
 * small pointer readers, and floats are tested against 0 or 1 with a tolerance of 1e-6. Each
 * classifier reads a mode or enable integer first and then compares float vectors. A set that
 * holds scale one and rate zero, so it changes nothing, comes back as Disable.
 */
using System;
using ml.bm.bmb;
using ml.bm.module;

#nullable disable
internal partial class Module1
{
  /// <summary>
  /// Reads four bytes at a byte offset, so the offset need not be a multiple of four. The caller
  /// must guarantee that param covers offset + 4 bytes; the largest offset read here, 1892, needs
  /// 1896 bytes.
  /// </summary>
  private static unsafe float ReadModelFloat(global::ml.bm.bmb.EffectEmitter_Model* param, int offset)
  {
    return *(float*) ((byte*) param + offset);
  }

  private static unsafe int ReadModelInt(global::ml.bm.bmb.EffectEmitter_Model* param, int offset)
  {
    return *(int*) ((byte*) param + offset);
  }

  /// <summary>
  /// Tolerance test: 5e-7 counts as zero, but 2e-6 does not.
  /// </summary>
  private static bool IsNearZero(float value)
  {
    return Math.Abs(value) < 1E-06f;
  }

  private static bool IsNearOne(float value)
  {
    return Math.Abs(value - 1f) < 1E-06f;
  }

  /// <summary>
  /// Reads three consecutive floats, for example 1084, 1088 and 1092, and is true only if all three
  /// are near zero. IsOneVector below applies the same layout to 1.
  /// </summary>
  private static unsafe bool IsZeroVector(global::ml.bm.bmb.EffectEmitter_Model* param, int offset)
  {
    return IsNearZero(ReadModelFloat(param, offset)) && IsNearZero(ReadModelFloat(param, offset + 4)) && IsNearZero(ReadModelFloat(param, offset + 8));
  }

  private static unsafe bool IsOneVector(global::ml.bm.bmb.EffectEmitter_Model* param, int offset)
  {
    return IsNearOne(ReadModelFloat(param, offset)) && IsNearOne(ReadModelFloat(param, offset + 4)) && IsNearOne(ReadModelFloat(param, offset + 8));
  }

  /// <summary>
  /// The mode integer at 1872 picks the branch. Any unlisted mode, including a negative one, falls
  /// to Disable.
  /// </summary>
  internal static unsafe global::ml.bm.module.uv_scaling.Traits.DetailType GetUvScalingHeadDetail(
    AssignContext* ctx,
    global::ml.bm.bmb.EffectEmitter_Model* param)
  {
    switch (ReadModelInt(param, 1872))
    {
      case 0:
        // A vector of ones at 1084 and zeros at 1096 is treated as a no-op and yields Disable; any
        // other values give Default.
        return IsOneVector(param, 1084) && IsZeroVector(param, 1096) ? global::ml.bm.module.uv_scaling.Traits.DetailType.Disable : global::ml.bm.module.uv_scaling.Traits.DetailType.Default;
      case 1:
        // This check runs before the 1108/1120 test, so a model with both sets non-zero yields
        // DelayHead. Swapping the two checks would turn such models into HeadOnly.
        if (!IsZeroVector(param, 1132) || !IsZeroVector(param, 1144))
          return global::ml.bm.module.uv_scaling.Traits.DetailType.DelayHead;
        if (!IsZeroVector(param, 1108) || !IsZeroVector(param, 1120))
          return global::ml.bm.module.uv_scaling.Traits.DetailType.HeadOnly;
        return IsOneVector(param, 1084) && IsZeroVector(param, 1096) ? global::ml.bm.module.uv_scaling.Traits.DetailType.Disable : global::ml.bm.module.uv_scaling.Traits.DetailType.Default;
      case 2:
        // A zero integer at 1552 disables this mode whatever the vectors hold.
        if (ReadModelInt(param, 1552) == 0)
          return global::ml.bm.module.uv_scaling.Traits.DetailType.Disable;
        // Zeros at 1096 give AlwaysHead, while any non-zero component gives LinearSpeedHead.
        return IsZeroVector(param, 1096) ? global::ml.bm.module.uv_scaling.Traits.DetailType.AlwaysHead : global::ml.bm.module.uv_scaling.Traits.DetailType.LinearSpeedHead;
      case 3:
        if (ReadModelInt(param, 1568) == 0)
          return global::ml.bm.module.uv_scaling.Traits.DetailType.Disable;
        return IsZeroVector(param, 1120) ? global::ml.bm.module.uv_scaling.Traits.DetailType.CurvedAlwaysHead : global::ml.bm.module.uv_scaling.Traits.DetailType.CurvedSpeedHead;
      default:
        return global::ml.bm.module.uv_scaling.Traits.DetailType.Disable;
    }
  }

  /// <summary>
  /// Mirrors the head classifier: the mode is read at 1892, and every vector offset is shifted by
  /// 228 bytes (1084 becomes 1312, and 1132 becomes 1360). Its branch order and results are the
  /// same as the head classifier's.
  /// </summary>
  internal static unsafe global::ml.bm.module.uv_scaling.Traits.DetailType GetUvScalingTailDetail(
    AssignContext* ctx,
    global::ml.bm.bmb.EffectEmitter_Model* param)
  {
    switch (ReadModelInt(param, 1892))
    {
      case 0:
        return IsOneVector(param, 1312) && IsZeroVector(param, 1324) ? global::ml.bm.module.uv_scaling.Traits.DetailType.Disable : global::ml.bm.module.uv_scaling.Traits.DetailType.Default;
      case 1:
        if (!IsZeroVector(param, 1360) || !IsZeroVector(param, 1372))
          return global::ml.bm.module.uv_scaling.Traits.DetailType.DelayHead;
        if (!IsZeroVector(param, 1336) || !IsZeroVector(param, 1348))
          return global::ml.bm.module.uv_scaling.Traits.DetailType.HeadOnly;
        return IsOneVector(param, 1312) && IsZeroVector(param, 1324) ? global::ml.bm.module.uv_scaling.Traits.DetailType.Disable : global::ml.bm.module.uv_scaling.Traits.DetailType.Default;
      case 2:
        // The enable integer for this mode sits at 1648 rather than 1552.
        if (ReadModelInt(param, 1648) == 0)
          return global::ml.bm.module.uv_scaling.Traits.DetailType.Disable;
        return IsZeroVector(param, 1324) ? global::ml.bm.module.uv_scaling.Traits.DetailType.AlwaysHead : global::ml.bm.module.uv_scaling.Traits.DetailType.LinearSpeedHead;
      case 3:
        if (ReadModelInt(param, 1664) == 0)
          return global::ml.bm.module.uv_scaling.Traits.DetailType.Disable;
        return IsZeroVector(param, 1348) ? global::ml.bm.module.uv_scaling.Traits.DetailType.CurvedAlwaysHead : global::ml.bm.module.uv_scaling.Traits.DetailType.CurvedSpeedHead;
      default:
        return global::ml.bm.module.uv_scaling.Traits.DetailType.Disable;
    }
  }

  /// <summary>
  /// A non-zero integer at 1856 selects the animated path. Otherwise the vectors at 168 and 184 are
  /// compared with the no-op values.
  /// </summary>
  internal static unsafe global::ml.bm.module.texture_color_scale.Traits.DetailType GetColorScaleDetail(
    AssignContext* ctx,
    global::ml.bm.bmb.EffectEmitter_Model* param)
  {
    if (ReadModelInt(param, 1856) != 0)
    {
      if (ReadModelInt(param, 1712) == 0)
        return global::ml.bm.module.texture_color_scale.Traits.DetailType.Disable;
      // Zeros at 184 give AlwaysScale; any non-zero component gives AlwaysScaleAccel.
      return IsZeroVector(param, 184) ? global::ml.bm.module.texture_color_scale.Traits.DetailType.AlwaysScale : global::ml.bm.module.texture_color_scale.Traits.DetailType.AlwaysScaleAccel;
    }
    return IsOneVector(param, 168) && IsZeroVector(param, 184) ? global::ml.bm.module.texture_color_scale.Traits.DetailType.Disable : global::ml.bm.module.texture_color_scale.Traits.DetailType.Default;
  }

  /// <summary>
  /// Follows the same logic as GetColorScaleDetail with a second set of fields: the flag at 1876,
  /// enable at 1728 and vectors at 200 and 216, each vector 32 bytes past its counterpart.
  /// </summary>
  internal static unsafe global::ml.bm.module.texture_color_scale.Traits.DetailType GetColorScaleDuringDetail(
    AssignContext* ctx,
    global::ml.bm.bmb.EffectEmitter_Model* param)
  {
    if (ReadModelInt(param, 1876) != 0)
    {
      if (ReadModelInt(param, 1728) == 0)
        return global::ml.bm.module.texture_color_scale.Traits.DetailType.Disable;
      return IsZeroVector(param, 216) ? global::ml.bm.module.texture_color_scale.Traits.DetailType.AlwaysScale : global::ml.bm.module.texture_color_scale.Traits.DetailType.AlwaysScaleAccel;
    }
    return IsOneVector(param, 200) && IsZeroVector(param, 216) ? global::ml.bm.module.texture_color_scale.Traits.DetailType.Disable : global::ml.bm.module.texture_color_scale.Traits.DetailType.Default;
  }

  /// <summary>
  /// Follows the colour-scale pattern, but uses single floats at 516 and 520 instead of three-float
  /// vectors.
  /// </summary>
  internal static unsafe global::ml.bm.module.texture_alpha_scale.Traits.DetailType GetAlphaScaleDetail(
    AssignContext* ctx,
    global::ml.bm.bmb.EffectEmitter_Model* param)
  {
    if (ReadModelInt(param, 1860) != 0)
    {
      if (ReadModelInt(param, 624) == 0)
        return global::ml.bm.module.texture_alpha_scale.Traits.DetailType.Disable;
      return IsNearZero(ReadModelFloat(param, 520)) ? global::ml.bm.module.texture_alpha_scale.Traits.DetailType.AlwaysScale : global::ml.bm.module.texture_alpha_scale.Traits.DetailType.AlwaysScaleAccel;
    }
    // For example, 1.0 at 516 with 0.0 at 520 gives Disable, while 0.5 at 516 gives Default.
    return IsNearOne(ReadModelFloat(param, 516)) && IsNearZero(ReadModelFloat(param, 520)) ? global::ml.bm.module.texture_alpha_scale.Traits.DetailType.Disable : global::ml.bm.module.texture_alpha_scale.Traits.DetailType.Default;
  }
}
