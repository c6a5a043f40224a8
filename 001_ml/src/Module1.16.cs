/*
 * Maps fields of an emitter model record, plus two flags on the assign context for scaling, to
 * detail enum values for the parent_coord, generate_shape and scaling modules. Each of the three
 * methods is a self-contained decision tree over the record's selector integers and float
 * parameters. Each returns one enum value and changes nothing. Floats are compared against their
 * targets with an absolute tolerance of 0.000001 rather than exact equality. The scaling method
 * tests only element 0 of each array when no_used_scale is set, and otherwise requires all three
 * components to pass.
 */
using System;
using ParentCoordDetail = ml.bm.module.parent_coord.Traits.DetailType;
using ShapeDetail = ml.bm.module.generate_shape.Traits.DetailType;
using ScalingDetail = ml.bm.module.scaling.Traits.DetailType;

internal partial class Module1 {
    /// <summary>
    /// Selects one of 18 values from three independent choices: domain_shape picks spe1 or spe0,
    /// spd_dtype picks dty0, dty1 or dty2, and sil_type picks sil0, sil1 or sil2. Any selector
    /// value other than 0 or 1 counts as the third option, so domain_shape 1, spd_dtype 5 and
    /// sil_type 0 yield spe1_dty2_sil0 (16).
    /// </summary>
    internal static unsafe ParentCoordDetail GetParentCoordDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Model* param) {
        // Only exactly 1 selects the spe1 family; 0, 2 or any other value selects spe0.
        var difSpd = 1 == param->domain_shape;
        switch (param->spd_dtype) {
            case 0:
                switch (param->sil_type) {
                    case 0: return difSpd ? ParentCoordDetail.spe1_dty0_sil0 : ParentCoordDetail.spe0_dty0_sil0;
                    case 1: return difSpd ? ParentCoordDetail.spe1_dty0_sil1 : ParentCoordDetail.spe0_dty0_sil1;
                    default: return difSpd ? ParentCoordDetail.spe1_dty0_sil2 : ParentCoordDetail.spe0_dty0_sil2;
                }
            case 1:
                switch (param->sil_type) {
                    case 0: return difSpd ? ParentCoordDetail.spe1_dty1_sil0 : ParentCoordDetail.spe0_dty1_sil0;
                    case 1: return difSpd ? ParentCoordDetail.spe1_dty1_sil1 : ParentCoordDetail.spe0_dty1_sil1;
                    default: return difSpd ? ParentCoordDetail.spe1_dty1_sil2 : ParentCoordDetail.spe0_dty1_sil2;
                }
            default:
                switch (param->sil_type) {
                    case 0: return difSpd ? ParentCoordDetail.spe1_dty2_sil0 : ParentCoordDetail.spe0_dty2_sil0;
                    case 1: return difSpd ? ParentCoordDetail.spe1_dty2_sil1 : ParentCoordDetail.spe0_dty2_sil1;
                    default: return difSpd ? ParentCoordDetail.spe1_dty2_sil2 : ParentCoordDetail.spe0_dty2_sil2;
                }
        }
    }

    /// <summary>
    /// head_type picks the shape family, and for values 2 and 3 certain angle combinations collapse
    /// to the more specific cyl0 or hem0 value; any head_type outside 0 to 4 falls back to poi0.
    /// </summary>
    internal static unsafe ShapeDetail GetGenerateShapeDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Model* param) {
        switch (param->head_type) {
            case 0: return ShapeDetail.amis0_axs0_poi0;
            case 1: return ShapeDetail.amis0_axs0_ray0;
            case 2:
                // cyl0 needs the four angles at 0, 360, 0 and 180 within 0.000001; for example, a
                // bil_ang4 of 179.9 already gives bil1.
                if (Math.Abs(param->bil_ang) < 0.000001f && Math.Abs(360 - param->bil_ang2) < 0.000001f && Math.Abs(param->bil_ang3) < 0.000001f && Math.Abs(180 - param->bil_ang4) < 0.000001f)
                    return ShapeDetail.amis0_axs0_cyl0;
                return ShapeDetail.amis0_axs0_bil1;
            case 3:
                // Only the first two angles are checked, so bil_ang 0 and bil_ang2 360 give hem0
                // whatever bil_ang3 and bil_ang4 hold.
                if (Math.Abs(param->bil_ang) < 0.000001f && Math.Abs(360 - param->bil_ang2) < 0.000001f)
                    return ShapeDetail.amis0_axs0_hem0;
                return ShapeDetail.amis0_axs0_bil2;
            case 4:
                // axis_type 1 and 2 vary the amis part, while 0 or any other value selects the
                // axs1 variant.
                switch (param->axis_type) {
                    case 1: return ShapeDetail.amis1_axs0_sph0;
                    case 2: return ShapeDetail.amis2_axs0_sph0;
                    default: return ShapeDetail.amis0_axs1_sph0;
                }
        }
        // Reached only for head_type values that have no case above.
        return ShapeDetail.amis0_axs0_poi0;
    }

    /// <summary>
    /// The result family is uni1 when no_used_scale is set and uni0 otherwise. sou_type then picks
    /// constant (cst), rad, wav or rdp, and for the non-constant kinds difAgn picks cre1 over cre0.
    /// Constant results never depend on difAgn, and a sou_type outside 0 to 3 matches no case in
    /// either switch, so the method returns none.
    /// </summary>
    internal static unsafe ScalingDetail GetScalingDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Model* param) {
        // Either context flag alone is enough to select the cre1 variants.
        bool difAgn = context->AcModelUseScaleZ || context->AcSysForceUsesZScale;

        // A sou_type without a case here falls through to the three-component switch below, which
        // has no case for it either.
        if (param->no_used_scale) {
            switch (param->sou_type) {
                case 0:
                    // cst0 requires a value of 1 and a rate of 0; for example, min_val_xyz[0] of 1
                    // with min_rate_xyz[0] of 0.5 gives cst1.
                    if (Math.Abs(param->min_val_xyz[0] - 1.0f) < 0.000001f && Math.Abs(param->min_rate_xyz[0]) < 0.000001f)
                        return ScalingDetail.uni1_cst0;
                    return ScalingDetail.uni1_cst1;
                case 1: {
                    // The checks run in priority order: a nonzero val4 or rate4 gives rad1 even if
                    // val3 and rate3 are also nonzero. After that, a nonzero val3 or rate3 gives
                    // rad0, and only when all four are zero does the constant test decide.
                    if (!(Math.Abs(param->min_val4_xyz[0]) < 0.000001f && Math.Abs(param->min_rate4_xyz[0]) < 0.000001f))
                        return difAgn ? ScalingDetail.uni1_cre1_rad1 : ScalingDetail.uni1_cre0_rad1;
                    if (!(Math.Abs(param->min_val3_xyz[0]) < 0.000001f && Math.Abs(param->min_rate3_xyz[0]) < 0.000001f))
                        return difAgn ? ScalingDetail.uni1_cre1_rad0 : ScalingDetail.uni1_cre0_rad0;
                    if (Math.Abs(param->min_val_xyz[0] - 1.0f) < 0.000001f && Math.Abs(param->min_rate_xyz[0]) < 0.000001f)
                        return ScalingDetail.uni1_cst0;
                    return ScalingDetail.uni1_cst1;
                }
                case 2:
                    // A zero sour_dsiv_cycle yields none before any rate is read.
                    if (param->sour_dsiv_cycle == 0) return ScalingDetail.none;
                    if (Math.Abs(param->min_rate_xyz[0]) < 0.000001f)
                        return difAgn ? ScalingDetail.uni1_cre1_wav0 : ScalingDetail.uni1_cre0_wav0;
                    return difAgn ? ScalingDetail.uni1_cre1_wav1 : ScalingDetail.uni1_cre0_wav1;
                case 3:
                    // With a zero sour_rdiv_cycle, this source is judged by the same constant test
                    // as sou_type 0.
                    if (param->sour_rdiv_cycle == 0) {
                        if (Math.Abs(param->min_val_xyz[0] - 1.0f) < 0.000001f && Math.Abs(param->min_rate_xyz[0]) < 0.000001f)
                            return ScalingDetail.uni1_cst0;
                        return ScalingDetail.uni1_cst1;
                    }
                    // The rdp choice reads min_rate3_xyz, not min_rate_xyz.
                    if (Math.Abs(param->min_rate3_xyz[0]) < 0.000001f)
                        return difAgn ? ScalingDetail.uni1_cre1_rdp0 : ScalingDetail.uni1_cre0_rdp0;
                    return difAgn ? ScalingDetail.uni1_cre1_rdp1 : ScalingDetail.uni1_cre0_rdp1;
            }
        }

        // Same decision tree as above, but each test loops over all three components and passes
        // only if every one meets the tolerance.
        switch (param->sou_type) {
            case 0: {
                bool a = true;
                // For example, min_val_xyz of 1, 1, 1.5 fails here and gives uni0_cst1 without
                // reading the rates.
                for (int i = 0; i < 3; i++)
                    a &= Math.Abs(param->min_val_xyz[i] - 1.0f) < 0.000001f;
                if (a) {
                    bool b = true;
                    for (int i = 0; i < 3; i++)
                        b &= Math.Abs(param->min_rate_xyz[i]) < 0.000001f;
                    if (b) return ScalingDetail.uni0_cst0;
                }
                return ScalingDetail.uni0_cst1;
            }
            case 1: {
                bool 
                    a = true, 
                    b = true;
                // a tracks the values and b the rates; any nonzero component in either one is
                // enough to return rad1.
                for (int i = 0; i < 3; i++) {
                    a &= Math.Abs(param->min_val4_xyz[i]) < 0.000001f;
                    b &= Math.Abs(param->min_rate4_xyz[i]) < 0.000001f;
                }
                if (!(a && b)) return difAgn ? ScalingDetail.uni0_cre1_rad1 : ScalingDetail.uni0_cre0_rad1;

                // The flags are reset so the val3 and rate3 pass starts from true.
                a = true;
                b = true;
                for (int i = 0; i < 3; i++) {
                    a &= Math.Abs(param->min_val3_xyz[i]) < 0.000001f;
                    b &= Math.Abs(param->min_rate3_xyz[i]) < 0.000001f;
                }
                if (!(a && b)) return difAgn ? ScalingDetail.uni0_cre1_rad0 : ScalingDetail.uni0_cre0_rad0;

                // Reached only when val4, rate4, val3 and rate3 are zero in every component.
                a = true;
                b = true;
                for (int i = 0; i < 3; i++) {
                    a &= Math.Abs(param->min_val_xyz[i] - 1.0f) < 0.000001f;
                    b &= Math.Abs(param->min_rate_xyz[i]) < 0.000001f;
                }
                if (a && b) return ScalingDetail.uni0_cst0;
                return ScalingDetail.uni0_cst1;
            }
            case 2: {
                // Mirrors the zero-cycle rule of the single-component branch.
                if (param->sour_dsiv_cycle == 0) return ScalingDetail.none;

                bool a = true;
                for (int i = 0; i < 3; i++)
                    a &= Math.Abs(param->min_rate_xyz[i]) < 0.000001f;
                // wav0 requires every rate component to be zero; a single nonzero component gives
                // wav1.
                if (a) return difAgn ? ScalingDetail.uni0_cre1_wav0 : ScalingDetail.uni0_cre0_wav0;
                return difAgn ? ScalingDetail.uni0_cre1_wav1 : ScalingDetail.uni0_cre0_wav1;
            }
            case 3: {
                if (param->sour_rdiv_cycle == 0) {
                    bool b = true;
                    for (int i = 0; i < 3; i++)
                        b &= Math.Abs(param->min_val_xyz[i] - 1.0f) < 0.000001f;
                    if (b) {
                        bool c = true;
                        for (int i = 0; i < 3; i++)
                            c &= Math.Abs(param->min_rate_xyz[i]) < 0.000001f;
                        if (c) return ScalingDetail.uni0_cst0;
                    }
                    return ScalingDetail.uni0_cst1;
                }

                // As in the single-component branch, the rdp choice reads min_rate3_xyz rather
                // than min_rate_xyz.
                var a = true;
                for (int i = 0; i < 3; i++)
                    a &= Math.Abs(param->min_rate3_xyz[i]) < 0.000001f;
                if (a) return difAgn ? ScalingDetail.uni0_cre1_rdp0 : ScalingDetail.uni0_cre0_rdp0;
                return difAgn ? ScalingDetail.uni0_cre1_rdp1 : ScalingDetail.uni0_cre0_rdp1;
            }
        }
        // Returned for any sou_type outside 0 to 3.
        return ScalingDetail.none;
    }
}
