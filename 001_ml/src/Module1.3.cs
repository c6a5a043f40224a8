/*
 * Translates the settings of a quad effect emitter, read through an unmanaged pointer, into the
 * detail-type enum values that pick a variant of the UV trimming, UV flipping and UV translation
 * modules. Each of the five static methods is a pure decision tree: it reads fields of the emitter
 * record, writes nothing and returns one enum value, so the methods share no state and can be
 * called in any order. Two of them walk the same three-by-three table over different field pairs,
 * and two others apply the same preset logic to translation and rotation fields. A vector counts
 * as zero only when every component's absolute value is below 1e-6.
 */
using System;
unsafe internal partial class Module1 {
    /// <summary>
    /// Chooses the UV trimming variant. The emitter's type field decides which settings apply: a
    /// nonzero type uses only the trim/flip switch and flip_y, while type zero uses
    /// time_trimming_type. In each non-empty case flip_y picks one of two variants; e.g. type 0,
    /// time_trimming_type 2 and flip_y 1 gives XS_2. param must point to a valid emitter record,
    /// since it is dereferenced without a check.
    /// </summary>
    static internal ml.bm.module.uv_trimming.Traits.DetailType dei(ml.bm.module.AssignContext* ctx, ml.bm.bmb.EffectEmitter_Quad* param) {
        // For any nonzero type, time_trimming_type is never read.
        if(param->type!=0) {
            
            // A closed trim/flip switch wins over flip_y: the result is Nothing whatever flip_y
            // holds.
            if(param->trim_flip_open == 0) {
                return ml.bm.module.uv_trimming.Traits.DetailType.Nothing;
            }
            
            return param->flip_y == 0 ? ml.bm.module.uv_trimming.Traits.DetailType.XX : ml.bm.module.uv_trimming.Traits.DetailType.YY;
        }
        // Values 0 to 5 are recognised here, and 0 means no trimming.
        switch(param->time_trimming_type) {
            case 0:
            {
            
                return ml.bm.module.uv_trimming.Traits.DetailType.Nothing;
            }
            
            case 1:
            {
                return param->flip_y == 0 ? ml.bm.module.uv_trimming.Traits.DetailType.SX : ml.bm.module.uv_trimming.Traits.DetailType.XS;
            }
            
            case 2:
            {
                return param->flip_y == 0 ? ml.bm.module.uv_trimming.Traits.DetailType.SX_2 : ml.bm.module.uv_trimming.Traits.DetailType.XS_2;
            }
            
            case 3:
            {
                return param->flip_y == 0 ? ml.bm.module.uv_trimming.Traits.DetailType.SXXS : ml.bm.module.uv_trimming.Traits.DetailType.SSXX;
            }
            
            case 4:
            {
                return param->flip_y == 0 ? ml.bm.module.uv_trimming.Traits.DetailType.SSXX_2 : ml.bm.module.uv_trimming.Traits.DetailType.SXXS_2;
            }
            
            case 5:
            {
                return param->flip_y == 0 ? ml.bm.module.uv_trimming.Traits.DetailType.SX_XS : ml.bm.module.uv_trimming.Traits.DetailType.SX_XS_2;
            }
            
        }
        // Any time_trimming_type other than 0 to 5 falls through to Nothing rather than raising an
        // error.
        return ml.bm.module.uv_trimming.Traits.DetailType.Nothing;
        
    }
    
    
    /// <summary>
    /// Chooses the UV flipping variant for animated flipping from a three-by-three table.
    /// anim_flip_type selects the row (0, 1, anything else) and anim_flip_pos_type selects the
    /// column (0, 1, anything else). Every combination returns, so there is no fall-through path.
    /// For example, type 2 with position 1 gives YS, and type 7 with position 9 lands in the
    /// default row and column and gives SXXS_2.
    /// </summary>
    static internal ml.bm.module.uv_flipping.Traits.DetailType dej(ml.bm.module.AssignContext* ctx, ml.bm.bmb.EffectEmitter_Quad* param) {
        switch(param->anim_flip_type) {
            case 0:
            {
                // Row 0 is the only row that can give Nothing, and it does so only with position
                // type 0.
                switch(param->anim_flip_pos_type) {
                    case 0:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.Nothing;
                    }
                    
                    case 1:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.SX;
                    }
                    
                    default:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.SXXS;
                    }
                    
                }
                
            }
            
            case 1:
            {
                switch(param->anim_flip_pos_type) {
                    case 0:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.XX;
                    }
                    
                    case 1:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.YY;
                    }
                    
                    default:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.SSXX;
                    }
                    
                }
                
            }
            
            // Every flip type other than 0 and 1 shares this row.
            default:
            {
                switch(param->anim_flip_pos_type) {
                    case 0:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.XS;
                    }
                    
                    case 1:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.YS;
                    }
                    
                    default:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.SXXS_2;
                    }
                    
                }
                
            }
            
        }
        
    }
    
    
    /// <summary>
    /// Applies the same three-by-three table as dej to exter_flip_type (row) and
    /// exter_flip_pos_type (column). A given pair of values therefore yields the same enum member
    /// in both methods.
    /// </summary>
    static internal ml.bm.module.uv_flipping.Traits.DetailType dek(ml.bm.module.AssignContext* ctx, ml.bm.bmb.EffectEmitter_Quad* param) {
        switch(param->exter_flip_type) {
            case 0:
            {
                switch(param->exter_flip_pos_type) {
                    case 0:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.Nothing;
                    }
                    
                    case 1:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.SX;
                    }
                    
                    default:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.SXXS;
                    }
                    
                }
                
            }
            
            case 1:
            {
                switch(param->exter_flip_pos_type) {
                    case 0:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.XX;
                    }
                    
                    case 1:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.YY;
                    }
                    
                    default:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.SSXX;
                    }
                    
                }
                
            }
            
            default:
            {
                switch(param->exter_flip_pos_type) {
                    case 0:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.XS;
                    }
                    
                    case 1:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.YS;
                    }
                    
                    default:
                    {
                        
                        return ml.bm.module.uv_flipping.Traits.DetailType.SXXS_2;
                    }
                    
                }
                
            }
            
        }
        
    }
    
    
    /// <summary>
    /// Chooses the UV translation variant by exter_translation_preset. Presets 0 and 1 test whether
    /// groups of vectors are zero, presets 2 and 3 first check a type switch and then one vector,
    /// and any other preset gives Nothing. Each case body ends in a return placed after its block;
    /// that return is the result whenever no if inside the block has returned.
    /// </summary>
    static internal ml.bm.module.uv_translation.Traits.DetailType del(ml.bm.module.AssignContext* ctx, ml.bm.bmb.EffectEmitter_Quad* param) {
        switch(param->exter_translation_preset) {
            case 0:
            {
                // Gives Nothing only when both exter_ver_0 and exter_dir_0 are zero in all three
                // components. For example, exter_ver_0 = (0, 5e-7, 0) with a zero exter_dir_0
                // still counts as zero, but a component of 2e-6 anywhere gives Translation.
                if(((Math.Abs(param->exter_ver_0.x)<1e-6f)&&(Math.Abs(param->exter_ver_0.y)<1e-6f))&&(Math.Abs(param->exter_ver_0.z)<1e-6f)&&((Math.Abs(param->exter_dir_0.x)<1e-6f)&&(Math.Abs(param->exter_dir_0.y)<1e-6f))&&((Math.Abs(param->exter_dir_0.z)<1e-6f))) {
                    return ml.bm.module.uv_translation.Traits.DetailType.Nothing;
                }
                
            }
            
            return ml.bm.module.uv_translation.Traits.DetailType.Translation;
            
            case 1:
            {
                // Preset 1 checks in priority order: a nonzero value in either estimate vector
                // (start or end) gives Dynamic before the source vectors are looked at.
                if(!(((Math.Abs(param->anim_trans_s_est.x)<1e-6f)&&(Math.Abs(param->anim_trans_s_est.y)<1e-6f))&&(Math.Abs(param->anim_trans_s_est.z)<1e-6f)&&((Math.Abs(param->anim_trans_e_est.x)<1e-6f)&&(Math.Abs(param->anim_trans_e_est.y)<1e-6f))&&(Math.Abs(param->anim_trans_e_est.z)<1e-6f))) {
                    return ml.bm.module.uv_translation.Traits.DetailType.Dynamic;
                }
                
                // This is reached only when both estimate vectors are zero; a nonzero start or end
                // source vector then gives StartTranslation.
                if(!(((Math.Abs(param->anim_trans_s_src.x)<1e-6f)&&(Math.Abs(param->anim_trans_s_src.y)<1e-6f))&&(Math.Abs(param->anim_trans_s_src.z)<1e-6f)&&((Math.Abs(param->anim_trans_e_src.x)<1e-6f)&&(Math.Abs(param->anim_trans_e_src.y)<1e-6f))&&(Math.Abs(param->anim_trans_e_src.z)<1e-6f))) {
                    return ml.bm.module.uv_translation.Traits.DetailType.StartTranslation;
                }
                
                // With all animated vectors zero, preset 1 falls back to the same test as preset
                // 0.
                if(((Math.Abs(param->exter_ver_0.x)<1e-6f)&&(Math.Abs(param->exter_ver_0.y)<1e-6f))&&(Math.Abs(param->exter_ver_0.z)<1e-6f)&&((Math.Abs(param->exter_dir_0.x)<1e-6f)&&(Math.Abs(param->exter_dir_0.y)<1e-6f))&&((Math.Abs(param->exter_dir_0.z)<1e-6f))) {
                    return ml.bm.module.uv_translation.Traits.DetailType.Nothing;
                }
                
            }
            
            return ml.bm.module.uv_translation.Traits.DetailType.Translation;
            
            case 2:
            {
                // A zero exter_trans_type disables translation regardless of the vectors.
                if(param->exter_trans_type==0) {
                    return ml.bm.module.uv_translation.Traits.DetailType.Nothing;
                }
                
                // Only the direction is tested here, so exter_ver_0 does not affect preset 2.
                if(((Math.Abs(param->exter_dir_0.x)<1e-6f)&&(Math.Abs(param->exter_dir_0.y)<1e-6f))&&(Math.Abs(param->exter_dir_0.z)<1e-6f)) {
                    return ml.bm.module.uv_translation.Traits.DetailType.EndTranslation;
                }
                
            }
            
            return ml.bm.module.uv_translation.Traits.DetailType.EndTranslation_2;
            
            case 3:
            {
                // Preset 3 mirrors preset 2 using the animated fields: anim_trans_type is the
                // switch and the end source vector is the tested vector.
                if(param->anim_trans_type==0) {
                    return ml.bm.module.uv_translation.Traits.DetailType.Nothing;
                }
                
                if(((Math.Abs(param->anim_trans_e_src.x)<1e-6f)&&(Math.Abs(param->anim_trans_e_src.y)<1e-6f))&&(Math.Abs(param->anim_trans_e_src.z)<1e-6f)) {
                    return ml.bm.module.uv_translation.Traits.DetailType.StartTranslation_2;
                }
                
            }
            
            return ml.bm.module.uv_translation.Traits.DetailType.StartTranslation_3;
            
        }
        // Presets outside 0 to 3 give Nothing.
        return ml.bm.module.uv_translation.Traits.DetailType.Nothing;
        
    }
    
    
    /// <summary>
    /// Applies the logic of del to the rotation fields and returns the same uv_translation detail
    /// type. exter_rotation and exter_axis take the place of exter_ver_0 and exter_dir_0. The
    /// start_ini and end_ini vectors stand in for the estimate vectors, and start and end for the
    /// source vectors. exter_rotation_type and anim_rotation_type act as the type switches. A given
    /// preset and zero pattern therefore yields the same enum member in both methods.
    /// </summary>
    static internal ml.bm.module.uv_translation.Traits.DetailType dem(ml.bm.module.AssignContext* ctx, ml.bm.bmb.EffectEmitter_Quad* param) {
        switch(param->exter_rotation_preset) {
            case 0:
            {
                // Both the rotation vector and the axis must be zero in every component for
                // Nothing; a single component of magnitude 1e-6 or more gives Translation.
                if(((Math.Abs(param->exter_rotation.x)<1e-6f)&&(Math.Abs(param->exter_rotation.y)<1e-6f))&&(Math.Abs(param->exter_rotation.z)<1e-6f)&&((Math.Abs(param->exter_axis.x)<1e-6f)&&(Math.Abs(param->exter_axis.y)<1e-6f))&&((Math.Abs(param->exter_axis.z)<1e-6f))) {
                    return ml.bm.module.uv_translation.Traits.DetailType.Nothing;
                }
                
            }
            
            return ml.bm.module.uv_translation.Traits.DetailType.Translation;
            
            case 1:
            {
                // A nonzero initial start or end rotation wins over everything else in preset 1
                // and gives Dynamic.
                if(!(((Math.Abs(param->anim_rotation_start_ini.x)<1e-6f)&&(Math.Abs(param->anim_rotation_start_ini.y)<1e-6f))&&(Math.Abs(param->anim_rotation_start_ini.z)<1e-6f)&&((Math.Abs(param->anim_rotation_end_ini.x)<1e-6f)&&(Math.Abs(param->anim_rotation_end_ini.y)<1e-6f))&&(Math.Abs(param->anim_rotation_end_ini.z)<1e-6f))) {
                    return ml.bm.module.uv_translation.Traits.DetailType.Dynamic;
                }
                
                if(!(((Math.Abs(param->anim_rotation_start.x)<1e-6f)&&(Math.Abs(param->anim_rotation_start.y)<1e-6f))&&(Math.Abs(param->anim_rotation_start.z)<1e-6f)&&((Math.Abs(param->anim_rotation_end.x)<1e-6f)&&(Math.Abs(param->anim_rotation_end.y)<1e-6f))&&(Math.Abs(param->anim_rotation_end.z)<1e-6f))) {
                    return ml.bm.module.uv_translation.Traits.DetailType.StartTranslation;
                }
                
                if(((Math.Abs(param->exter_rotation.x)<1e-6f)&&(Math.Abs(param->exter_rotation.y)<1e-6f))&&(Math.Abs(param->exter_rotation.z)<1e-6f)&&((Math.Abs(param->exter_axis.x)<1e-6f)&&(Math.Abs(param->exter_axis.y)<1e-6f))&&((Math.Abs(param->exter_axis.z)<1e-6f))) {
                    return ml.bm.module.uv_translation.Traits.DetailType.Nothing;
                }
                
            }
            
            return ml.bm.module.uv_translation.Traits.DetailType.Translation;
            
            case 2:
            {
                // A zero rotation type gives Nothing even when the axis is nonzero.
                if(param->exter_rotation_type==0) {
                    return ml.bm.module.uv_translation.Traits.DetailType.Nothing;
                }
                
                // A zero axis gives EndTranslation and a nonzero axis gives EndTranslation_2;
                // exter_rotation is not read in preset 2.
                if(((Math.Abs(param->exter_axis.x)<1e-6f)&&(Math.Abs(param->exter_axis.y)<1e-6f))&&(Math.Abs(param->exter_axis.z)<1e-6f)) {
                    return ml.bm.module.uv_translation.Traits.DetailType.EndTranslation;
                }
                
            }
            
            return ml.bm.module.uv_translation.Traits.DetailType.EndTranslation_2;
            
            case 3:
            {
                // Preset 3 tests only anim_rotation_end, so a nonzero anim_rotation_start on its
                // own still gives StartTranslation_2.
                if(param->anim_rotation_type==0) {
                    return ml.bm.module.uv_translation.Traits.DetailType.Nothing;
                }
                
                if(((Math.Abs(param->anim_rotation_end.x)<1e-6f)&&(Math.Abs(param->anim_rotation_end.y)<1e-6f))&&(Math.Abs(param->anim_rotation_end.z)<1e-6f)) {
                    return ml.bm.module.uv_translation.Traits.DetailType.StartTranslation_2;
                }
                
            }
            
            return ml.bm.module.uv_translation.Traits.DetailType.StartTranslation_3;
            
        }
        // Presets outside 0 to 3 give Nothing.
        return ml.bm.module.uv_translation.Traits.DetailType.Nothing;
        
    }
    
    
}
