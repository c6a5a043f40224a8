/*
 * Classifies emitter settings into detail enum values, reading the parameter structs through raw
 * pointers with no null checks, so every pointer passed in must be valid. Each classifier branches
 * first on a mode or type field, then on whether float settings are near zero or near a target.
 * The three helpers at the top supply those tolerance tests. Only scaling_x and rotation read the
 * context, and they pick a _child variant when HasParent or IsSubEmitter is set.
 */
using System;
using System.Windows.Forms;

using ml.bm.module;
using ml.bm.bmb;

using AlphaDetail = ml.bm.module.alpha.Traits.DetailType;
using Color1Detail = ml.bm.module.color1.Traits.DetailType;
using ParentCoordDetail = ml.bm.module.parent_coord.Traits.DetailType;
using GenerateShapeDetail = ml.bm.module.generate_shape.Traits.DetailType;
using ScalingXDetail = ml.bm.module.scaling_x.Traits.DetailType;
using RotationDetail = ml.bm.module.rotation.Traits.DetailType;

internal partial class Module1 {

  /// <summary>
  /// Uses an absolute tolerance of 1e-06, so 5e-07 counts as zero and 2e-06 does not; NaN is never
  /// near zero, because any comparison with NaN is false.
  /// </summary>
  private static bool IsNearlyZero (float value) {
    return Math.Abs(value) < 1e-06f;
  }

  /// <summary>
  /// The tolerance is absolute, not relative. Near 360 the float spacing is about 3e-05, wider than
  /// the ±1e-06 window, so a comparison with 360f amounts to exact equality; near 1f it allows a
  /// few units of spacing.
  /// </summary>
  private static bool IsNearlyEqual (float value, float target) {
    return Math.Abs(value - target) < 1e-06f;
  }

  /// <summary>
  /// True only when all three components pass; evaluation stops at the first component that is not
  /// near zero.
  /// </summary>
  private static bool IsNearlyZero3 (float x, float y, float z) {
    return IsNearlyZero(x) && IsNearlyZero(y) && IsNearlyZero(z);
  }

  ///<summary>
  ///[技巧編集用]
  ///アルファフェード.
  ///</summary>
  internal static unsafe AlphaDetail alpha (
    AssignContext* context,
    EffectEmitter_SimpleParticle* param
  ) {
    // Any nonzero Mode takes the particle branch and only zero takes the stripe branch;
    // P_FadeEnable is likewise tested only against zero.
    if ((*param).Mode != 0) {
      ///パーティクル
      if ((*param).P_FadeEnable == 0) {
        return AlphaDetail.simple_fade;
      }
      // A nonzero P_FadeInFrame takes the fade-in pair, otherwise the fade-out pair; in both, an
      // M_Alpha1 near zero picks the first value of the pair.
      if ((*param).P_FadeInFrame != 0) {
        ///フェードイン
        if ( IsNearlyZero((*param).M_Alpha1) ) {
          return AlphaDetail.never_fade;
        }
        else {
          return AlphaDetail.never_fade_input;
        }
      }
      else {
        ///フェードアウト
        if ( IsNearlyZero((*param).M_Alpha1) ) {
          return AlphaDetail.not_fade;
        }
        else {
          return AlphaDetail.not_fade_simple;
        }
      }
    }
    else {
      ///ストライプ
      if ( IsNearlyEqual((*param).M_Alpha0, 1f) ) {
        // default_fade needs M_Alpha0 ≈ 1 and M_Alpha1 ≈ 0 together; for example 1.0 and 0.0 give
        // default_fade, while 1.0 and 0.5 or 0.9 and 0.0 fall through to INPUT_fade.
        if ( IsNearlyZero((*param).M_Alpha1) ) {
          return AlphaDetail.default_fade;
        }
      }
      return AlphaDetail.INPUT_fade;
    }
  }

  ///<summary>
  ///[技巧編集用]
  ///初期カラー.
  ///</summary>
  internal static unsafe Color1Detail color1 (
    AssignContext* context,
    EffectEmitter_SimpleParticle* param
  ) {
    // Two fields, each tested only as zero or nonzero, yield four results: the alpha flag picks
    // the hasa or noa family and D_RGB_TEXCOL1_TEXCOL2 adds the _card suffix.
    if ( (*param).P_ImageUseAlpha != 0 ) {
      if ((*param).D_RGB_TEXCOL1_TEXCOL2 == 0) {
        return Color1Detail.hasa;
      }
      else {
        return Color1Detail.hasa_card;
      }
    }
    else {
      if ((*param).D_RGB_TEXCOL1_TEXCOL2 == 0) {
        return Color1Detail.noa;
      }
      else {
        return Color1Detail.noa_card;
      }
    }
  }

