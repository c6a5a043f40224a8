/*
 * Copies every editor parameter held by UberParamStorage into a SerializationInfo so that a
 * formatter can persist the object as a flat set of named entries. GetObjectData is the only
 * method here. It reads each property once and passes it to AddValue with a string key and an
 * explicit Type. Nothing branches, so every value is written whatever emitter, field, detail or
 * texture mode is currently selected. The instance is only read; the sole side effect is on the
 * info object the caller supplies, and no particular call order among the entries matters, because
 * SerializationInfo looks entries up by name rather than by position.
 */
using System;
using System.Runtime.Serialization;
using Fenvarex.Math;
using Fenvarex.Util;
using Fenvarex.BM.Enums;


namespace Fenvarex.BM.IDEParam
{

    public partial class UberParamStorage : IDisposable
    {

        /// <summary>
        /// Called by a formatter during serialization with an empty SerializationInfo to fill. It
        /// makes 396 AddValue calls, one per line from here to the end of the method, and returns
        /// nothing. The context argument is never read, so the output is the same for every
        /// streaming context. AddValue throws SerializationException if a key is already present,
        /// so every literal below must stay unique inside this method. A null string or other
        /// reference-typed property is stored as a null entry rather than skipped.
        /// </summary>
        public void GetObjectData(SerializationInfo        info
                                 ,StreamingContext         context
                                 )
        {
            // Each key is a string literal that repeats the property name, not a nameof
            // expression. Renaming a property with a refactoring tool therefore leaves the key
            // unchanged, and any code that reads entries back by name still sees the old spelling.
            // Editing a key string changes the stored name, so a lookup under the previous key no
            // longer finds the value.
            info.AddValue(               "Basic_Basic_InterchangedBm2",   Basic_Basic_InterchangedBm2, typeof(bool));
            // These three parent-influence entries record their enum types explicitly with typeof.
            // The same three enum types are used again further down under the Field-prefixed keys,
            // so two separate settings share one enum type but are stored under different names
            // and never overwrite each other.
            info.AddValue( "Basic_ParentNodeInfluence_ScaleFieldParentNodeInfluenceType",   Basic_ParentNodeInfluence_ScaleFieldParentNodeInfluenceType, typeof(ScaleFieldParentNodeInfluenceType));
            info.AddValue( "Basic_ParentNodeInfluence_RotateFieldParentNodeInfluenceType",   Basic_ParentNodeInfluence_RotateFieldParentNodeInfluenceType, typeof(RotateFieldParentNodeInfluenceType));
            info.AddValue( "Basic_ParentNodeInfluence_TranslateFieldParentNodeInfluenceType",   Basic_ParentNodeInfluence_TranslateFieldParentNodeInfluenceType, typeof(TranslateFieldParentNodeInfluenceType));
            // The third argument names the type recorded for the entry. It is written as typeof of
            // the declared property type rather than value.GetType(). If a property's C# type is
            // changed, this typeof should be changed with it, so the recorded type keeps matching
            // what a reader asks for.
            info.AddValue(               "Texture_Layer2_VScrollSpeed",   Texture_Layer2_VScrollSpeed, typeof(float));
            info.AddValue(               "Texture_Layer2_HScrollSpeed",   Texture_Layer2_HScrollSpeed, typeof(float));
            info.AddValue(               "Texture_Layer1_VScrollSpeed",   Texture_Layer1_VScrollSpeed, typeof(float));
            info.AddValue(               "Texture_Layer1_HScrollSpeed",   Texture_Layer1_HScrollSpeed, typeof(float));
            // These Model_TextureLayer1 keys are separate from the Texture_Layer1 filter and
            // address keys written further down. The two sets share the TextureFilterType and
            // TextureAddressType enums but have different names, so both are stored side by side.
            info.AddValue(               "Model_TextureLayer1_TextureFilterType",   Model_TextureLayer1_TextureFilterType, typeof(TextureFilterType));
            info.AddValue(               "Model_TextureLayer1_TextureAddressType",   Model_TextureLayer1_TextureAddressType, typeof(TextureAddressType));
            info.AddValue(               "Model_TextureLayer1_VScrollSpeed",   Model_TextureLayer1_VScrollSpeed, typeof(float));
            info.AddValue(               "Model_TextureLayer1_HScrollSpeed",   Model_TextureLayer1_HScrollSpeed, typeof(float));
            // Animation speeds are stored as int, while the scroll speeds just above are stored as
            // float. A reader has to request each entry with its own type.
            info.AddValue(               "Texture_Layer2_AnimationSpeed",   Texture_Layer2_AnimationSpeed, typeof(int));
            info.AddValue(               "Texture_Layer1_AnimationSpeed",   Texture_Layer1_AnimationSpeed, typeof(int));
            // Falloff keeps begin and end colours as an RGB part typed ColorRGBA plus a separate
            // float alpha. There are four colour entries in all, and they are written even when
            // Falloff_EnableFalloff is false.
            info.AddValue(               "Falloff_End_Alpha_Value_Initial",   Falloff_End_Alpha_Value_Initial, typeof(float));
            info.AddValue(               "Falloff_End_Rgb_Value_Initial",   Falloff_End_Rgb_Value_Initial, typeof(ColorRGBA));
            info.AddValue(               "Falloff_Begin_Alpha_Value_Initial",   Falloff_Begin_Alpha_Value_Initial, typeof(float));
            info.AddValue(               "Falloff_Begin_Rgb_Value_Initial",   Falloff_Begin_Rgb_Value_Initial, typeof(ColorRGBA));
            info.AddValue(               "Falloff_Rate_Value_Initial",   Falloff_Rate_Value_Initial, typeof(float));
            info.AddValue(               "Falloff_EnableFalloff",   Falloff_EnableFalloff, typeof(bool));
            // The Goal group stores a position, a start and end term, and horizontal and vertical
            // start and end angles as floats. All of them are written whatever value
            // Goal_Basic_FieldGoalShapeType holds.
            info.AddValue(               "Goal_Position_Initial",   Goal_Position_Initial, typeof(Vector3));
            info.AddValue(               "Goal_Term_End",   Goal_Term_End, typeof(float));
            info.AddValue(               "Goal_Term_Start",   Goal_Term_Start, typeof(float));
            info.AddValue(               "Goal_VerticalArea_EndAngle",   Goal_VerticalArea_EndAngle, typeof(float));
            info.AddValue(               "Goal_VerticalArea_StartAngle",   Goal_VerticalArea_StartAngle, typeof(float));
            info.AddValue(               "Goal_HorizontalArea_EndAngle",   Goal_HorizontalArea_EndAngle, typeof(float));
            info.AddValue(               "Goal_HorizontalArea_StartAngle",   Goal_HorizontalArea_StartAngle, typeof(float));
            info.AddValue(               "Goal_Area_Scale",   Goal_Area_Scale, typeof(Vector3));
            info.AddValue(               "Goal_Area_Outside",   Goal_Area_Outside, typeof(Vector3));
            // Goal_Area_Inside is recorded as a float, whereas Goal_Area_Outside and
            // Goal_Area_Scale are Vector3. The inside and outside entries of one area therefore
            // have different stored types.
            info.AddValue(               "Goal_Area_Inside",   Goal_Area_Inside, typeof(float));
            // String entries such as the model name and relative path are added as they are. A
            // null or empty string is written unchanged under its key.
            info.AddValue(               "Goal_Basic_ModelName",   Goal_Basic_ModelName, typeof(string));
            info.AddValue(               "Goal_Basic_ModelRelativePath",   Goal_Basic_ModelRelativePath, typeof(string));
            info.AddValue(               "Goal_Basic_FieldGoalShapeType",   Goal_Basic_FieldGoalShapeType, typeof(FieldGoalShapeType));
            // The soft threshold float and its enable flag are written as two independent entries.
            // The threshold is stored even when the flag is false.
            info.AddValue(               "Detail_Soft_Threshold",   Detail_Soft_Threshold, typeof(float));
            info.AddValue(               "Detail_Soft_EnableSoft",   Detail_Soft_EnableSoft, typeof(bool));
            // All five Detail_Basic enum selections are written on every call. No choice among
            // them is made here, so each keeps whatever value it currently holds.
            info.AddValue(               "Detail_Basic_FacingType",   Detail_Basic_FacingType, typeof(FacingType));
            info.AddValue(               "Detail_Basic_StripeType",   Detail_Basic_StripeType, typeof(StripeType));
            info.AddValue(               "Detail_Basic_ModelType",   Detail_Basic_ModelType, typeof(ModelType));
            info.AddValue(               "Detail_Basic_QuadType",   Detail_Basic_QuadType, typeof(QuadType));
            info.AddValue(               "Detail_Basic_NullType",   Detail_Basic_NullType, typeof(NullType));
            // Deformation_Vertex_Value and the smoothing limit angle are single floats. The
            // per-corner deformation entries that follow are Vector3.
            info.AddValue(               "Deformation_Vertex_Value",   Deformation_Vertex_Value, typeof(float));
            info.AddValue(               "Deformation_Smoothing_LimitAngle",   Deformation_Smoothing_LimitAngle, typeof(float));
            // Each of the four quad corners gets a Range and a Value entry, both Vector3, in the
            // order right-bottom, left-bottom, right-top, left-top. That makes eight entries for
            // the corners.
            info.AddValue(               "Deformation_VertexRightBottom_Range",   Deformation_VertexRightBottom_Range, typeof(Vector3));
            info.AddValue(               "Deformation_VertexRightBottom_Value",   Deformation_VertexRightBottom_Value, typeof(Vector3));
            info.AddValue(               "Deformation_VertexLeftBottom_Range",   Deformation_VertexLeftBottom_Range, typeof(Vector3));
            info.AddValue(               "Deformation_VertexLeftBottom_Value",   Deformation_VertexLeftBottom_Value, typeof(Vector3));
            info.AddValue(               "Deformation_VertexRightTop_Range",   Deformation_VertexRightTop_Range, typeof(Vector3));
            info.AddValue(               "Deformation_VertexRightTop_Value",   Deformation_VertexRightTop_Value, typeof(Vector3));
            info.AddValue(               "Deformation_VertexLeftTop_Range",   Deformation_VertexLeftTop_Range, typeof(Vector3));
            info.AddValue(               "Deformation_VertexLeftTop_Value",   Deformation_VertexLeftTop_Value, typeof(Vector3));
            // Deformation_Size_Curve is the only entry in this method recorded as Curve<Vector2>,
            // even though Deformation_Size_Value beside it is a Vector3.
            info.AddValue(               "Deformation_Size_Curve",   Deformation_Size_Curve, typeof(Curve<Vector2>));
            info.AddValue(               "Deformation_Size_Value",   Deformation_Size_Value, typeof(Vector3));
            info.AddValue(               "Deformation_Basic_CenterPosition",   Deformation_Basic_CenterPosition, typeof(Vector3));
            // The transform type enum is written after the values it may govern. This has no
            // effect on reading, because entries are retrieved by key rather than by order.
            info.AddValue(               "Deformation_Basic_TransformType",   Deformation_Basic_TransformType, typeof(TransformType));
            // The second texture layer's scale block follows a fixed pattern that repeats for
            // rotate and translate. The Acceleration, Speed and Value groups each store Vector3
            // ranges and initials, Speed and Value also carry a Curve<Vector3>, and the block ends
            // with a MotionType and an int ModuleIndex. That is ten entries per block.
            info.AddValue(               "Texture2_Scale_Acceleration_Range",   Texture2_Scale_Acceleration_Range, typeof(Vector3));
            info.AddValue(               "Texture2_Scale_Acceleration_Initial",   Texture2_Scale_Acceleration_Initial, typeof(Vector3));
            info.AddValue(               "Texture2_Scale_Speed_Curve",   Texture2_Scale_Speed_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture2_Scale_Speed_Range",   Texture2_Scale_Speed_Range, typeof(Vector3));
            info.AddValue(               "Texture2_Scale_Speed_Initial",   Texture2_Scale_Speed_Initial, typeof(Vector3));
            info.AddValue(               "Texture2_Scale_Value_Curve",   Texture2_Scale_Value_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture2_Scale_Value_Range",   Texture2_Scale_Value_Range, typeof(Vector3));
            info.AddValue(               "Texture2_Scale_Value_Initial",   Texture2_Scale_Value_Initial, typeof(Vector3));
            info.AddValue(               "Texture2_Scale_MotionType",   Texture2_Scale_MotionType, typeof(MotionType));
            // ModuleIndex entries are plain ints, and the extra spacing before the value is only
            // alignment. The number is written exactly as held, with no range check here.
            info.AddValue(               "Texture2_Scale_ModuleIndex",      Texture2_Scale_ModuleIndex, typeof(int));
            // The rotate block for the second texture layer uses the same ten-entry layout as the
            // scale block above. Any key added to one block does not appear in the others unless
            // it is added there as well.
            info.AddValue(               "Texture2_Rotate_Acceleration_Range",   Texture2_Rotate_Acceleration_Range, typeof(Vector3));
            info.AddValue(               "Texture2_Rotate_Acceleration_Initial",   Texture2_Rotate_Acceleration_Initial, typeof(Vector3));
            info.AddValue(               "Texture2_Rotate_Speed_Curve",   Texture2_Rotate_Speed_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture2_Rotate_Speed_Range",   Texture2_Rotate_Speed_Range, typeof(Vector3));
            info.AddValue(               "Texture2_Rotate_Speed_Initial",   Texture2_Rotate_Speed_Initial, typeof(Vector3));
            info.AddValue(               "Texture2_Rotate_Value_Curve",   Texture2_Rotate_Value_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture2_Rotate_Value_Range",   Texture2_Rotate_Value_Range, typeof(Vector3));
            info.AddValue(               "Texture2_Rotate_Value_Initial",   Texture2_Rotate_Value_Initial, typeof(Vector3));
            info.AddValue(               "Texture2_Rotate_MotionType",   Texture2_Rotate_MotionType, typeof(MotionType));
            info.AddValue(               "Texture2_Rotate_ModuleIndex",      Texture2_Rotate_ModuleIndex, typeof(int));
            // The translate block for the second layer completes the three transform blocks. Its
            // Vector3 values and Curve<Vector3> curves are written even if
            // Texture2_Translate_MotionType would ignore some of them.
            info.AddValue(               "Texture2_Translate_Acceleration_Range",   Texture2_Translate_Acceleration_Range, typeof(Vector3));
            info.AddValue(               "Texture2_Translate_Acceleration_Initial",   Texture2_Translate_Acceleration_Initial, typeof(Vector3));
            info.AddValue(               "Texture2_Translate_Speed_Curve",   Texture2_Translate_Speed_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture2_Translate_Speed_Range",   Texture2_Translate_Speed_Range, typeof(Vector3));
            info.AddValue(               "Texture2_Translate_Speed_Initial",   Texture2_Translate_Speed_Initial, typeof(Vector3));
            info.AddValue(               "Texture2_Translate_Value_Curve",   Texture2_Translate_Value_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture2_Translate_Value_Range",   Texture2_Translate_Value_Range, typeof(Vector3));
            info.AddValue(               "Texture2_Translate_Value_Initial",   Texture2_Translate_Value_Initial, typeof(Vector3));
            info.AddValue(               "Texture2_Translate_MotionType",   Texture2_Translate_MotionType, typeof(MotionType));
            info.AddValue(               "Texture2_Translate_ModuleIndex",      Texture2_Translate_ModuleIndex, typeof(int));
            // Scalar colour channels pair a Curve<Vector1> with float Range and Initial values.
            // Vector1 is the curve element type, while the plain values stay float.
            info.AddValue(               "Texture2_Color_Scale_Alpha_Value_Curve",   Texture2_Color_Scale_Alpha_Value_Curve, typeof(Curve<Vector1>));
            info.AddValue(               "Texture2_Color_Scale_Alpha_Value_Range",   Texture2_Color_Scale_Alpha_Value_Range, typeof(float));
            info.AddValue(               "Texture2_Color_Scale_Alpha_Value_Initial",   Texture2_Color_Scale_Alpha_Value_Initial, typeof(float));
            info.AddValue(               "Texture2_Color_Scale_Alpha_MotionType",   Texture2_Color_Scale_Alpha_MotionType, typeof(MotionType));
            // This index key puts its words in the order Alpha_Scale, whereas the neighbouring
            // keys use Color_Scale_Alpha. Keys are matched as exact strings, so this spelling has
            // to be used as it stands when reading the entry.
            info.AddValue(               "Texture2_Alpha_Scale_ModuleIndex",      Texture2_Alpha_Scale_ModuleIndex, typeof(int));
            // RGB colour scaling stores the curve as Curve<ColorRGBA> and the range and initial as
            // ColorRGBA. It has its own MotionType and its own module index, separate from the
            // alpha channel above.
            info.AddValue(               "Texture2_Color_Scale_Rgb_Value_Curve",   Texture2_Color_Scale_Rgb_Value_Curve, typeof(Curve<ColorRGBA>));
            info.AddValue(               "Texture2_Color_Scale_Rgb_Value_Range",   Texture2_Color_Scale_Rgb_Value_Range, typeof(ColorRGBA));
            info.AddValue(               "Texture2_Color_Scale_Rgb_Value_Initial",   Texture2_Color_Scale_Rgb_Value_Initial, typeof(ColorRGBA));
            info.AddValue(               "Texture2_Color_Scale_Rgb_MotionType",   Texture2_Color_Scale_Rgb_MotionType, typeof(MotionType));
            info.AddValue(               "Texture2_Color_Scale_ModuleIndex",      Texture2_Color_Scale_ModuleIndex, typeof(int));
            // The clip-animation pattern is stored as a TextureClipAnim object under a single key.
            // Whatever that type holds travels as one entry, so the formatter must be able to
            // serialize it.
            info.AddValue(               "Texture_Layer2_Pattern",   Texture_Layer2_Pattern, typeof(TextureClipAnim));
            info.AddValue(               "Texture2_Animation_Crop_UnitTime",   Texture2_Animation_Crop_UnitTime, typeof(int));
            // Crop animation type, crop count and the random-crop flag are written together with
            // the crop unit time above them. The count is an int and is stored without validation,
            // including zero or negative values.
            info.AddValue(               "Texture_Layer2_TextureCropAnimationType",   Texture_Layer2_TextureCropAnimationType, typeof(TextureCropAnimationType));
            info.AddValue(               "Texture_Layer2_CropCount",   Texture_Layer2_CropCount, typeof(int));
            info.AddValue(               "Texture_Layer2_CropRandom",   Texture_Layer2_CropRandom, typeof(bool));
            // Y and X reversal are two SwitchStateType entries rather than a combined flag. The Y
            // entry is written first, which makes no difference to how they are looked up.
            info.AddValue(               "Texture2_Animation_ReverseY_SwitchStateType",   Texture2_Animation_ReverseY_SwitchStateType, typeof(SwitchStateType));
            info.AddValue(               "Texture2_Animation_ReverseX_SwitchStateType",   Texture2_Animation_ReverseX_SwitchStateType, typeof(SwitchStateType));
            // The start-time range and time scale are stored as int, unlike the float scroll
            // speeds. A reader requesting them must use int.
            info.AddValue(               "Texture2_Animation_StartTime_Range",   Texture2_Animation_StartTime_Range, typeof(int));
            info.AddValue(               "Texture2_Animation_TimeScale",   Texture2_Animation_TimeScale, typeof(int));
            info.AddValue(               "Texture_Layer2_TextureAnimationType",   Texture_Layer2_TextureAnimationType, typeof(TextureAnimationType));
            // The mapping type and pivot point are written before the layer's filter, address and
            // picture entries. As elsewhere, this order has no meaning when the entries are read
            // back.
            info.AddValue(               "Texture2_MappingType",   Texture2_MappingType, typeof(TextureMappingType));
            info.AddValue(               "Texture2_PivotPoint_Value_Initial",   Texture2_PivotPoint_Value_Initial, typeof(Vector3));
            info.AddValue(               "Texture_Layer2_TextureFilterType",   Texture_Layer2_TextureFilterType, typeof(TextureFilterType));
            info.AddValue(               "Texture_Layer2_TextureAddressType",   Texture_Layer2_TextureAddressType, typeof(TextureAddressType));
            // The picture is identified by a name string and a relative-path string. Both are
            // written as they are, so a null path is stored as null.
            info.AddValue(               "Texture_Layer2_PictureName",   Texture_Layer2_PictureName, typeof(string));
            info.AddValue(               "Texture_Layer2_PictureRelativePath",   Texture_Layer2_PictureRelativePath, typeof(string));
            // Flip and trim each carry their own module index for layer two. These are the last
            // entries for that layer before the first layer's entries begin.
            info.AddValue(               "Texture2_Flip_ModuleIndex",      Texture2_Flip_ModuleIndex, typeof(int));
            info.AddValue(               "Texture2_Trim_ModuleIndex",      Texture2_Trim_ModuleIndex, typeof(int));
            // The first texture layer repeats the second layer's layout entry for entry, with
            // Texture1 and Texture_Layer1 in place of Texture2 and Texture_Layer2. A change to one
            // layer's set of keys is not mirrored in the other automatically.
            info.AddValue(               "Texture1_Scale_Acceleration_Range",   Texture1_Scale_Acceleration_Range, typeof(Vector3));
            info.AddValue(               "Texture1_Scale_Acceleration_Initial",   Texture1_Scale_Acceleration_Initial, typeof(Vector3));
            info.AddValue(               "Texture1_Scale_Speed_Curve",   Texture1_Scale_Speed_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture1_Scale_Speed_Range",   Texture1_Scale_Speed_Range, typeof(Vector3));
            info.AddValue(               "Texture1_Scale_Speed_Initial",   Texture1_Scale_Speed_Initial, typeof(Vector3));
            info.AddValue(               "Texture1_Scale_Value_Curve",   Texture1_Scale_Value_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture1_Scale_Value_Range",   Texture1_Scale_Value_Range, typeof(Vector3));
            info.AddValue(               "Texture1_Scale_Value_Initial",   Texture1_Scale_Value_Initial, typeof(Vector3));
            info.AddValue(               "Texture1_Scale_MotionType",   Texture1_Scale_MotionType, typeof(MotionType));
            info.AddValue(               "Texture1_Scale_ModuleIndex",      Texture1_Scale_ModuleIndex, typeof(int));
            info.AddValue(               "Texture1_Rotate_Acceleration_Range",   Texture1_Rotate_Acceleration_Range, typeof(Vector3));
            info.AddValue(               "Texture1_Rotate_Acceleration_Initial",   Texture1_Rotate_Acceleration_Initial, typeof(Vector3));
            info.AddValue(               "Texture1_Rotate_Speed_Curve",   Texture1_Rotate_Speed_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture1_Rotate_Speed_Range",   Texture1_Rotate_Speed_Range, typeof(Vector3));
            info.AddValue(               "Texture1_Rotate_Speed_Initial",   Texture1_Rotate_Speed_Initial, typeof(Vector3));
            info.AddValue(               "Texture1_Rotate_Value_Curve",   Texture1_Rotate_Value_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture1_Rotate_Value_Range",   Texture1_Rotate_Value_Range, typeof(Vector3));
            info.AddValue(               "Texture1_Rotate_Value_Initial",   Texture1_Rotate_Value_Initial, typeof(Vector3));
            info.AddValue(               "Texture1_Rotate_MotionType",   Texture1_Rotate_MotionType, typeof(MotionType));
            info.AddValue(               "Texture1_Rotate_ModuleIndex",      Texture1_Rotate_ModuleIndex, typeof(int));
            info.AddValue(               "Texture1_Translate_Acceleration_Range",   Texture1_Translate_Acceleration_Range, typeof(Vector3));
            info.AddValue(               "Texture1_Translate_Acceleration_Initial",   Texture1_Translate_Acceleration_Initial, typeof(Vector3));
            info.AddValue(               "Texture1_Translate_Speed_Curve",   Texture1_Translate_Speed_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture1_Translate_Speed_Range",   Texture1_Translate_Speed_Range, typeof(Vector3));
            info.AddValue(               "Texture1_Translate_Speed_Initial",   Texture1_Translate_Speed_Initial, typeof(Vector3));
            info.AddValue(               "Texture1_Translate_Value_Curve",   Texture1_Translate_Value_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Texture1_Translate_Value_Range",   Texture1_Translate_Value_Range, typeof(Vector3));
            info.AddValue(               "Texture1_Translate_Value_Initial",   Texture1_Translate_Value_Initial, typeof(Vector3));
            info.AddValue(               "Texture1_Translate_MotionType",   Texture1_Translate_MotionType, typeof(MotionType));
            info.AddValue(               "Texture1_Translate_ModuleIndex",      Texture1_Translate_ModuleIndex, typeof(int));
            // Layer one's alpha and RGB colour scale entries use the same types as layer two:
            // Curve<Vector1> and floats for alpha, Curve<ColorRGBA> and ColorRGBA for RGB.
            info.AddValue(               "Texture1_Color_Scale_Alpha_Value_Curve",   Texture1_Color_Scale_Alpha_Value_Curve, typeof(Curve<Vector1>));
            info.AddValue(               "Texture1_Color_Scale_Alpha_Value_Range",   Texture1_Color_Scale_Alpha_Value_Range, typeof(float));
            info.AddValue(               "Texture1_Color_Scale_Alpha_Value_Initial",   Texture1_Color_Scale_Alpha_Value_Initial, typeof(float));
            info.AddValue(               "Texture1_Color_Scale_Alpha_MotionType",   Texture1_Color_Scale_Alpha_MotionType, typeof(MotionType));
            info.AddValue(               "Texture1_Alpha_Scale_ModuleIndex",      Texture1_Alpha_Scale_ModuleIndex, typeof(int));
            info.AddValue(               "Texture1_Color_Scale_Rgb_Value_Curve",   Texture1_Color_Scale_Rgb_Value_Curve, typeof(Curve<ColorRGBA>));
            info.AddValue(               "Texture1_Color_Scale_Rgb_Value_Range",   Texture1_Color_Scale_Rgb_Value_Range, typeof(ColorRGBA));
            info.AddValue(               "Texture1_Color_Scale_Rgb_Value_Initial",   Texture1_Color_Scale_Rgb_Value_Initial, typeof(ColorRGBA));
            info.AddValue(               "Texture1_Color_Scale_Rgb_MotionType",   Texture1_Color_Scale_Rgb_MotionType, typeof(MotionType));
            info.AddValue(               "Texture1_Color_Scale_ModuleIndex",      Texture1_Color_Scale_ModuleIndex, typeof(int));
            // Layer one's clip pattern, crop and reversal settings mirror the layer-two entries
            // above, with the same recorded types.
            info.AddValue(               "Texture_Layer1_Pattern",   Texture_Layer1_Pattern, typeof(TextureClipAnim));
            info.AddValue(               "Texture1_Animation_Crop_UnitTime",   Texture1_Animation_Crop_UnitTime, typeof(int));
            info.AddValue(               "Texture_Layer1_TextureCropAnimationType",   Texture_Layer1_TextureCropAnimationType, typeof(TextureCropAnimationType));
            info.AddValue(               "Texture_Layer1_CropCount",   Texture_Layer1_CropCount, typeof(int));
            info.AddValue(               "Texture_Layer1_CropRandom",   Texture_Layer1_CropRandom, typeof(bool));
            info.AddValue(               "Texture1_Animation_ReverseY_SwitchStateType",   Texture1_Animation_ReverseY_SwitchStateType, typeof(SwitchStateType));
            info.AddValue(               "Texture1_Animation_ReverseX_SwitchStateType",   Texture1_Animation_ReverseX_SwitchStateType, typeof(SwitchStateType));
            info.AddValue(               "Texture1_Animation_StartTime_Range",   Texture1_Animation_StartTime_Range, typeof(int));
            info.AddValue(               "Texture1_Animation_TimeScale",   Texture1_Animation_TimeScale, typeof(int));
            info.AddValue(               "Texture_Layer1_TextureAnimationType",   Texture_Layer1_TextureAnimationType, typeof(TextureAnimationType));
            info.AddValue(               "Texture1_MappingType",   Texture1_MappingType, typeof(TextureMappingType));
            info.AddValue(               "Texture1_PivotPoint_Value_Initial",   Texture1_PivotPoint_Value_Initial, typeof(Vector3));
            info.AddValue(               "Texture_Layer1_TextureFilterType",   Texture_Layer1_TextureFilterType, typeof(TextureFilterType));
            info.AddValue(               "Texture_Layer1_TextureAddressType",   Texture_Layer1_TextureAddressType, typeof(TextureAddressType));
            info.AddValue(               "Texture_Layer1_PictureName",   Texture_Layer1_PictureName, typeof(string));
            info.AddValue(               "Texture_Layer1_PictureRelativePath",   Texture_Layer1_PictureRelativePath, typeof(string));
            // Layer one's flip and trim module indices end the per-layer texture entries.
            info.AddValue(               "Texture1_Flip_ModuleIndex",      Texture1_Flip_ModuleIndex, typeof(int));
            info.AddValue(               "Texture1_Trim_ModuleIndex",      Texture1_Trim_ModuleIndex, typeof(int));
            // The view model stores a motion name in addition to the model name and path. All
            // three are strings written without any check.
            info.AddValue(               "ViewModel_Basic_MotionName",   ViewModel_Basic_MotionName, typeof(string));
            info.AddValue(               "ViewModel_Basic_ModelName",   ViewModel_Basic_ModelName, typeof(string));
            info.AddValue(               "ViewModel_Basic_ModelRelativePath",   ViewModel_Basic_ModelRelativePath, typeof(string));
            info.AddValue(               "Model_Basic_ModelName",   Model_Basic_ModelName, typeof(string));
            info.AddValue(               "Model_Basic_ModelRelativePath",   Model_Basic_ModelRelativePath, typeof(string));
            // The displacement-map mid value is a Vector3 written under one long key. Its full
            // spelling must be kept exactly for lookups by name to succeed.
            info.AddValue(               "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial",   Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial, typeof(Vector3));
            info.AddValue(               "Texture_Basic_SpecularColor",   Texture_Basic_SpecularColor, typeof(ColorRGBA));
            info.AddValue(               "Texture_Basic_SpecularFactor",   Texture_Basic_SpecularFactor, typeof(float));
            // The texture draw type enum is written after the specular colour and factor, and
            // those two are stored whatever draw type is selected.
            info.AddValue(               "Texture_Basic_TextureDrawType",   Texture_Basic_TextureDrawType, typeof(TextureDrawType));
            // The draw-control entries mix types. Lighting, depth write and culling are bool, fog
            // effect is float, and depth test uses the DepthTestType enum.
            info.AddValue(               "Material_DrawControl_Lighting",   Material_DrawControl_Lighting, typeof(bool));
            info.AddValue(               "Material_DrawControl_FogEffect",   Material_DrawControl_FogEffect, typeof(float));
            info.AddValue(               "Material_DrawControl_DepthTestType",   Material_DrawControl_DepthTestType, typeof(DepthTestType));
            info.AddValue(               "Material_DrawControl_DepthWrite",   Material_DrawControl_DepthWrite, typeof(bool));
            info.AddValue(               "Material_DrawControl_Culling",   Material_DrawControl_Culling, typeof(bool));
            // The alpha reference float and alpha test type are written even when
            // Blend_Basic_AlphaTest is false.
            info.AddValue(               "Blend_Basic_AlphaRef",   Blend_Basic_AlphaRef, typeof(float));
            info.AddValue(               "Blend_Basic_AlphaTestType",   Blend_Basic_AlphaTestType, typeof(AlphaTestType));
            info.AddValue(               "Blend_Basic_AlphaTest",   Blend_Basic_AlphaTest, typeof(bool));
            // The blend start-time range is an int, while the blend curve is Curve<Vector1> with
            // float range and alpha values. This matches the scalar channel pattern used for the
            // texture alpha entries.
            info.AddValue(               "Blend_Basic_StartTimeRange",   Blend_Basic_StartTimeRange, typeof(int));
            info.AddValue(               "Blend_Basic_Curve",   Blend_Basic_Curve, typeof(Curve<Vector1>));
            info.AddValue(               "Blend_Basic_Range",   Blend_Basic_Range, typeof(float));
            info.AddValue(               "Blend_Basic_Alpha",   Blend_Basic_Alpha, typeof(float));
            info.AddValue(               "Blend_Basic_BlendAlphaType",   Blend_Basic_BlendAlphaType, typeof(BlendAlphaType));
            info.AddValue(               "Blend_Basic_BlendType",   Blend_Basic_BlendType, typeof(BlendType));
            // Blend_Basic_ModuleIndex is the only module index key in this method that ends in
            // _Basic_ModuleIndex apart from the parent-node-influence one further down.
            info.AddValue(               "Blend_Basic_ModuleIndex",      Blend_Basic_ModuleIndex, typeof(int));
            // Vertex colours are written in five groups: right-bottom, left-bottom, right-top,
            // left-top and center. Each group has a Curve<ColorRGBA>, a RandomChannelSync bool,
            // and ColorRGBA Range and Value entries, giving twenty entries.
            info.AddValue(               "Color_VertexRightBottom_Curve",   Color_VertexRightBottom_Curve, typeof(Curve<ColorRGBA>));
            info.AddValue(               "Color_VertexRightBottom_RandomChannelSync",   Color_VertexRightBottom_RandomChannelSync, typeof(bool));
            info.AddValue(               "Color_VertexRightBottom_Range",   Color_VertexRightBottom_Range, typeof(ColorRGBA));
            info.AddValue(               "Color_VertexRightBottom_Value",   Color_VertexRightBottom_Value, typeof(ColorRGBA));
            info.AddValue(               "Color_VertexLeftBottom_Curve",   Color_VertexLeftBottom_Curve, typeof(Curve<ColorRGBA>));
            info.AddValue(               "Color_VertexLeftBottom_RandomChannelSync",   Color_VertexLeftBottom_RandomChannelSync, typeof(bool));
            info.AddValue(               "Color_VertexLeftBottom_Range",   Color_VertexLeftBottom_Range, typeof(ColorRGBA));
            info.AddValue(               "Color_VertexLeftBottom_Value",   Color_VertexLeftBottom_Value, typeof(ColorRGBA));
            info.AddValue(               "Color_VertexRightTop_Curve",   Color_VertexRightTop_Curve, typeof(Curve<ColorRGBA>));
            info.AddValue(               "Color_VertexRightTop_RandomChannelSync",   Color_VertexRightTop_RandomChannelSync, typeof(bool));
            info.AddValue(               "Color_VertexRightTop_Range",   Color_VertexRightTop_Range, typeof(ColorRGBA));
            info.AddValue(               "Color_VertexRightTop_Value",   Color_VertexRightTop_Value, typeof(ColorRGBA));
            info.AddValue(               "Color_VertexLeftTop_Curve",   Color_VertexLeftTop_Curve, typeof(Curve<ColorRGBA>));
            info.AddValue(               "Color_VertexLeftTop_RandomChannelSync",   Color_VertexLeftTop_RandomChannelSync, typeof(bool));
            info.AddValue(               "Color_VertexLeftTop_Range",   Color_VertexLeftTop_Range, typeof(ColorRGBA));
            info.AddValue(               "Color_VertexLeftTop_Value",   Color_VertexLeftTop_Value, typeof(ColorRGBA));
            info.AddValue(               "Color_Center_Curve",   Color_Center_Curve, typeof(Curve<ColorRGBA>));
            info.AddValue(               "Color_Center_RandomChannelSync",   Color_Center_RandomChannelSync, typeof(bool));
            info.AddValue(               "Color_Center_Range",   Color_Center_Range, typeof(ColorRGBA));
            info.AddValue(               "Color_Center_Value",   Color_Center_Value, typeof(ColorRGBA));
            // The global colour flags and the ColorType enum follow the per-vertex groups. All
            // five groups are stored whatever ColorType is selected.
            info.AddValue(               "Color_Basic_RandomSync",   Color_Basic_RandomSync, typeof(bool));
            info.AddValue(               "Color_Basic_Flat",   Color_Basic_Flat, typeof(bool));
            info.AddValue(               "Color_Basic_ColorType",   Color_Basic_ColorType, typeof(ColorType));
            info.AddValue(               "Color_ModuleIndex",      Color_ModuleIndex, typeof(int));
            // Field options begin with a compatibility bool and a float noise value. The
            // compatibility flag is written as it is and does not alter any other entry here.
            info.AddValue(               "Field_Option_OldV16Compatible",   Field_Option_OldV16Compatible, typeof(bool));
            info.AddValue(               "Field_Option_Noise",   Field_Option_Noise, typeof(float));
            info.AddValue(               "Field_Influence_FieldInfluenceType",   Field_Influence_FieldInfluenceType, typeof(FieldInfluenceType));
            // Several field parameters store a Curve<Vector3> alongside a Vector3 initial and a
            // selector enum. Position, direction, slope, axis and size all use this layout, and
            // direction also has a Range.
            info.AddValue(               "Field_CenterPosition_Curve",   Field_CenterPosition_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Field_CenterPosition_Initial",   Field_CenterPosition_Initial, typeof(Vector3));
            info.AddValue(               "Field_CenterPosition_FieldPositionType",   Field_CenterPosition_FieldPositionType, typeof(FieldPositionType));
            info.AddValue(               "Field_Direction_Curve",   Field_Direction_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Field_Direction_Range",   Field_Direction_Range, typeof(Vector3));
            info.AddValue(               "Field_Direction_Initial",   Field_Direction_Initial, typeof(Vector3));
            info.AddValue(               "Field_Direction_FieldDirectionType",   Field_Direction_FieldDirectionType, typeof(FieldDirectionType));
            // The field area is stored in both a three-dimensional form, Curve<Vector3> with a
            // Vector3 initial, and a scalar form, Curve<Vector1> with a float initial. Both forms
            // are written on every call, next to the FieldAreaType enum.
            info.AddValue(               "Field_Area_Curve3d",   Field_Area_Curve3d, typeof(Curve<Vector3>));
            info.AddValue(               "Field_Area_Initial3d",   Field_Area_Initial3d, typeof(Vector3));
            info.AddValue(               "Field_Area_Curve",   Field_Area_Curve, typeof(Curve<Vector1>));
            info.AddValue(               "Field_Area_Initial",   Field_Area_Initial, typeof(float));
            info.AddValue(               "Field_Area_FieldAreaType",   Field_Area_FieldAreaType, typeof(FieldAreaType));
            // Magnitude keeps a damp float, a Curve<Vector1>, a float initial, two bool switches
            // and a FieldMagnitudeType. All six entries are written together.
            info.AddValue(               "Field_Magnitude_Damp",   Field_Magnitude_Damp, typeof(float));
            info.AddValue(               "Field_Magnitude_Curve",   Field_Magnitude_Curve, typeof(Curve<Vector1>));
            info.AddValue(               "Field_Magnitude_Initial",   Field_Magnitude_Initial, typeof(float));
            info.AddValue(               "Field_Magnitude_CentripetalForce",   Field_Magnitude_CentripetalForce, typeof(bool));
            info.AddValue(               "Field_Magnitude_ScaleInfluence",   Field_Magnitude_ScaleInfluence, typeof(bool));
            info.AddValue(               "Field_Magnitude_FieldMagnitudeType",   Field_Magnitude_FieldMagnitudeType, typeof(FieldMagnitudeType));
            // Field_Judge_Reflection is stored as a Vector3 rather than a scalar.
            info.AddValue(               "Field_Judge_Reflection",   Field_Judge_Reflection, typeof(Vector3));
            info.AddValue(               "Field_Slope_Curve",   Field_Slope_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Field_Slope_Initial",   Field_Slope_Initial, typeof(Vector3));
            info.AddValue(               "Field_Slope_FieldCollisionSlopeType",   Field_Slope_FieldCollisionSlopeType, typeof(FieldCollisionSlopeType));
            info.AddValue(               "Field_Axis_Curve",   Field_Axis_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Field_Axis_Initial",   Field_Axis_Initial, typeof(Vector3));
            info.AddValue(               "Field_Axis_FieldAxisType",   Field_Axis_FieldAxisType, typeof(FieldAxisType));
            info.AddValue(               "Field_Position_Curve",   Field_Position_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Field_Position_Initial",   Field_Position_Initial, typeof(Vector3));
            info.AddValue(               "Field_Position_FieldPosType",   Field_Position_FieldPosType, typeof(FieldPosType));
            info.AddValue(               "Field_Position_FieldGoalPositionType",   Field_Position_FieldGoalPositionType, typeof(FieldPosType));
            info.AddValue(               "Field_Size_Curve",   Field_Size_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Field_Size_Initial",   Field_Size_Initial, typeof(Vector3));
            info.AddValue(               "Field_Size_FieldCollisionSizeType",   Field_Size_FieldCollisionSizeType, typeof(FieldCollisionSizeType));
            // The four basic field shape and judge enums are written together after the size
            // entries. They select nothing here, and every field entry is stored whichever values
            // they hold.
            info.AddValue(               "Field_Basic_FieldJudgeType",   Field_Basic_FieldJudgeType, typeof(FieldJudgeType));
            info.AddValue(               "Field_Basic_FieldPlaneShapeType",   Field_Basic_FieldPlaneShapeType, typeof(FieldPlaneShapeType));
            info.AddValue(               "Field_Basic_FieldPlaneType",   Field_Basic_FieldPlaneType, typeof(FieldPlaneType));
            info.AddValue(               "Field_Basic_FieldCollisionShapeType",   Field_Basic_FieldCollisionShapeType, typeof(FieldCollisionShapeType));
            // Field term and angle entries use the same float layout as the goal entries near the
            // top, under Field-prefixed keys, so the two sets are independent.
            info.AddValue(               "Field_Term_End",   Field_Term_End, typeof(float));
            info.AddValue(               "Field_Term_Start",   Field_Term_Start, typeof(float));
            info.AddValue(               "Field_VerticalArea_EndAngle",   Field_VerticalArea_EndAngle, typeof(float));
            info.AddValue(               "Field_VerticalArea_StartAngle",   Field_VerticalArea_StartAngle, typeof(float));
            info.AddValue(               "Field_HorizontalArea_EndAngle",   Field_HorizontalArea_EndAngle, typeof(float));
            info.AddValue(               "Field_HorizontalArea_StartAngle",   Field_HorizontalArea_StartAngle, typeof(float));
            info.AddValue(               "Field_Area_Scale",   Field_Area_Scale, typeof(Vector3));
            // Unlike the goal area, the field area also stores a Slope Vector3 between Scale and
            // Outside.
            info.AddValue(               "Field_Area_Slope",   Field_Area_Slope, typeof(Vector3));
            info.AddValue(               "Field_Area_Outside",   Field_Area_Outside, typeof(Vector3));
            info.AddValue(               "Field_Area_Inside",   Field_Area_Inside, typeof(float));
            // The field model name, path and goal shape type repeat the goal's basic entries under
            // separate keys.
            info.AddValue(               "Field_Basic_ModelName",   Field_Basic_ModelName, typeof(string));
            info.AddValue(               "Field_Basic_ModelRelativePath",   Field_Basic_ModelRelativePath, typeof(string));
            info.AddValue(               "Field_Basic_FieldGoalShapeType",   Field_Basic_FieldGoalShapeType, typeof(FieldGoalShapeType));
            // Scale is stored twice over: X-suffixed keys hold float values and Curve<Vector1>
            // curves, and the unsuffixed keys hold Vector3 and Curve<Vector3>. Both sets are
            // written every time, whichever one Scale_Basic_ScaleType or Scale_Basic_Square would
            // select.
            info.AddValue(               "Scale_Acceleration_RangeX",   Scale_Acceleration_RangeX, typeof(float));
            info.AddValue(               "Scale_Acceleration_Range",   Scale_Acceleration_Range, typeof(Vector3));
            info.AddValue(               "Scale_Acceleration_InitialX",   Scale_Acceleration_InitialX, typeof(float));
            info.AddValue(               "Scale_Acceleration_Initial",   Scale_Acceleration_Initial, typeof(Vector3));
            info.AddValue(               "Scale_Speed_CurveX",   Scale_Speed_CurveX, typeof(Curve<Vector1>));
            info.AddValue(               "Scale_Speed_Curve",   Scale_Speed_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Scale_Speed_RangeX",   Scale_Speed_RangeX, typeof(float));
            info.AddValue(               "Scale_Speed_Range",   Scale_Speed_Range, typeof(Vector3));
            info.AddValue(               "Scale_Speed_InitialX",   Scale_Speed_InitialX, typeof(float));
            info.AddValue(               "Scale_Speed_Initial",   Scale_Speed_Initial, typeof(Vector3));
            info.AddValue(               "Scale_Value_CurveX",   Scale_Value_CurveX, typeof(Curve<Vector1>));
            info.AddValue(               "Scale_Value_Curve",   Scale_Value_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Scale_Value_RangeX",   Scale_Value_RangeX, typeof(float));
            info.AddValue(               "Scale_Value_Range",   Scale_Value_Range, typeof(Vector3));
            info.AddValue(               "Scale_Value_InitialX",   Scale_Value_InitialX, typeof(float));
            info.AddValue(               "Scale_Value_Initial",   Scale_Value_Initial, typeof(Vector3));
            info.AddValue(               "Scale_Basic_Square",   Scale_Basic_Square, typeof(bool));
            info.AddValue(               "Scale_Basic_ScaleType",   Scale_Basic_ScaleType, typeof(ScaleType));
            // Scale has two module indices, one for the X-suffixed set and one for the Vector3
            // set. Both ints are written.
            info.AddValue(               "ScaleX_ModuleIndex",      ScaleX_ModuleIndex, typeof(int));
            info.AddValue(               "Scale_ModuleIndex",      Scale_ModuleIndex, typeof(int));
            // Rotation follows the same dual layout as scale, with float plus Curve<Vector1> under
            // X-suffixed keys and Vector3 plus Curve<Vector3> under plain keys. It has a single
            // Rotate_ModuleIndex.
            info.AddValue(               "Rotate_Acceleration_RangeX",   Rotate_Acceleration_RangeX, typeof(float));
            info.AddValue(               "Rotate_Acceleration_Range",   Rotate_Acceleration_Range, typeof(Vector3));
            info.AddValue(               "Rotate_Acceleration_InitialX",   Rotate_Acceleration_InitialX, typeof(float));
            info.AddValue(               "Rotate_Acceleration_Initial",   Rotate_Acceleration_Initial, typeof(Vector3));
            info.AddValue(               "Rotate_Speed_CurveX",   Rotate_Speed_CurveX, typeof(Curve<Vector1>));
            info.AddValue(               "Rotate_Speed_Curve",   Rotate_Speed_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Rotate_Speed_RangeX",   Rotate_Speed_RangeX, typeof(float));
            info.AddValue(               "Rotate_Speed_Range",   Rotate_Speed_Range, typeof(Vector3));
            info.AddValue(               "Rotate_Speed_InitialX",   Rotate_Speed_InitialX, typeof(float));
            info.AddValue(               "Rotate_Speed_Initial",   Rotate_Speed_Initial, typeof(Vector3));
            info.AddValue(               "Rotate_Value_CurveX",   Rotate_Value_CurveX, typeof(Curve<Vector1>));
            info.AddValue(               "Rotate_Value_Curve",   Rotate_Value_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Rotate_Value_RangeX",   Rotate_Value_RangeX, typeof(float));
            info.AddValue(               "Rotate_Value_Range",   Rotate_Value_Range, typeof(Vector3));
            info.AddValue(               "Rotate_Value_InitialX",   Rotate_Value_InitialX, typeof(float));
            info.AddValue(               "Rotate_Value_Initial",   Rotate_Value_Initial, typeof(Vector3));
            info.AddValue(               "Rotate_Basic_RotateType",   Rotate_Basic_RotateType, typeof(RotateType));
            info.AddValue(               "Rotate_ModuleIndex",      Rotate_ModuleIndex, typeof(int));
            // Translation adds noise frequency, scale and start rate, a deceleration float and a
            // gravity Vector3 in front of the usual acceleration, speed and value entries. Unlike
            // scale and rotate, it has no X-suffixed scalar set.
            info.AddValue(               "Translate_Noise_Frequency",   Translate_Noise_Frequency, typeof(float));
            info.AddValue(               "Translate_Noise_Scale",   Translate_Noise_Scale, typeof(float));
            info.AddValue(               "Translate_Noise_StartRate",   Translate_Noise_StartRate, typeof(float));
            info.AddValue(               "Translate_Deceleration_Value",   Translate_Deceleration_Value, typeof(float));
            info.AddValue(               "Translate_Gravity_Value",   Translate_Gravity_Value, typeof(Vector3));
            info.AddValue(               "Translate_Acceleration_Range",   Translate_Acceleration_Range, typeof(Vector3));
            info.AddValue(               "Translate_Acceleration_Initial",   Translate_Acceleration_Initial, typeof(Vector3));
            info.AddValue(               "Translate_Speed_Curve",   Translate_Speed_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Translate_Speed_Range",   Translate_Speed_Range, typeof(Vector3));
            info.AddValue(               "Translate_Speed_Initial",   Translate_Speed_Initial, typeof(Vector3));
            info.AddValue(               "Translate_Value_Curve",   Translate_Value_Curve, typeof(Curve<Vector3>));
            info.AddValue(               "Translate_Value_Range",   Translate_Value_Range, typeof(Vector3));
            info.AddValue(               "Translate_Value_Initial",   Translate_Value_Initial, typeof(Vector3));
            info.AddValue(               "Translate_Basic_TranslateType",   Translate_Basic_TranslateType, typeof(TranslateType));
            info.AddValue(               "Translate_ModuleIndex",      Translate_ModuleIndex, typeof(int));
            // The generate-shape area reuses the angle, scale, slope, outside and inside layout of
            // the field area, under GenerateShape keys.
            info.AddValue(               "GenerateShape_VerticalArea_EndAngle",   GenerateShape_VerticalArea_EndAngle, typeof(float));
            info.AddValue(               "GenerateShape_VerticalArea_StartAngle",   GenerateShape_VerticalArea_StartAngle, typeof(float));
            info.AddValue(               "GenerateShape_HorizontalArea_EndAngle",   GenerateShape_HorizontalArea_EndAngle, typeof(float));
            info.AddValue(               "GenerateShape_HorizontalArea_StartAngle",   GenerateShape_HorizontalArea_StartAngle, typeof(float));
            info.AddValue(               "GenerateShape_Area_Scale",   GenerateShape_Area_Scale, typeof(Vector3));
            info.AddValue(               "GenerateShape_Area_Slope",   GenerateShape_Area_Slope, typeof(Vector3));
            info.AddValue(               "GenerateShape_Area_Outside",   GenerateShape_Area_Outside, typeof(Vector3));
            info.AddValue(               "GenerateShape_Area_Inside",   GenerateShape_Area_Inside, typeof(float));
            info.AddValue(               "GenerateShape_Basic_ModelName",   GenerateShape_Basic_ModelName, typeof(string));
            info.AddValue(               "GenerateShape_Basic_ModelRelativePath",   GenerateShape_Basic_ModelRelativePath, typeof(string));
            // Normal and display are bools and the picked-point choice is its own enum. They are
            // written before the shape type and module index that close the generate-shape
            // entries.
            info.AddValue(               "GenerateShape_Basic_Normal",   GenerateShape_Basic_Normal, typeof(bool));
            info.AddValue(               "GenerateShape_Basic_PickedPointType",   GenerateShape_Basic_PickedPointType, typeof(GenerateShapePickedPointType));
            info.AddValue(               "GenerateShape_Basic_Display",   GenerateShape_Basic_Display, typeof(bool));
            info.AddValue(               "GenerateShape_Basic_GenerateShapeType",   GenerateShape_Basic_GenerateShapeType, typeof(GenerateShapeType));
            info.AddValue(               "GenerateShape_ModuleIndex",      GenerateShape_ModuleIndex, typeof(int));
            // Timing-based generation stores its timing as Curve<Vector1>, together with an int
            // repeat count and an endless-repeat flag.
            info.AddValue(               "Generate_Timing_Timing",   Generate_Timing_Timing, typeof(Curve<Vector1>));
            info.AddValue(               "Generate_Timing_RepeatCount",   Generate_Timing_RepeatCount, typeof(int));
            info.AddValue(               "Generate_Timing_EndlessRepeat",   Generate_Timing_EndlessRepeat, typeof(bool));
            // Constant generation stores interval range, interval, repeat time, generate time and
            // count as ints, and only the generate interval as a float. Its endless-repeat flag is
            // separate from the timing one above.
            info.AddValue(               "Generate_Constant_IntervalRange",   Generate_Constant_IntervalRange, typeof(int));
            info.AddValue(               "Generate_Constant_Interval",   Generate_Constant_Interval, typeof(int));
            info.AddValue(               "Generate_Constant_RepeatTime",   Generate_Constant_RepeatTime, typeof(int));
            info.AddValue(               "Generate_Constant_EndlessRepeat",   Generate_Constant_EndlessRepeat, typeof(bool));
            info.AddValue(               "Generate_Constant_GenerateTime",   Generate_Constant_GenerateTime, typeof(int));
            info.AddValue(               "Generate_Constant_GenerateInterval",   Generate_Constant_GenerateInterval, typeof(float));
            info.AddValue(               "Generate_Constant_GenerateCount",   Generate_Constant_GenerateCount, typeof(int));
            // The random seed int is written even when Generate_Basic_RandomSeedType would not use
            // it. The GenerateType enum is written last for this group.
            info.AddValue(               "Generate_Basic_RandomSeed",   Generate_Basic_RandomSeed, typeof(int));
            info.AddValue(               "Generate_Basic_RandomSeedType",   Generate_Basic_RandomSeedType, typeof(RandomSeedType));
            info.AddValue(               "Generate_Basic_GenerateType",   Generate_Basic_GenerateType, typeof(GenerateType));
            // Colour and alpha rates are floats, written before the influence-type enums that
            // follow.
            info.AddValue(               "Basic_ParentNodeInfluence_ParentColorRate",   Basic_ParentNodeInfluence_ParentColorRate, typeof(float));
            info.AddValue(               "Basic_ParentNodeInfluence_ParentAlphaRate",   Basic_ParentNodeInfluence_ParentAlphaRate, typeof(float));
            info.AddValue(               "Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType",   Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType, typeof(AlphaParentNodeInfluenceType));
            // These Field-prefixed influence keys record the same enum types as the first three
            // entries of the method. They are separate entries that hold their own values.
            info.AddValue(               "Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType",   Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType, typeof(ScaleFieldParentNodeInfluenceType));
            info.AddValue(               "Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType",   Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType, typeof(RotateFieldParentNodeInfluenceType));
            info.AddValue(               "Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType",   Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType, typeof(TranslateFieldParentNodeInfluenceType));
            info.AddValue(               "Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType",   Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType, typeof(MatrixParentNodeInfluenceType));
            info.AddValue(               "Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType",   Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType, typeof(ScaleParentNodeInfluenceType));
            info.AddValue(               "Basic_ParentNodeInfluence_RotateParentNodeInfluenceType",   Basic_ParentNodeInfluence_RotateParentNodeInfluenceType, typeof(RotateParentNodeInfluenceType));
            info.AddValue(               "Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType",   Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType, typeof(TranslateParentNodeInfluenceType));
            // The parent-node-influence module index is written as an int after all nine influence
            // settings.
            info.AddValue(               "Basic_ParentNodeInfluence_ModuleIndex",      Basic_ParentNodeInfluence_ModuleIndex, typeof(int));
            // The forced inherit scale is a float, and the reference node is kept as a name string
            // plus a relative-path string.
            info.AddValue(               "Basic_Basic_ForcedInheritScale",   Basic_Basic_ForcedInheritScale, typeof(float));
            info.AddValue(               "Basic_Basic_ReferenceNodeName",   Basic_Basic_ReferenceNodeName, typeof(string));
            info.AddValue(               "Basic_Basic_ReferenceNodeRelativePath",   Basic_Basic_ReferenceNodeRelativePath, typeof(string));
            // The two version flags are independent bools. Both are written, and neither affects
            // any other entry in this method.
            info.AddValue(               "Basic_Basic_Version1_6",   Basic_Basic_Version1_6, typeof(bool));
            info.AddValue(               "Basic_Basic_Version1_5",   Basic_Basic_Version1_5, typeof(bool));
            info.AddValue(               "Basic_Basic_PrioritySort",   Basic_Basic_PrioritySort, typeof(bool));
            info.AddValue(               "Basic_Basic_WholeZSort",   Basic_Basic_WholeZSort, typeof(bool));
            // Advanced frame is an int, and the sort settings combine bools with a float sort
            // priority.
            info.AddValue(               "Basic_Basic_AdvancedFrame",   Basic_Basic_AdvancedFrame, typeof(int));
            // UserData is stored as a single entry of its own type, so the formatter has to
            // serialize that object as a whole.
            info.AddValue(               "Basic_Basic_UserData",   Basic_Basic_UserData, typeof(UserData));
            info.AddValue(               "Basic_Basic_ZSort",   Basic_Basic_ZSort, typeof(bool));
            info.AddValue(               "Basic_Basic_SortPriority",   Basic_Basic_SortPriority, typeof(float));
            // Life settings combine the ExpirationType enum, an endless-repeat flag and int life,
            // life range and root life values. All of them are written whatever expiration type is
            // set.
            info.AddValue(               "Basic_Basic_ExpirationType",   Basic_Basic_ExpirationType, typeof(ExpirationType));
            info.AddValue(               "Basic_Basic_LifeEndlessRepeat",   Basic_Basic_LifeEndlessRepeat, typeof(bool));
            info.AddValue(               "Basic_Basic_LifeRange",   Basic_Basic_LifeRange, typeof(int));
            info.AddValue(               "Basic_Basic_Life",   Basic_Basic_Life, typeof(int));
            info.AddValue(               "Basic_Basic_RootLife",   Basic_Basic_RootLife, typeof(int));
            // Active start and its range are ints. The area-display flag follows them.
            info.AddValue(               "Basic_Basic_ActiveStartRange",   Basic_Basic_ActiveStartRange, typeof(int));
            info.AddValue(               "Basic_Basic_ActiveStart",   Basic_Basic_ActiveStart, typeof(int));
            info.AddValue(               "Basic_Basic_AreaDisplay",   Basic_Basic_AreaDisplay, typeof(bool));
            // The four node-kind enums are all written, so every one keeps its stored value
            // whichever one applies to the node.
            info.AddValue(               "Basic_Basic_FieldType",   Basic_Basic_FieldType, typeof(FieldType));
            info.AddValue(               "Basic_Basic_ObjectType",   Basic_Basic_ObjectType, typeof(ObjectType));
            info.AddValue(               "Basic_Basic_Image2dType",   Basic_Basic_Image2dType, typeof(Image2dType));
            info.AddValue(               "Basic_Basic_EmitterType",   Basic_Basic_EmitterType, typeof(EmitterType));
            // The preview attach name string is written even when Basic_Preview_ModelAttach is
            // false.
            info.AddValue(               "Basic_Preview_ModelAttachName",   Basic_Preview_ModelAttachName, typeof(string));
            info.AddValue(               "Basic_Preview_ModelAttach",   Basic_Preview_ModelAttach, typeof(bool));
            // Preview scale and offset are a float and a Vector3, followed by the int total life.
            info.AddValue(               "Basic_Meta_PreviewScale",   Basic_Meta_PreviewScale, typeof(float));
            info.AddValue(               "Basic_Meta_PreviewOffset",   Basic_Meta_PreviewOffset, typeof(Vector3));
            info.AddValue(               "Basic_Meta_TotalLife",   Basic_Meta_TotalLife, typeof(int));
            // OptimizeBit is stored as a plain int with no masking or checking here.
            info.AddValue(               "Basic_Meta_OptimizeBit",   Basic_Meta_OptimizeBit, typeof(int));
            info.AddValue(               "Basic_Meta_NodeType",   Basic_Meta_NodeType, typeof(NodeType));
            info.AddValue(               "Basic_Meta_Enable",   Basic_Meta_Enable, typeof(bool));
            info.AddValue(               "Basic_Meta_Display",   Basic_Meta_Display, typeof(bool));
            info.AddValue(               "Basic_Meta_NodeColor",   Basic_Meta_NodeColor, typeof(ColorRGBA));
            // The node name string is the last entry. Once it is added the method returns, and
            // info holds all the entries written above.
            info.AddValue(               "Basic_Meta_Name",   Basic_Meta_Name, typeof(string));
        }

    }

}
