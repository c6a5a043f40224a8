/*
 * Builds a member-by-member copy of an UberParamStorage. A fresh instance is created, each member
 * listed here is read from the source and written into it, and then the new instance's native side
 * is refreshed from those values. Most members are copied by plain assignment. The curve, pattern,
 * timing and user-data members are instead filled through CopyFrom on the member the new instance
 * already holds. The single AssignToNative call has to come after all of the copying, because it
 * runs once and sees the new instance only as it stands at that moment.
 */
namespace Fenvarex.BM.IDEParam {

    public partial class UberParamStorage : System.IDisposable {

        /// <summary>
        /// Returns a new instance and leaves this one in place, so the result can be edited on its
        /// own. Because the class implements IDisposable, the caller that receives the clone
        /// becomes responsible for disposing it. If the constructor, any CopyFrom call or
        /// AssignToNative throws, the exception propagates and the partly filled instance is not
        /// returned.
        /// </summary>
        public UberParamStorage Clone() {
            // The constructor sets the starting value of every member. Any member without an
            // assignment below keeps that starting value in the clone. Every member that CopyFrom
            // is later called on must already be usable on this fresh instance, because nothing
            // below creates it.
            UberParamStorage a = new UberParamStorage();
            // Each plain assignment reads the member from this instance and writes it to the
            // member of the same name on the clone. For a value type the clone gets its own copy,
            // so a later change to the source does not reach the clone, and the reverse holds as
            // well.
            a.Basic_Basic_InterchangedBm2 = Basic_Basic_InterchangedBm2; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_ScaleFieldParentNodeInfluenceType = Basic_ParentNodeInfluence_ScaleFieldParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_RotateFieldParentNodeInfluenceType = Basic_ParentNodeInfluence_RotateFieldParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_TranslateFieldParentNodeInfluenceType = Basic_ParentNodeInfluence_TranslateFieldParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Each layer's vertical and horizontal scroll speeds are separate members, so Layer1
            // and Layer2 each need their own lines. Copying one layer never fills the other.
            a.Texture_Layer2_VScrollSpeed = Texture_Layer2_VScrollSpeed; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer2_HScrollSpeed = Texture_Layer2_HScrollSpeed; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer1_VScrollSpeed = Texture_Layer1_VScrollSpeed; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer1_HScrollSpeed = Texture_Layer1_HScrollSpeed; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The Model_TextureLayer1 members are separate from the Texture_Layer1 members copied
            // further down, even where the ends of the names match. Both sets must be copied for
            // the clone to match the source.
            a.Model_TextureLayer1_TextureFilterType = Model_TextureLayer1_TextureFilterType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Model_TextureLayer1_TextureAddressType = Model_TextureLayer1_TextureAddressType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Model_TextureLayer1_VScrollSpeed = Model_TextureLayer1_VScrollSpeed; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Model_TextureLayer1_HScrollSpeed = Model_TextureLayer1_HScrollSpeed; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer2_AnimationSpeed = Texture_Layer2_AnimationSpeed; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer1_AnimationSpeed = Texture_Layer1_AnimationSpeed; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The falloff begin, end and rate members are copied as their stored Initial values
            // with no adjustment. For example, a source with Falloff_EnableFalloff set and a rate
            // of 2 gives a clone with the same flag and the same 2.
            a.Falloff_End_Alpha_Value_Initial = Falloff_End_Alpha_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Falloff_End_Rgb_Value_Initial = Falloff_End_Rgb_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Falloff_Begin_Alpha_Value_Initial = Falloff_Begin_Alpha_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Falloff_Begin_Rgb_Value_Initial = Falloff_Begin_Rgb_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Falloff_Rate_Value_Initial = Falloff_Rate_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Falloff_EnableFalloff = Falloff_EnableFalloff; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The start and end of the term are copied independently, and no check is made here
            // that start comes before end. A source holding start 10 and end 5 therefore produces
            // a clone holding exactly 10 and 5.
            a.Goal_Position_Initial = Goal_Position_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Goal_Term_End = Goal_Term_End; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Goal_Term_Start = Goal_Term_Start; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The vertical and horizontal start and end angles are copied as stored, with no range
            // check or normalisation. The clone carries over whatever angle values the source
            // holds.
            a.Goal_VerticalArea_EndAngle = Goal_VerticalArea_EndAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Goal_VerticalArea_StartAngle = Goal_VerticalArea_StartAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Goal_HorizontalArea_EndAngle = Goal_HorizontalArea_EndAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Goal_HorizontalArea_StartAngle = Goal_HorizontalArea_StartAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Goal_Area_Scale = Goal_Area_Scale; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Goal_Area_Outside = Goal_Area_Outside; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Goal_Area_Inside = Goal_Area_Inside; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The model name and relative path are copied as a pair by plain assignment. If their
            // type is a reference type, the clone and the source afterwards refer to the same
            // object rather than to separate copies.
            a.Goal_Basic_ModelName = Goal_Basic_ModelName; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Goal_Basic_ModelRelativePath = Goal_Basic_ModelRelativePath; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Goal_Basic_FieldGoalShapeType = Goal_Basic_FieldGoalShapeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The soft threshold is copied whether or not the enable flag is set, so the clone
            // holds the same threshold whatever the flag says.
            a.Detail_Soft_Threshold = Detail_Soft_Threshold; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Detail_Soft_EnableSoft = Detail_Soft_EnableSoft; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The five Detail_Basic type members are each copied on their own line. Nothing here
            // ties them to each other or to the Basic_Basic type members, so the clone takes
            // whatever combination the source holds.
            a.Detail_Basic_FacingType = Detail_Basic_FacingType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Detail_Basic_StripeType = Detail_Basic_StripeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Detail_Basic_ModelType = Detail_Basic_ModelType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Detail_Basic_QuadType = Detail_Basic_QuadType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Detail_Basic_NullType = Detail_Basic_NullType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Each Deformation corner has a Value member and a Range member, and both are copied.
            // A corner with value 0.5 and range 0.1 in the source gives 0.5 and 0.1 in the clone.
            a.Deformation_Vertex_Value = Deformation_Vertex_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_Smoothing_LimitAngle = Deformation_Smoothing_LimitAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_VertexRightBottom_Range = Deformation_VertexRightBottom_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_VertexRightBottom_Value = Deformation_VertexRightBottom_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_VertexLeftBottom_Range = Deformation_VertexLeftBottom_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_VertexLeftBottom_Value = Deformation_VertexLeftBottom_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_VertexRightTop_Range = Deformation_VertexRightTop_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_VertexRightTop_Value = Deformation_VertexRightTop_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_VertexLeftTop_Range = Deformation_VertexLeftTop_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_VertexLeftTop_Value = Deformation_VertexLeftTop_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Here the target is the clone's Deformation_Size_Curve_ member and the source is
            // Deformation_Size_Curve. The call fills the clone's existing member in place rather
            // than assigning to it, so the clone never ends up holding the source's member itself.
            a.Deformation_Size_Curve_.CopyFrom(Deformation_Size_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Deformation_Size_Value = Deformation_Size_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_Basic_CenterPosition = Deformation_Basic_CenterPosition; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Deformation_Basic_TransformType = Deformation_Basic_TransformType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The Texture2 scale, rotate and translate groups share one shape: acceleration range
            // and initial, speed curve, range and initial, value curve, range and initial, then
            // motion type and module index. Every one of these members has to be copied for the
            // clone to match the source.
            a.Texture2_Scale_Acceleration_Range = Texture2_Scale_Acceleration_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Scale_Acceleration_Initial = Texture2_Scale_Acceleration_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The speed curve is filled through CopyFrom, while the speed range and initial value
            // around it are assigned. The curve and the plain values travel by different routes
            // but end up together on the clone.
            a.Texture2_Scale_Speed_Curve_.CopyFrom(Texture2_Scale_Speed_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture2_Scale_Speed_Range = Texture2_Scale_Speed_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Scale_Speed_Initial = Texture2_Scale_Speed_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Scale_Value_Curve_.CopyFrom(Texture2_Scale_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture2_Scale_Value_Range = Texture2_Scale_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Scale_Value_Initial = Texture2_Scale_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // MotionType and ModuleIndex close each group and are copied like any plain value. A
            // ModuleIndex of 3 in the source is 3 in the clone, and no renumbering happens during
            // cloning.
            a.Texture2_Scale_MotionType = Texture2_Scale_MotionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Scale_ModuleIndex = Texture2_Scale_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Rotate_Acceleration_Range = Texture2_Rotate_Acceleration_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Rotate_Acceleration_Initial = Texture2_Rotate_Acceleration_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Rotate_Speed_Curve_.CopyFrom(Texture2_Rotate_Speed_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture2_Rotate_Speed_Range = Texture2_Rotate_Speed_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Rotate_Speed_Initial = Texture2_Rotate_Speed_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Rotate_Value_Curve_.CopyFrom(Texture2_Rotate_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture2_Rotate_Value_Range = Texture2_Rotate_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Rotate_Value_Initial = Texture2_Rotate_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Rotate_MotionType = Texture2_Rotate_MotionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Rotate_ModuleIndex = Texture2_Rotate_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Translate_Acceleration_Range = Texture2_Translate_Acceleration_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Translate_Acceleration_Initial = Texture2_Translate_Acceleration_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Translate_Speed_Curve_.CopyFrom(Texture2_Translate_Speed_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture2_Translate_Speed_Range = Texture2_Translate_Speed_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Translate_Speed_Initial = Texture2_Translate_Speed_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Translate_Value_Curve_.CopyFrom(Texture2_Translate_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture2_Translate_Value_Range = Texture2_Translate_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Translate_Value_Initial = Texture2_Translate_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Translate_MotionType = Texture2_Translate_MotionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Translate_ModuleIndex = Texture2_Translate_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Alpha and RGB colour scaling are copied as two sub-groups. Each has its own curve
            // filled by CopyFrom and its own range, initial value and motion type, so neither
            // sub-group is derived from the other.
            a.Texture2_Color_Scale_Alpha_Value_Curve_.CopyFrom(Texture2_Color_Scale_Alpha_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture2_Color_Scale_Alpha_Value_Range = Texture2_Color_Scale_Alpha_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Color_Scale_Alpha_Value_Initial = Texture2_Color_Scale_Alpha_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Color_Scale_Alpha_MotionType = Texture2_Color_Scale_Alpha_MotionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Texture2_Alpha_Scale_ModuleIndex is copied separately from
            // Texture2_Color_Scale_ModuleIndex, so the two indices stay independent in the clone.
            a.Texture2_Alpha_Scale_ModuleIndex = Texture2_Alpha_Scale_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Color_Scale_Rgb_Value_Curve_.CopyFrom(Texture2_Color_Scale_Rgb_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture2_Color_Scale_Rgb_Value_Range = Texture2_Color_Scale_Rgb_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Color_Scale_Rgb_Value_Initial = Texture2_Color_Scale_Rgb_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Color_Scale_Rgb_MotionType = Texture2_Color_Scale_Rgb_MotionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Color_Scale_ModuleIndex = Texture2_Color_Scale_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The layer pattern goes through CopyFrom on the clone's Texture_Layer2_Pattern_
            // member, as the curves do. The clone keeps its own pattern member and receives the
            // source's content into it.
            a.Texture_Layer2_Pattern_.CopyFrom(Texture_Layer2_Pattern); //PatternParamExで始まるパラメータはCopyFromメソッドでコピーする
            // The crop unit time, animation type, count and random flag are copied as is. A crop
            // count of 4 with random cropping on in the source gives 4 and on in the clone, and
            // nothing here checks the count against the picture.
            a.Texture2_Animation_Crop_UnitTime = Texture2_Animation_Crop_UnitTime; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer2_TextureCropAnimationType = Texture_Layer2_TextureCropAnimationType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer2_CropCount = Texture_Layer2_CropCount; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer2_CropRandom = Texture_Layer2_CropRandom; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The Y and X reverse switch states are copied independently, so a source that
            // reverses only in X gives a clone that reverses only in X.
            a.Texture2_Animation_ReverseY_SwitchStateType = Texture2_Animation_ReverseY_SwitchStateType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Animation_ReverseX_SwitchStateType = Texture2_Animation_ReverseX_SwitchStateType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Animation_StartTime_Range = Texture2_Animation_StartTime_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The time scale and start time range are plain values. A source time scale of 0.5 is
            // carried over exactly and is not re-scaled during cloning.
            a.Texture2_Animation_TimeScale = Texture2_Animation_TimeScale; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer2_TextureAnimationType = Texture_Layer2_TextureAnimationType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_MappingType = Texture2_MappingType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_PivotPoint_Value_Initial = Texture2_PivotPoint_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer2_TextureFilterType = Texture_Layer2_TextureFilterType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer2_TextureAddressType = Texture_Layer2_TextureAddressType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The picture name and relative path have no note, but they are still plain
            // assignments. For a reference type the clone shares the object with the source; for a
            // value type it gets a copy.
            a.Texture_Layer2_PictureName = Texture_Layer2_PictureName; 
            a.Texture_Layer2_PictureRelativePath = Texture_Layer2_PictureRelativePath; 
            // The flip and trim module indices are separate members for each layer, so they are
            // copied on their own lines.
            a.Texture2_Flip_ModuleIndex = Texture2_Flip_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture2_Trim_ModuleIndex = Texture2_Trim_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The Texture1 block follows the Texture2 block member for member, using the Texture1
            // and Texture_Layer1 prefixes. A member added to one layer needs its own assignment
            // here as well before the clone can match the source on both layers.
            a.Texture1_Scale_Acceleration_Range = Texture1_Scale_Acceleration_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Scale_Acceleration_Initial = Texture1_Scale_Acceleration_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // As on Texture2, each Texture1 curve is filled in place through CopyFrom on the
            // clone's underscored member, never by assigning the source's member.
            a.Texture1_Scale_Speed_Curve_.CopyFrom(Texture1_Scale_Speed_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture1_Scale_Speed_Range = Texture1_Scale_Speed_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Scale_Speed_Initial = Texture1_Scale_Speed_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Scale_Value_Curve_.CopyFrom(Texture1_Scale_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture1_Scale_Value_Range = Texture1_Scale_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Scale_Value_Initial = Texture1_Scale_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Scale_MotionType = Texture1_Scale_MotionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Scale_ModuleIndex = Texture1_Scale_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Rotate_Acceleration_Range = Texture1_Rotate_Acceleration_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Rotate_Acceleration_Initial = Texture1_Rotate_Acceleration_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Rotate_Speed_Curve_.CopyFrom(Texture1_Rotate_Speed_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture1_Rotate_Speed_Range = Texture1_Rotate_Speed_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Rotate_Speed_Initial = Texture1_Rotate_Speed_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Rotate_Value_Curve_.CopyFrom(Texture1_Rotate_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture1_Rotate_Value_Range = Texture1_Rotate_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Rotate_Value_Initial = Texture1_Rotate_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Rotate_MotionType = Texture1_Rotate_MotionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Rotate_ModuleIndex = Texture1_Rotate_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Translate_Acceleration_Range = Texture1_Translate_Acceleration_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Translate_Acceleration_Initial = Texture1_Translate_Acceleration_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Translate_Speed_Curve_.CopyFrom(Texture1_Translate_Speed_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture1_Translate_Speed_Range = Texture1_Translate_Speed_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Translate_Speed_Initial = Texture1_Translate_Speed_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Translate_Value_Curve_.CopyFrom(Texture1_Translate_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture1_Translate_Value_Range = Texture1_Translate_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Translate_Value_Initial = Texture1_Translate_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Translate_MotionType = Texture1_Translate_MotionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Translate_ModuleIndex = Texture1_Translate_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The Texture1 alpha curve, range, initial value and motion type are copied apart from
            // the RGB sub-group below. Texture1_Alpha_Scale_ModuleIndex is kept separate from
            // Texture1_Color_Scale_ModuleIndex.
            a.Texture1_Color_Scale_Alpha_Value_Curve_.CopyFrom(Texture1_Color_Scale_Alpha_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture1_Color_Scale_Alpha_Value_Range = Texture1_Color_Scale_Alpha_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Color_Scale_Alpha_Value_Initial = Texture1_Color_Scale_Alpha_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Color_Scale_Alpha_MotionType = Texture1_Color_Scale_Alpha_MotionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Alpha_Scale_ModuleIndex = Texture1_Alpha_Scale_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Color_Scale_Rgb_Value_Curve_.CopyFrom(Texture1_Color_Scale_Rgb_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture1_Color_Scale_Rgb_Value_Range = Texture1_Color_Scale_Rgb_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Color_Scale_Rgb_Value_Initial = Texture1_Color_Scale_Rgb_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Color_Scale_Rgb_MotionType = Texture1_Color_Scale_Rgb_MotionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Color_Scale_ModuleIndex = Texture1_Color_Scale_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Texture_Layer1_Pattern is copied into the clone's own Texture_Layer1_Pattern_ member
            // through CopyFrom, in the same way as the Layer2 pattern.
            a.Texture_Layer1_Pattern_.CopyFrom(Texture_Layer1_Pattern); //PatternParamExで始まるパラメータはCopyFromメソッドでコピーする
            a.Texture1_Animation_Crop_UnitTime = Texture1_Animation_Crop_UnitTime; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer1_TextureCropAnimationType = Texture_Layer1_TextureCropAnimationType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // As for Layer2, the crop count and random flag are copied unchecked, so a count of 0
            // in the source stays 0 in the clone.
            a.Texture_Layer1_CropCount = Texture_Layer1_CropCount; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer1_CropRandom = Texture_Layer1_CropRandom; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Animation_ReverseY_SwitchStateType = Texture1_Animation_ReverseY_SwitchStateType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Animation_ReverseX_SwitchStateType = Texture1_Animation_ReverseX_SwitchStateType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Animation_StartTime_Range = Texture1_Animation_StartTime_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Animation_TimeScale = Texture1_Animation_TimeScale; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer1_TextureAnimationType = Texture_Layer1_TextureAnimationType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_MappingType = Texture1_MappingType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_PivotPoint_Value_Initial = Texture1_PivotPoint_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer1_TextureFilterType = Texture_Layer1_TextureFilterType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Layer1_TextureAddressType = Texture_Layer1_TextureAddressType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The Layer1 picture name and path are plain assignments with no note. They behave
            // like the Layer2 pair: shared when they are reference types, copied when they are
            // value types.
            a.Texture_Layer1_PictureName = Texture_Layer1_PictureName; 
            a.Texture_Layer1_PictureRelativePath = Texture_Layer1_PictureRelativePath; 
            a.Texture1_Flip_ModuleIndex = Texture1_Flip_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture1_Trim_ModuleIndex = Texture1_Trim_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The view-model and model name and path members are assigned without notes. As plain
            // assignments they give the clone whatever the source holds, including null where the
            // member's type allows it.
            a.ViewModel_Basic_MotionName = ViewModel_Basic_MotionName; 
            a.ViewModel_Basic_ModelName = ViewModel_Basic_ModelName; 
            a.ViewModel_Basic_ModelRelativePath = ViewModel_Basic_ModelRelativePath; 
            a.Model_Basic_ModelName = Model_Basic_ModelName; 
            a.Model_Basic_ModelRelativePath = Model_Basic_ModelRelativePath; 
            // The displacement-map mid value, the specular settings and the texture draw type are
            // single values, so one assignment copies each of them completely.
            a.Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial = Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Basic_SpecularColor = Texture_Basic_SpecularColor; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Basic_SpecularFactor = Texture_Basic_SpecularFactor; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Texture_Basic_TextureDrawType = Texture_Basic_TextureDrawType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The draw-control members for lighting, fog, depth test, depth write and culling are
            // independent values. Each is copied on its own, so any combination the source holds
            // appears unchanged in the clone.
            a.Material_DrawControl_Lighting = Material_DrawControl_Lighting; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Material_DrawControl_FogEffect = Material_DrawControl_FogEffect; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Material_DrawControl_DepthTestType = Material_DrawControl_DepthTestType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Material_DrawControl_DepthWrite = Material_DrawControl_DepthWrite; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Material_DrawControl_Culling = Material_DrawControl_Culling; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The alpha test uses three separate members: reference, test type and enable flag.
            // Copying all three gives a source with the test on at a reference of 128 the same
            // three values in the clone.
            a.Blend_Basic_AlphaRef = Blend_Basic_AlphaRef; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Blend_Basic_AlphaTestType = Blend_Basic_AlphaTestType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Blend_Basic_AlphaTest = Blend_Basic_AlphaTest; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Blend_Basic_StartTimeRange = Blend_Basic_StartTimeRange; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Blend_Basic_Curve is the only member in the blend group filled through CopyFrom, so
            // it is the only one there that relies on the clone already owning a member to fill.
            a.Blend_Basic_Curve_.CopyFrom(Blend_Basic_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Blend_Basic_Range = Blend_Basic_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Blend_Basic_Alpha = Blend_Basic_Alpha; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Blend_Basic_BlendAlphaType = Blend_Basic_BlendAlphaType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Blend_Basic_BlendType = Blend_Basic_BlendType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Blend_Basic_ModuleIndex = Blend_Basic_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Each colour vertex group copies its curve through CopyFrom and then assigns the
            // random channel sync flag, the range and the value. Each of the four corners and the
            // centre has its own members, and none is derived from another during cloning.
            a.Color_VertexRightBottom_Curve_.CopyFrom(Color_VertexRightBottom_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Color_VertexRightBottom_RandomChannelSync = Color_VertexRightBottom_RandomChannelSync; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexRightBottom_Range = Color_VertexRightBottom_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexRightBottom_Value = Color_VertexRightBottom_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexLeftBottom_Curve_.CopyFrom(Color_VertexLeftBottom_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Color_VertexLeftBottom_RandomChannelSync = Color_VertexLeftBottom_RandomChannelSync; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexLeftBottom_Range = Color_VertexLeftBottom_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexLeftBottom_Value = Color_VertexLeftBottom_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexRightTop_Curve_.CopyFrom(Color_VertexRightTop_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Color_VertexRightTop_RandomChannelSync = Color_VertexRightTop_RandomChannelSync; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexRightTop_Range = Color_VertexRightTop_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexRightTop_Value = Color_VertexRightTop_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexLeftTop_Curve_.CopyFrom(Color_VertexLeftTop_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Color_VertexLeftTop_RandomChannelSync = Color_VertexLeftTop_RandomChannelSync; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexLeftTop_Range = Color_VertexLeftTop_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_VertexLeftTop_Value = Color_VertexLeftTop_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_Center_Curve_.CopyFrom(Color_Center_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Color_Center_RandomChannelSync = Color_Center_RandomChannelSync; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_Center_Range = Color_Center_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_Center_Value = Color_Center_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The random sync flag, flat flag, colour type and colour module index are copied
            // after the per-vertex groups. They are plain values, so nothing is recomputed from
            // the vertex colours.
            a.Color_Basic_RandomSync = Color_Basic_RandomSync; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_Basic_Flat = Color_Basic_Flat; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_Basic_ColorType = Color_Basic_ColorType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Color_ModuleIndex = Color_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The field option flags are plain values, so the clone takes the source's
            // compatibility and noise settings exactly.
            a.Field_Option_OldV16Compatible = Field_Option_OldV16Compatible; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Option_Noise = Field_Option_Noise; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Influence_FieldInfluenceType = Field_Influence_FieldInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The field groups mix CopyFrom curves with plain initial values and type selectors.
            // Every member is copied whichever selector is active, so changing a selector on the
            // clone later finds the same stored values it would find on the source.
            a.Field_CenterPosition_Curve_.CopyFrom(Field_CenterPosition_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Field_CenterPosition_Initial = Field_CenterPosition_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_CenterPosition_FieldPositionType = Field_CenterPosition_FieldPositionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Direction_Curve_.CopyFrom(Field_Direction_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Field_Direction_Range = Field_Direction_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Direction_Initial = Field_Direction_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Direction_FieldDirectionType = Field_Direction_FieldDirectionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Field_Area keeps both a 3d curve with its initial value and a plain curve with its
            // initial value. Both pairs are copied, so the clone holds both variants whichever
            // FieldAreaType selects.
            a.Field_Area_Curve3d_.CopyFrom(Field_Area_Curve3d); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Field_Area_Initial3d = Field_Area_Initial3d; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Area_Curve_.CopyFrom(Field_Area_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Field_Area_Initial = Field_Area_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Area_FieldAreaType = Field_Area_FieldAreaType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The magnitude damp, curve, initial value, centripetal force, scale influence and
            // magnitude type are each copied. A source damp of 0.9 stays 0.9 in the clone.
            a.Field_Magnitude_Damp = Field_Magnitude_Damp; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Magnitude_Curve_.CopyFrom(Field_Magnitude_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Field_Magnitude_Initial = Field_Magnitude_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Magnitude_CentripetalForce = Field_Magnitude_CentripetalForce; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Magnitude_ScaleInfluence = Field_Magnitude_ScaleInfluence; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Magnitude_FieldMagnitudeType = Field_Magnitude_FieldMagnitudeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The reflection flag and the slope, axis, position and size groups each pair a
            // CopyFrom curve with plain values. The curve member of each is filled in place on the
            // clone.
            a.Field_Judge_Reflection = Field_Judge_Reflection; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Slope_Curve_.CopyFrom(Field_Slope_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Field_Slope_Initial = Field_Slope_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Slope_FieldCollisionSlopeType = Field_Slope_FieldCollisionSlopeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Axis_Curve_.CopyFrom(Field_Axis_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Field_Axis_Initial = Field_Axis_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Axis_FieldAxisType = Field_Axis_FieldAxisType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Position_Curve_.CopyFrom(Field_Position_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Field_Position_Initial = Field_Position_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Position_FieldPosType = Field_Position_FieldPosType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Position_FieldGoalPositionType = Field_Position_FieldGoalPositionType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Size_Curve_.CopyFrom(Field_Size_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Field_Size_Initial = Field_Size_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Size_FieldCollisionSizeType = Field_Size_FieldCollisionSizeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The four Field_Basic type selectors are copied independently, and no consistency
            // between them is checked here.
            a.Field_Basic_FieldJudgeType = Field_Basic_FieldJudgeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Basic_FieldPlaneShapeType = Field_Basic_FieldPlaneShapeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Basic_FieldPlaneType = Field_Basic_FieldPlaneType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Basic_FieldCollisionShapeType = Field_Basic_FieldCollisionShapeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The field term and area members copied here are separate from the Goal members of
            // the same shape near the top, so copying the Goal members does not fill these.
            a.Field_Term_End = Field_Term_End; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Term_Start = Field_Term_Start; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_VerticalArea_EndAngle = Field_VerticalArea_EndAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_VerticalArea_StartAngle = Field_VerticalArea_StartAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_HorizontalArea_EndAngle = Field_HorizontalArea_EndAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_HorizontalArea_StartAngle = Field_HorizontalArea_StartAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Area_Scale = Field_Area_Scale; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Area_Slope = Field_Area_Slope; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Area_Outside = Field_Area_Outside; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Field_Area_Inside = Field_Area_Inside; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The field model name and path are plain assignments with no note, copied like the
            // other name and path pairs.
            a.Field_Basic_ModelName = Field_Basic_ModelName; 
            a.Field_Basic_ModelRelativePath = Field_Basic_ModelRelativePath; 
            a.Field_Basic_FieldGoalShapeType = Field_Basic_FieldGoalShapeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Scale keeps an X-suffixed member next to each general one: RangeX and Range and
            // InitialX and Initial for acceleration, speed and value, plus CurveX and Curve for
            // speed and value. Both members of each pair are copied, so an X value of 2 and a
            // general value of 1 in the source give 2 and 1 in the clone.
            a.Scale_Acceleration_RangeX = Scale_Acceleration_RangeX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Acceleration_Range = Scale_Acceleration_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Acceleration_InitialX = Scale_Acceleration_InitialX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Acceleration_Initial = Scale_Acceleration_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Both the X curve and the general curve are filled through CopyFrom into the clone's
            // own members, so neither curve member is shared with the source.
            a.Scale_Speed_CurveX_.CopyFrom(Scale_Speed_CurveX); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Scale_Speed_Curve_.CopyFrom(Scale_Speed_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Scale_Speed_RangeX = Scale_Speed_RangeX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Speed_Range = Scale_Speed_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Speed_InitialX = Scale_Speed_InitialX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Speed_Initial = Scale_Speed_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Value_CurveX_.CopyFrom(Scale_Value_CurveX); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Scale_Value_Curve_.CopyFrom(Scale_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Scale_Value_RangeX = Scale_Value_RangeX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Value_Range = Scale_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Value_InitialX = Scale_Value_InitialX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Value_Initial = Scale_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The square flag and scale type are copied as is, so the clone keeps whichever of the
            // X or general members the source's settings point to.
            a.Scale_Basic_Square = Scale_Basic_Square; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_Basic_ScaleType = Scale_Basic_ScaleType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // ScaleX_ModuleIndex and Scale_ModuleIndex are separate indices, and each is copied on
            // its own.
            a.ScaleX_ModuleIndex = ScaleX_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Scale_ModuleIndex = Scale_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Rotate uses the same X-suffixed pairs as Scale but has a single Rotate_ModuleIndex.
            // Every pair and both curve pairs are copied just as they are for Scale.
            a.Rotate_Acceleration_RangeX = Rotate_Acceleration_RangeX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Acceleration_Range = Rotate_Acceleration_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Acceleration_InitialX = Rotate_Acceleration_InitialX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Acceleration_Initial = Rotate_Acceleration_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Speed_CurveX_.CopyFrom(Rotate_Speed_CurveX); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Rotate_Speed_Curve_.CopyFrom(Rotate_Speed_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Rotate_Speed_RangeX = Rotate_Speed_RangeX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Speed_Range = Rotate_Speed_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Speed_InitialX = Rotate_Speed_InitialX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Speed_Initial = Rotate_Speed_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Value_CurveX_.CopyFrom(Rotate_Value_CurveX); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Rotate_Value_Curve_.CopyFrom(Rotate_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Rotate_Value_RangeX = Rotate_Value_RangeX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Value_Range = Rotate_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Value_InitialX = Rotate_Value_InitialX; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Value_Initial = Rotate_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_Basic_RotateType = Rotate_Basic_RotateType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Rotate_ModuleIndex = Rotate_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The translate noise frequency, scale and start rate, the deceleration and the
            // gravity values are plain values copied without change. A gravity value that is
            // negative in the source stays negative in the clone.
            a.Translate_Noise_Frequency = Translate_Noise_Frequency; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_Noise_Scale = Translate_Noise_Scale; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_Noise_StartRate = Translate_Noise_StartRate; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_Deceleration_Value = Translate_Deceleration_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_Gravity_Value = Translate_Gravity_Value; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The translate acceleration, speed and value groups have no X-suffixed twins. Each
            // group copies one curve through CopyFrom and assigns its range and initial value.
            a.Translate_Acceleration_Range = Translate_Acceleration_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_Acceleration_Initial = Translate_Acceleration_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_Speed_Curve_.CopyFrom(Translate_Speed_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Translate_Speed_Range = Translate_Speed_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_Speed_Initial = Translate_Speed_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_Value_Curve_.CopyFrom(Translate_Value_Curve); //CurveParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Translate_Value_Range = Translate_Value_Range; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_Value_Initial = Translate_Value_Initial; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_Basic_TranslateType = Translate_Basic_TranslateType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Translate_ModuleIndex = Translate_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The generate-shape angles, scale, slope and inside and outside area values are
            // copied as stored, with no range check.
            a.GenerateShape_VerticalArea_EndAngle = GenerateShape_VerticalArea_EndAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_VerticalArea_StartAngle = GenerateShape_VerticalArea_StartAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_HorizontalArea_EndAngle = GenerateShape_HorizontalArea_EndAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_HorizontalArea_StartAngle = GenerateShape_HorizontalArea_StartAngle; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_Area_Scale = GenerateShape_Area_Scale; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_Area_Slope = GenerateShape_Area_Slope; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_Area_Outside = GenerateShape_Area_Outside; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_Area_Inside = GenerateShape_Area_Inside; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The generate-shape model name and path are plain assignments with no note, copied
            // like the other name and path pairs.
            a.GenerateShape_Basic_ModelName = GenerateShape_Basic_ModelName; 
            a.GenerateShape_Basic_ModelRelativePath = GenerateShape_Basic_ModelRelativePath; 
            // The normal flag, picked point type, display flag, shape type and module index are
            // independent values, each copied on its own line.
            a.GenerateShape_Basic_Normal = GenerateShape_Basic_Normal; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_Basic_PickedPointType = GenerateShape_Basic_PickedPointType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_Basic_Display = GenerateShape_Basic_Display; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_Basic_GenerateShapeType = GenerateShape_Basic_GenerateShapeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.GenerateShape_ModuleIndex = GenerateShape_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Generate_Timing_Timing is filled through CopyFrom, while the repeat count and
            // endless flag beside it are plain values. A source with a repeat count of 5 and
            // endless repeat off gives 5 and off in the clone, whatever the timing member holds.
            a.Generate_Timing_Timing_.CopyFrom(Generate_Timing_Timing); //TimingParamで始まるパラメータはCopyFromメソッドでコピーする
            a.Generate_Timing_RepeatCount = Generate_Timing_RepeatCount; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Generate_Timing_EndlessRepeat = Generate_Timing_EndlessRepeat; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The constant-generation interval, range, repeat time, endless flag, generate time,
            // generate interval and count are copied exactly. A count of 0 in the source stays 0
            // in the clone, and nothing here validates it.
            a.Generate_Constant_IntervalRange = Generate_Constant_IntervalRange; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Generate_Constant_Interval = Generate_Constant_Interval; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Generate_Constant_RepeatTime = Generate_Constant_RepeatTime; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Generate_Constant_EndlessRepeat = Generate_Constant_EndlessRepeat; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Generate_Constant_GenerateTime = Generate_Constant_GenerateTime; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Generate_Constant_GenerateInterval = Generate_Constant_GenerateInterval; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Generate_Constant_GenerateCount = Generate_Constant_GenerateCount; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The random seed and its seed type are both copied, so a source with a fixed seed
            // gives a clone carrying that same seed value; cloning does not draw a new seed.
            a.Generate_Basic_RandomSeed = Generate_Basic_RandomSeed; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Generate_Basic_RandomSeedType = Generate_Basic_RandomSeedType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Generate_Basic_GenerateType = Generate_Basic_GenerateType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The parent-node colour and alpha rates and each influence type are copied
            // separately, so the clone takes the source's exact mix of inherit settings.
            a.Basic_ParentNodeInfluence_ParentColorRate = Basic_ParentNodeInfluence_ParentColorRate; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_ParentAlphaRate = Basic_ParentNodeInfluence_ParentAlphaRate; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType = Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType = Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType = Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType = Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType = Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType = Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_RotateParentNodeInfluenceType = Basic_ParentNodeInfluence_RotateParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType = Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_ParentNodeInfluence_ModuleIndex = Basic_ParentNodeInfluence_ModuleIndex; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_ForcedInheritScale = Basic_Basic_ForcedInheritScale; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The reference node name and path are plain assignments with no note, copied like the
            // other name and path pairs.
            a.Basic_Basic_ReferenceNodeName = Basic_Basic_ReferenceNodeName; 
            a.Basic_Basic_ReferenceNodeRelativePath = Basic_Basic_ReferenceNodeRelativePath; 
            // The two version flags are copied as they stand, so the clone keeps the source's
            // settings rather than any constructor value.
            a.Basic_Basic_Version1_6 = Basic_Basic_Version1_6; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_Version1_5 = Basic_Basic_Version1_5; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_PrioritySort = Basic_Basic_PrioritySort; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_WholeZSort = Basic_Basic_WholeZSort; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_AdvancedFrame = Basic_Basic_AdvancedFrame; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // Basic_Basic_UserData is the one CopyFrom member outside the curve, pattern and
            // timing groups. Like them, the clone keeps its own Basic_Basic_UserData_ member and
            // receives the content into it.
            a.Basic_Basic_UserData_.CopyFrom(Basic_Basic_UserData); //UserDataParamMemberで始まるパラメータはCopyFromメソッドでコピーする
            a.Basic_Basic_ZSort = Basic_Basic_ZSort; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_SortPriority = Basic_Basic_SortPriority; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The expiration type, endless flag, life range, life and root life are plain values.
            // A life of 60 with a range of 10 in the source gives 60 and 10 in the clone.
            a.Basic_Basic_ExpirationType = Basic_Basic_ExpirationType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_LifeEndlessRepeat = Basic_Basic_LifeEndlessRepeat; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_LifeRange = Basic_Basic_LifeRange; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_Life = Basic_Basic_Life; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_RootLife = Basic_Basic_RootLife; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The active start, its range, the area display flag and the four Basic_Basic type
            // members are copied independently, and nothing checks them against one another.
            a.Basic_Basic_ActiveStartRange = Basic_Basic_ActiveStartRange; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_ActiveStart = Basic_Basic_ActiveStart; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_AreaDisplay = Basic_Basic_AreaDisplay; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_FieldType = Basic_Basic_FieldType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_ObjectType = Basic_Basic_ObjectType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_Image2dType = Basic_Basic_Image2dType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Basic_EmitterType = Basic_Basic_EmitterType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The preview attach name has no note and is copied by plain assignment next to the
            // attach setting it accompanies.
            a.Basic_Preview_ModelAttachName = Basic_Preview_ModelAttachName; 
            a.Basic_Preview_ModelAttach = Basic_Preview_ModelAttach; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The preview scale and offset, total life, optimize bit, node type, enable and
            // display flags and node colour are all copied, so the clone takes the source's stored
            // values unchanged.
            a.Basic_Meta_PreviewScale = Basic_Meta_PreviewScale; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Meta_PreviewOffset = Basic_Meta_PreviewOffset; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Meta_TotalLife = Basic_Meta_TotalLife; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Meta_OptimizeBit = Basic_Meta_OptimizeBit; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Meta_NodeType = Basic_Meta_NodeType; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Meta_Enable = Basic_Meta_Enable; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Meta_Display = Basic_Meta_Display; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            a.Basic_Meta_NodeColor = Basic_Meta_NodeColor; //Metaで始まるパラメータは単純に構造体のコピーで代入できる
            // The name is the last member copied. After this assignment every listed member of the
            // clone holds the source's value, which is the state the AssignToNative call just
            // below depends on.
            a.Basic_Meta_Name = Basic_Meta_Name; 

            // バッファもコピーする
            a.AssignToNative();

            // The clone is returned only after AssignToNative has run, so the caller gets an
            // instance whose native side has been refreshed from the copied values. The shown
            // statements only read from the source and never assign to it.
            return a;
        }

    }
}