  ///<summary>
  ///[技巧編集用]
  ///基準位置移動
  ///</summary>
  internal static unsafe ParentCoordDetail parent_coord (AssignContext* context, EffectEmitter_Stripe* param) {
    // Only a RenderState_Type of exactly 1 selects the _card variants; every other value,
    // including 2 or negatives, gives the plain one.
    bool IsCard = 1 == (*param).RenderState_Type;
    // M_Wavetype 0 and 1 have their own branches, and any other value, negatives included, takes
    // the third; M_WaveContraction0 is split into 0, 1 and everything else in the same way.
    if ((*param).M_Wavetype == 0) {
      ///波形態：1な直進
      if ((*param).M_WaveContraction0 == 0) {
        ///左上
        return (IsCard)?ParentCoordDetail.e_i_otl_card:ParentCoordDetail.e_i_otl;
      }
      else if ((*param).M_WaveContraction0 == 1) {
        ///画面中央
        return (IsCard)?ParentCoordDetail.e_i_otc_card:ParentCoordDetail.e_i_otc;
      }
      else {
        ///右下
        return (IsCard)?ParentCoordDetail.e_i_otr_card:ParentCoordDetail.e_i_otr;
      }
    }
    else if ((*param).M_Wavetype == 1) {
      ///波形態：8な縦波
      if ((*param).M_WaveContraction0 == 0) {
        ///左上
        return (IsCard)?ParentCoordDetail.e_8_otl_card:ParentCoordDetail.e_8_otl;
      }
      else if ((*param).M_WaveContraction0 == 1) {
        ///画面中央
        return (IsCard)?ParentCoordDetail.e_8_otc_card:ParentCoordDetail.e_8_otc;
      }
      else {
        ///右下
        return (IsCard)?ParentCoordDetail.e_8_otr_card:ParentCoordDetail.e_8_otr;
      }
    }
    else {
      ///波形態：OVER8な横波
      if ((*param).M_WaveContraction0 == 0) {
        ///左上
        return (IsCard)?ParentCoordDetail.e_OVER8_otl_card:ParentCoordDetail.e_OVER8_otl;
      }
      else if ((*param).M_WaveContraction0 == 1) {
        ///画面中央
        return (IsCard)?ParentCoordDetail.e_OVER8_otc_card:ParentCoordDetail.e_OVER8_otc;
      }
      else {
        ///右下
        return (IsCard)?ParentCoordDetail.e_OVER8_otr_card:ParentCoordDetail.e_OVER8_otr;
      }
    }
  }

  ///<summary> [技巧編集用]生成形態.</summary>
  internal static unsafe GenerateShapeDetail generate_shape ( AssignContext* context, EffectEmitter_Stripe* param ) {
    // Unknown GeneratePat values fall back to omni, the same result as case 0.
    switch ((*param).GeneratePat) {
      case 0:
        ///全方向
        return GenerateShapeDetail.omni;
      case 1:
        ///ランダム
        return GenerateShapeDetail.random;
      case 2:
        // All four conditions must hold for angle_scale0; for example SegmentAngle 359.9 or
        // SegmentScaling 90 gives plain angle.
        if ( IsNearlyZero((*param).SegmentVelocity) &&
             IsNearlyEqual((*param).SegmentAngle, 360f) &&
             IsNearlyZero((*param).SegmentAccel) &&
             IsNearlyEqual((*param).SegmentScaling, 180f) ) {
          ///角度(方向加速度、スケールなし)
          return GenerateShapeDetail.angle_scale0;
        }
        ///角度
        return GenerateShapeDetail.angle;
      case 3:
        // derection needs zero velocity and an angle of 360; any other combination gives
        // derection_s.
        if ( IsNearlyZero((*param).SegmentVelocity) &&
             IsNearlyEqual((*param).SegmentAngle, 360f) ) {
          ///方向(角度ランダム)
          return GenerateShapeDetail.derection;
        }
        ///方向
        return GenerateShapeDetail.derection_s;
      case 4:
        // Only SegmentCoordinatePat 1 and 2 have their own results; 0 and any other value give fc.
        switch ( (*param).SegmentCoordinatePat ) {
          case 1:
            ///生成位置（ランダム）
            return GenerateShapeDetail.fc_random;
          case 2:
            ///生成位置（被指定）
            return GenerateShapeDetail.fc_otherOne;
          default:
            ///生成位置
            return GenerateShapeDetail.fc;
        }
      default:
        return GenerateShapeDetail.omni;
    }
  }

  /// <summary>x方向のスケール</summary>
  internal static unsafe ScalingXDetail scaling_x ( AssignContext* context, EffectEmitter_Stripe* param ) {
    // Either flag alone is enough to select the _child variants below.
    bool IsChild = (*context).HasParent || (*context).IsSubEmitter;
    switch ( (*param).NodeParamHandler_PfmParam_ScaleType ) {
      /// <summary>「初期かつ参照変化なし」のパターン
      case 0:
        // noscale needs M_ScaleX ≈ 1 and M_ScaleY ≈ 0 together; cases 1 and 3 repeat this fallback
        // test.
        if ( IsNearlyEqual((*param).M_ScaleX, 1f) ) {
          if ( IsNearlyZero((*param).M_ScaleY) ) {
            ///スケールなし
            return ScalingXDetail.noscale;
          }
        }
        ///ｘだけスケール
        return ScalingXDetail.scalex;
      /// <summary>「入力された時点では値を確定できず再設定を要求するものかつ自動化する」のパターン
      case 1:
        // The order of checks decides ties: if both the random settings and the velocity settings
        // are nonzero, the random result wins.
        if ( !(IsNearlyZero((*param).M_ReserveEmission) && IsNearlyZero((*param).M_RandomAccumulTime)) ) {
          ///＼RND/X/スケール
          return (IsChild)?ScalingXDetail.rndscalex_child:ScalingXDetail.rndscalex;
        }
        if ( !(IsNearlyZero((*param).M_MyselfScaleVel) && IsNearlyZero((*param).M_Turnroundtime)) ) {
          return (IsChild)?ScalingXDetail.scalex_vel_child:ScalingXDetail.scalex_vel;
        }
        if ( IsNearlyEqual((*param).M_ScaleX, 1f) ) {
          if ( IsNearlyZero((*param).M_ScaleY) ) {
            ///スケールなし
            return ScalingXDetail.noscale;
          }
        }
        ///ｘだけスケール
        return ScalingXDetail.scalex;
      /// <summary>「入力された時点では値を確定できず再設定を要求するものかつ半自動化する」のパターン
      case 2:
        // Without the other-in flag the result is NULL, and M_Turnroundtime is never read.
        if ( (*param).NodeParamHandler_PfmParam_ScaleHasOtherIn == 0) {
          return ScalingXDetail.NULL;
        }
        if ( IsNearlyZero((*param).M_Turnroundtime) ) {
          return (IsChild)?ScalingXDetail.rndscx_oin_child:ScalingXDetail.rndscx_oin;
        }
        return (IsChild)?ScalingXDetail.scalex_oin_child:ScalingXDetail.scalex_oin;
      /// <summary>「入力された値を即時反映するもの」のパターン
      case 3:
        // Without the other-out flag, case 3 uses the same noscale/scalex test as case 0 and
        // ignores the context.
        if ( (*param).NodeParamHandler_PfmParam_ScaleHasOtherOut == 0) {
          if ( IsNearlyEqual((*param).M_ScaleX, 1f) ) {
            if ( IsNearlyZero((*param).M_ScaleY) ) {
              ///スケールなし
              return ScalingXDetail.noscale;
            }
          }
          ///ｘだけスケール
          return ScalingXDetail.scalex;
        }
        if ( IsNearlyZero((*param).M_Turnroundtime) ) {
          ///＼RND/X/スケール
          return (IsChild)?ScalingXDetail.rndscalex0in_child:ScalingXDetail.rndscalex0in;
        }
        ///X方向スケール
        return (IsChild)?ScalingXDetail.scalex0out_child:ScalingXDetail.scalex0out;
      // Any ScaleType outside 0 to 3 returns NULL.
      default:
        ///NULL
        return ScalingXDetail.NULL;
    }
  }

  /// <summary>回転</summary>
  internal static unsafe RotationDetail rotation ( AssignContext* context, EffectEmitter_Stripe* param ) {
    bool IsChild = (*context).HasParent || (*context).IsSubEmitter;
    switch ( (*param).NodeParamHandler_PfmParam_RotType ) {
      case 0:
        // norot needs both the initial rotation vector and the rotation velocity vector near zero
        // in all three axes; a single nonzero axis gives rot.
        if ( IsNearlyZero3((*param).M_RotInitXYZ[0], (*param).M_RotInitXYZ[1], (*param).M_RotInitXYZ[2]) ) {
          if ( IsNearlyZero3((*param).M_RotVel[0], (*param).M_RotVel[1], (*param).M_RotVel[2]) ) {
            ///回転なし
            return RotationDetail.norot;
          }
        }
        ///回転
        return RotationDetail.rot;
      /// <summary>「入力された時点では値を確定できず再設定を要求するものかつ自動化する」のパターン
      case 1:
        // The check passes if any of the six random components is nonzero. It runs before the
        // acceleration check, so random settings take priority.
        if ( !(IsNearlyZero3((*param).M_RotRandomInit[0], (*param).M_RotRandomInit[1], (*param).M_RotRandomInit[2]) &&
               IsNearlyZero3((*param).M_RotRandomVel[0], (*param).M_RotRandomVel[1], (*param).M_RotRandomVel[2])) ) {
          return (IsChild)?RotationDetail.rot_RND_child:RotationDetail.rot_RND;
        }
        // A nonzero component in either M_RotAccel or M_RotAccArea selects rot_accel; only when
        // both are zero does case 1 fall back to the norot/rot test.
        if ( !(IsNearlyZero3((*param).M_RotAccel[0], (*param).M_RotAccel[1], (*param).M_RotAccel[2]) &&
               IsNearlyZero3((*param).M_RotAccArea[0], (*param).M_RotAccArea[1], (*param).M_RotAccArea[2])) ) {
          return (IsChild)?RotationDetail.rot_accel_child:RotationDetail.rot_accel;
        }
        if ( IsNearlyZero3((*param).M_RotInitXYZ[0], (*param).M_RotInitXYZ[1], (*param).M_RotInitXYZ[2]) ) {
          if ( IsNearlyZero3((*param).M_RotVel[0], (*param).M_RotVel[1], (*param).M_RotVel[2]) ) {
            ///回転なし
            return RotationDetail.norot;
          }
        }
        ///回転
        return RotationDetail.rot;
      /// <summary>「入力された時点では値を確定できず再設定を要求するものかつ半自動化する」のパターン
      case 2:
        // Without the other-in flag this returns norot; scaling_x returns NULL in the same case.
        if ( (*param).NodeParamHandler_PfmParam_RotHasOtherIn == 0) {
          return RotationDetail.norot;
        }
        // A zero velocity vector picks rot0in; any nonzero axis picks def_oin.
        if ( IsNearlyZero3((*param).M_RotVel[0], (*param).M_RotVel[1], (*param).M_RotVel[2]) ) {
          ///0度
          return (IsChild)?RotationDetail.rot0in_child:RotationDetail.rot0in;
        }
        ///相手方向
        return (IsChild)?RotationDetail.def_oin_child:RotationDetail.def_oin;
      /// <summary>「入力された値を即時反映するもの」のパターン
      case 3:
        // Without the other-out flag, case 3 uses the same norot/rot test as case 0.
        if ( (*param).NodeParamHandler_PfmParam_RotHasOtherOut == 0) {
          if ( IsNearlyZero3((*param).M_RotInitXYZ[0], (*param).M_RotInitXYZ[1], (*param).M_RotInitXYZ[2]) ) {
            if ( IsNearlyZero3((*param).M_RotVel[0], (*param).M_RotVel[1], (*param).M_RotVel[2]) ) {
              ///回転なし
              return RotationDetail.norot;
            }
          }
          ///回転
          return RotationDetail.rot;
        }
        // Only M_RotAccArea decides between rot0_0in and def_0in here; M_RotVel is not read in
        // this branch.
        if ( IsNearlyZero3((*param).M_RotAccArea[0], (*param).M_RotAccArea[1], (*param).M_RotAccArea[2]) ) {
          ///相手方向0度
          return (IsChild)?RotationDetail.rot0_0in_child:RotationDetail.rot0_0in;
        }
        ///相手方向
        return (IsChild)?RotationDetail.def_0in_child:RotationDetail.def_0in;
      // Any RotType outside 0 to 3 returns norot.
      default:
        ///NULL
        return RotationDetail.norot;
    }
  }
}
