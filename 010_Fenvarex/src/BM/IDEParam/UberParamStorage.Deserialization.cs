/*************************************************************************************

  ファイル名.		:UberParamStorage.cs

  機能.			:BM IDEパラメータ管理


*************************************************************************************/

using Fenvarex.Math;
using Fenvarex.Util;
using Fenvarex.BM;
using Fenvarex.BM.Enums;

using System;
using System.Runtime.Serialization;


namespace Fenvarex.BM.IDEParam
{

    /// <summary>
    /// <<< 
    /// UberParamStorage
    /// </summary>
    public partial class UberParamStorage : IDisposable
    {
        #region Constant

        #endregion

        #region Paramator

        /// <summary>
        /// シリアライズ情報からパラメータを復元する
        /// </summary>
        public UberParamStorage(SerializationInfo info, StreamingContext context) : this()
        {
            // Rebuilds every setting of the node from the data written when the project was saved.
            // Each value is looked up by its key string, not by position, so the order of these
            // reads doesn't decide which stored value a property gets. Every key here is required:
            // GetValue throws a SerializationException when a key is absent, so one missing entry
            // makes the whole node fail to load, and no later line runs. Keys must match the names
            // used at save time exactly, including case. Renaming a property without keeping its
            // old key string stops older project files from loading.
            Basic_Basic_InterchangedBm2 = (bool)info.GetValue("Basic_Basic_InterchangedBm2", typeof(bool));
            // The value-type reads unbox with a direct cast. A stored null, or a value whose type
            // can't be converted to the requested one, throws here instead of producing a default.
            // Enum values are not range-checked, so a number outside the enum's defined members is
            // accepted as it stands.
            Basic_ParentNodeInfluence_ScaleFieldParentNodeInfluenceType = (ScaleFieldParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_ScaleFieldParentNodeInfluenceType", typeof(ScaleFieldParentNodeInfluenceType));
            // This constructor chains to this() first, so whatever the parameterless constructor
            // sets for these properties is replaced here. Because every key is read
            // unconditionally, no default from that constructor survives a successful load for any
            // property assigned in this body.
            Basic_ParentNodeInfluence_RotateFieldParentNodeInfluenceType = (RotateFieldParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_RotateFieldParentNodeInfluenceType", typeof(RotateFieldParentNodeInfluenceType));
            // The scale, rotate and translate influence settings each have their own enum type. If
            // the typeof arguments on these three lines were swapped, GetValue would hand the
            // stored enum to the info's converter. With the default converter, turning one enum
            // type into an unrelated one throws InvalidCastException rather than carrying the
            // underlying number across.
            Basic_ParentNodeInfluence_TranslateFieldParentNodeInfluenceType = (TranslateFieldParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_TranslateFieldParentNodeInfluenceType", typeof(TranslateFieldParentNodeInfluenceType));
            // Layer 2 scroll speeds are read before layer 1, and the Model_TextureLayer1 scroll
            // speeds are separate keys. Each layer and the model texture keep their own values.
            // Copying a line for another layer means changing both the property and the key
            // string.
            Texture_Layer2_VScrollSpeed = (float)info.GetValue("Texture_Layer2_VScrollSpeed", typeof(float));
            // The vertical and horizontal scroll speeds of a layer are two unrelated floats.
            // Nothing here clamps, normalises or compares them, so a saved pair such as V -0.5 and
            // H 0 comes back exactly as -0.5 and 0.
            Texture_Layer2_HScrollSpeed = (float)info.GetValue("Texture_Layer2_HScrollSpeed", typeof(float));
            Texture_Layer1_VScrollSpeed = (float)info.GetValue("Texture_Layer1_VScrollSpeed", typeof(float));
            Texture_Layer1_HScrollSpeed = (float)info.GetValue("Texture_Layer1_HScrollSpeed", typeof(float));
            // The Model_TextureLayer1 filter and address settings use the same enum types as the
            // Texture_Layer1 and Texture_Layer2 filter and address keys read further down, yet
            // each is its own stored value. Changing one of them in the data never changes the
            // others.
            Model_TextureLayer1_TextureFilterType = (TextureFilterType)info.GetValue("Model_TextureLayer1_TextureFilterType", typeof(TextureFilterType));
            Model_TextureLayer1_TextureAddressType = (TextureAddressType)info.GetValue("Model_TextureLayer1_TextureAddressType", typeof(TextureAddressType));
            // Like the texture layer speeds, the model texture's scroll speeds are plain floats
            // read under their own keys, V before H, with no range check applied.
            Model_TextureLayer1_VScrollSpeed = (float)info.GetValue("Model_TextureLayer1_VScrollSpeed", typeof(float));
            Model_TextureLayer1_HScrollSpeed = (float)info.GetValue("Model_TextureLayer1_HScrollSpeed", typeof(float));
            // Animation speeds are ints while the scroll speeds beside them are floats. With the
            // default converter, a floating value stored under this key would be rounded to the
            // nearest even integer, so 2.5 becomes 2 and 3.5 becomes 4. It would not be truncated
            // or rejected.
            Texture_Layer2_AnimationSpeed = (int)info.GetValue("Texture_Layer2_AnimationSpeed", typeof(int));
            Texture_Layer1_AnimationSpeed = (int)info.GetValue("Texture_Layer1_AnimationSpeed", typeof(int));
            // Alpha is restored as a float with no clamping, so an alpha such as 1.2 or -0.1 in
            // the data is kept as it stands. The same holds for the begin alpha below.
            Falloff_End_Alpha_Value_Initial = (float)info.GetValue("Falloff_End_Alpha_Value_Initial", typeof(float));
            // The rgb falloff values are stored as ColorRGBA, while alpha has its own float key. A
            // change to one doesn't touch the other.
            Falloff_End_Rgb_Value_Initial = (ColorRGBA)info.GetValue("Falloff_End_Rgb_Value_Initial", typeof(ColorRGBA));
            Falloff_Begin_Alpha_Value_Initial = (float)info.GetValue("Falloff_Begin_Alpha_Value_Initial", typeof(float));
            Falloff_Begin_Rgb_Value_Initial = (ColorRGBA)info.GetValue("Falloff_Begin_Rgb_Value_Initial", typeof(ColorRGBA));
            // The falloff rate is a single float, separate from both the begin and end pairs. This
            // constructor does not derive it from them or check it against zero.
            Falloff_Rate_Value_Initial = (float)info.GetValue("Falloff_Rate_Value_Initial", typeof(float));
            // The enable switch is read after its values, and those values are restored whether it
            // is true or false. A file saved with falloff turned off still keeps its colours,
            // alphas and rate once loaded.
            Falloff_EnableFalloff = (bool)info.GetValue("Falloff_EnableFalloff", typeof(bool));
            // The goal position has only an initial value. No range, curve or type key for it is
            // read here, unlike the Field_Position group with its curve and two type keys.
            Goal_Position_Initial = (Vector3)info.GetValue("Goal_Position_Initial", typeof(Vector3));
            // End is read before start, and nothing here compares the two, so a file with start 10
            // and end 5 loads as 10 and 5. This constructor enforces no ordering between them.
            Goal_Term_End = (float)info.GetValue("Goal_Term_End", typeof(float));
            Goal_Term_Start = (float)info.GetValue("Goal_Term_Start", typeof(float));
            // Each area keeps a start and an end angle as separate floats with no clamping or
            // wrapping. A vertical range saved as start 270 and end 90 is restored exactly as
            // those two numbers.
            Goal_VerticalArea_EndAngle = (float)info.GetValue("Goal_VerticalArea_EndAngle", typeof(float));
            Goal_VerticalArea_StartAngle = (float)info.GetValue("Goal_VerticalArea_StartAngle", typeof(float));
            Goal_HorizontalArea_EndAngle = (float)info.GetValue("Goal_HorizontalArea_EndAngle", typeof(float));
            Goal_HorizontalArea_StartAngle = (float)info.GetValue("Goal_HorizontalArea_StartAngle", typeof(float));
            // Area scale and outside are Vector3 values, while inside, two lines down, is a single
            // float. The three are read separately, and none is computed from another here.
            Goal_Area_Scale = (Vector3)info.GetValue("Goal_Area_Scale", typeof(Vector3));
            Goal_Area_Outside = (Vector3)info.GetValue("Goal_Area_Outside", typeof(Vector3));
            Goal_Area_Inside = (float)info.GetValue("Goal_Area_Inside", typeof(float));
            // String reads are casts on a reference type, so a stored null gives a null name or
            // path rather than an exception. Code that uses these names and relative paths has to
            // allow for null.
            Goal_Basic_ModelName = (string)info.GetValue("Goal_Basic_ModelName", typeof(string));
            Goal_Basic_ModelRelativePath = (string)info.GetValue("Goal_Basic_ModelRelativePath", typeof(string));
            // The goal shape type is read after the model name and path. Those two are restored
            // whatever value this enum holds, so the node always carries the saved name and path.
            Goal_Basic_FieldGoalShapeType = (FieldGoalShapeType)info.GetValue("Goal_Basic_FieldGoalShapeType", typeof(FieldGoalShapeType));
            // The soft threshold is read before its enable flag and is kept whichever way the flag
            // is set.
            Detail_Soft_Threshold = (float)info.GetValue("Detail_Soft_Threshold", typeof(float));
            Detail_Soft_EnableSoft = (bool)info.GetValue("Detail_Soft_EnableSoft", typeof(bool));
            // Five detail type enums, one each for facing, stripe, model, quad and null, are all
            // restored on every load. Basic_Basic_ObjectType, read near the end, is not consulted
            // here to skip any of them.
            Detail_Basic_FacingType = (FacingType)info.GetValue("Detail_Basic_FacingType", typeof(FacingType));
            Detail_Basic_StripeType = (StripeType)info.GetValue("Detail_Basic_StripeType", typeof(StripeType));
            Detail_Basic_ModelType = (ModelType)info.GetValue("Detail_Basic_ModelType", typeof(ModelType));
            Detail_Basic_QuadType = (QuadType)info.GetValue("Detail_Basic_QuadType", typeof(QuadType));
            Detail_Basic_NullType = (NullType)info.GetValue("Detail_Basic_NullType", typeof(NullType));
            // The single float vertex value is separate from the per-corner Vector3 values and
            // ranges that follow. None of them is derived from it here.
            Deformation_Vertex_Value = (float)info.GetValue("Deformation_Vertex_Value", typeof(float));
            Deformation_Smoothing_LimitAngle = (float)info.GetValue("Deformation_Smoothing_LimitAngle", typeof(float));
            // For each corner the range comes before the value. The corners go right-bottom,
            // left-bottom, right-top, left-top, the order the Color_Vertex keys use further down.
            // Since all eight are Vector3, swapping two corner keys would raise no error and would
            // move the setting to another corner.
            Deformation_VertexRightBottom_Range = (Vector3)info.GetValue("Deformation_VertexRightBottom_Range", typeof(Vector3));
            Deformation_VertexRightBottom_Value = (Vector3)info.GetValue("Deformation_VertexRightBottom_Value", typeof(Vector3));
            Deformation_VertexLeftBottom_Range = (Vector3)info.GetValue("Deformation_VertexLeftBottom_Range", typeof(Vector3));
            Deformation_VertexLeftBottom_Value = (Vector3)info.GetValue("Deformation_VertexLeftBottom_Value", typeof(Vector3));
            Deformation_VertexRightTop_Range = (Vector3)info.GetValue("Deformation_VertexRightTop_Range", typeof(Vector3));
            Deformation_VertexRightTop_Value = (Vector3)info.GetValue("Deformation_VertexRightTop_Value", typeof(Vector3));
            Deformation_VertexLeftTop_Range = (Vector3)info.GetValue("Deformation_VertexLeftTop_Range", typeof(Vector3));
            Deformation_VertexLeftTop_Value = (Vector3)info.GetValue("Deformation_VertexLeftTop_Value", typeof(Vector3));
            // Curves are reference types and come back as whatever object was stored, which can be
            // null. The size curve holds Vector2 points while the size value is a Vector3, so the
            // two are not interchangeable.
            Deformation_Size_Curve = (Curve<Vector2>)info.GetValue("Deformation_Size_Curve", typeof(Curve<Vector2>));
            Deformation_Size_Value = (Vector3)info.GetValue("Deformation_Size_Value", typeof(Vector3));
            // The centre position is one Vector3 with no range or curve, and the transform type on
            // the next line is restored independently of it.
            Deformation_Basic_CenterPosition = (Vector3)info.GetValue("Deformation_Basic_CenterPosition", typeof(Vector3));
            Deformation_Basic_TransformType = (TransformType)info.GetValue("Deformation_Basic_TransformType", typeof(TransformType));
            // Texture layer 2 motion comes in three blocks, scale, rotate and translate. Each
            // block has acceleration, speed and value, with an initial value, a random range and a
            // curve, plus a motion type and a module index. Layer 1 repeats the same layout. Any
            // key added to one layer's block needs its counterpart in the other block and in the
            // save path.
            Texture2_Scale_Acceleration_Range = (Vector3)info.GetValue("Texture2_Scale_Acceleration_Range", typeof(Vector3));
            // Within a motion block, acceleration has only a range and an initial value, while
            // speed and value each add a curve. A block therefore reads eight numbers or curves
            // before its motion type and module index.
            Texture2_Scale_Acceleration_Initial = (Vector3)info.GetValue("Texture2_Scale_Acceleration_Initial", typeof(Vector3));
            Texture2_Scale_Speed_Curve = (Curve<Vector3>)info.GetValue("Texture2_Scale_Speed_Curve", typeof(Curve<Vector3>));
            Texture2_Scale_Speed_Range = (Vector3)info.GetValue("Texture2_Scale_Speed_Range", typeof(Vector3));
            Texture2_Scale_Speed_Initial = (Vector3)info.GetValue("Texture2_Scale_Speed_Initial", typeof(Vector3));
            Texture2_Scale_Value_Curve = (Curve<Vector3>)info.GetValue("Texture2_Scale_Value_Curve", typeof(Curve<Vector3>));
            Texture2_Scale_Value_Range = (Vector3)info.GetValue("Texture2_Scale_Value_Range", typeof(Vector3));
            Texture2_Scale_Value_Initial = (Vector3)info.GetValue("Texture2_Scale_Value_Initial", typeof(Vector3));
            // The motion type is read after the block's accelerations, speeds and values. All of
            // them are restored whatever mode it selects, so the numbers for modes not in use are
            // still held after loading.
            Texture2_Scale_MotionType = (MotionType)info.GetValue("Texture2_Scale_MotionType", typeof(MotionType));
            // Module indices are plain ints with no check against any count or list here. A saved
            // -1 or 99 is assigned as -1 or 99.
            Texture2_Scale_ModuleIndex = (int)info.GetValue("Texture2_Scale_ModuleIndex", typeof(int));
            Texture2_Rotate_Acceleration_Range = (Vector3)info.GetValue("Texture2_Rotate_Acceleration_Range", typeof(Vector3));
            Texture2_Rotate_Acceleration_Initial = (Vector3)info.GetValue("Texture2_Rotate_Acceleration_Initial", typeof(Vector3));
            Texture2_Rotate_Speed_Curve = (Curve<Vector3>)info.GetValue("Texture2_Rotate_Speed_Curve", typeof(Curve<Vector3>));
            Texture2_Rotate_Speed_Range = (Vector3)info.GetValue("Texture2_Rotate_Speed_Range", typeof(Vector3));
            Texture2_Rotate_Speed_Initial = (Vector3)info.GetValue("Texture2_Rotate_Speed_Initial", typeof(Vector3));
            Texture2_Rotate_Value_Curve = (Curve<Vector3>)info.GetValue("Texture2_Rotate_Value_Curve", typeof(Curve<Vector3>));
            Texture2_Rotate_Value_Range = (Vector3)info.GetValue("Texture2_Rotate_Value_Range", typeof(Vector3));
            Texture2_Rotate_Value_Initial = (Vector3)info.GetValue("Texture2_Rotate_Value_Initial", typeof(Vector3));
            Texture2_Rotate_MotionType = (MotionType)info.GetValue("Texture2_Rotate_MotionType", typeof(MotionType));
            Texture2_Rotate_ModuleIndex = (int)info.GetValue("Texture2_Rotate_ModuleIndex", typeof(int));
            Texture2_Translate_Acceleration_Range = (Vector3)info.GetValue("Texture2_Translate_Acceleration_Range", typeof(Vector3));
            Texture2_Translate_Acceleration_Initial = (Vector3)info.GetValue("Texture2_Translate_Acceleration_Initial", typeof(Vector3));
            Texture2_Translate_Speed_Curve = (Curve<Vector3>)info.GetValue("Texture2_Translate_Speed_Curve", typeof(Curve<Vector3>));
            Texture2_Translate_Speed_Range = (Vector3)info.GetValue("Texture2_Translate_Speed_Range", typeof(Vector3));
            Texture2_Translate_Speed_Initial = (Vector3)info.GetValue("Texture2_Translate_Speed_Initial", typeof(Vector3));
            Texture2_Translate_Value_Curve = (Curve<Vector3>)info.GetValue("Texture2_Translate_Value_Curve", typeof(Curve<Vector3>));
            Texture2_Translate_Value_Range = (Vector3)info.GetValue("Texture2_Translate_Value_Range", typeof(Vector3));
            Texture2_Translate_Value_Initial = (Vector3)info.GetValue("Texture2_Translate_Value_Initial", typeof(Vector3));
            Texture2_Translate_MotionType = (MotionType)info.GetValue("Texture2_Translate_MotionType", typeof(MotionType));
            Texture2_Translate_ModuleIndex = (int)info.GetValue("Texture2_Translate_ModuleIndex", typeof(int));
            // Texture colour scaling is split into alpha, a float with a Vector1 curve, and rgb, a
            // ColorRGBA with a ColorRGBA curve. Each has its own motion type and module index.
            // Note that the alpha index key is named Alpha_Scale rather than Color_Scale_Alpha.
            Texture2_Color_Scale_Alpha_Value_Curve = (Curve<Vector1>)info.GetValue("Texture2_Color_Scale_Alpha_Value_Curve", typeof(Curve<Vector1>));
            // The alpha range and initial value are single floats, unlike the Vector3 ranges used
            // for scale, rotate and translate. No clamping to any interval is done on them.
            Texture2_Color_Scale_Alpha_Value_Range = (float)info.GetValue("Texture2_Color_Scale_Alpha_Value_Range", typeof(float));
            Texture2_Color_Scale_Alpha_Value_Initial = (float)info.GetValue("Texture2_Color_Scale_Alpha_Value_Initial", typeof(float));
            Texture2_Color_Scale_Alpha_MotionType = (MotionType)info.GetValue("Texture2_Color_Scale_Alpha_MotionType", typeof(MotionType));
            Texture2_Alpha_Scale_ModuleIndex = (int)info.GetValue("Texture2_Alpha_Scale_ModuleIndex", typeof(int));
            // For rgb, the curve, range and initial value all use ColorRGBA. The rgb range and
            // initial are independent of the float alpha range and initial above, and nothing here
            // merges the two.
            Texture2_Color_Scale_Rgb_Value_Curve = (Curve<ColorRGBA>)info.GetValue("Texture2_Color_Scale_Rgb_Value_Curve", typeof(Curve<ColorRGBA>));
            Texture2_Color_Scale_Rgb_Value_Range = (ColorRGBA)info.GetValue("Texture2_Color_Scale_Rgb_Value_Range", typeof(ColorRGBA));
            Texture2_Color_Scale_Rgb_Value_Initial = (ColorRGBA)info.GetValue("Texture2_Color_Scale_Rgb_Value_Initial", typeof(ColorRGBA));
            Texture2_Color_Scale_Rgb_MotionType = (MotionType)info.GetValue("Texture2_Color_Scale_Rgb_MotionType", typeof(MotionType));
            // The rgb module index key is Color_Scale_ModuleIndex, without Rgb in it, so this
            // layer's two index keys are Alpha_Scale and Color_Scale. Both must keep these exact
            // names for a saved file to load.
            Texture2_Color_Scale_ModuleIndex = (int)info.GetValue("Texture2_Color_Scale_ModuleIndex", typeof(int));
            // The crop and clip animation settings for a layer are spread over keys with two
            // prefixes, Texture_Layer2 and Texture2_Animation. Both prefixes have to be kept when
            // saving or renaming.
            Texture_Layer2_Pattern = (TextureClipAnim)info.GetValue("Texture_Layer2_Pattern", typeof(TextureClipAnim));
            // The crop unit time is an int, so a saved 0 loads as 0, with no minimum applied here.
            Texture2_Animation_Crop_UnitTime = (int)info.GetValue("Texture2_Animation_Crop_UnitTime", typeof(int));
            Texture_Layer2_TextureCropAnimationType = (TextureCropAnimationType)info.GetValue("Texture_Layer2_TextureCropAnimationType", typeof(TextureCropAnimationType));
            // The crop count and random flag are read independently of the crop animation type. A
            // count such as 4 is kept whatever the type on the line above holds.
            Texture_Layer2_CropCount = (int)info.GetValue("Texture_Layer2_CropCount", typeof(int));
            Texture_Layer2_CropRandom = (bool)info.GetValue("Texture_Layer2_CropRandom", typeof(bool));
            // The reverse settings are SwitchStateType values rather than bools, and Y is read
            // before X. Each axis has its own key, so the two can differ.
            Texture2_Animation_ReverseY_SwitchStateType = (SwitchStateType)info.GetValue("Texture2_Animation_ReverseY_SwitchStateType", typeof(SwitchStateType));
            Texture2_Animation_ReverseX_SwitchStateType = (SwitchStateType)info.GetValue("Texture2_Animation_ReverseX_SwitchStateType", typeof(SwitchStateType));
            // Start time range and time scale are ints. A saved time scale of 0 or a negative
            // range loads unchanged, since no check is applied here.
            Texture2_Animation_StartTime_Range = (int)info.GetValue("Texture2_Animation_StartTime_Range", typeof(int));
            Texture2_Animation_TimeScale = (int)info.GetValue("Texture2_Animation_TimeScale", typeof(int));
            // The animation type is read after the crop and reverse settings and does not decide
            // which of them are restored. Every crop and reverse key above is read whatever it
            // holds.
            Texture_Layer2_TextureAnimationType = (TextureAnimationType)info.GetValue("Texture_Layer2_TextureAnimationType", typeof(TextureAnimationType));
            Texture2_MappingType = (TextureMappingType)info.GetValue("Texture2_MappingType", typeof(TextureMappingType));
            // The pivot point has only an initial Vector3. No range, curve or motion type is read
            // for it, unlike the scale, rotate and translate blocks above.
            Texture2_PivotPoint_Value_Initial = (Vector3)info.GetValue("Texture2_PivotPoint_Value_Initial", typeof(Vector3));
            Texture_Layer2_TextureFilterType = (TextureFilterType)info.GetValue("Texture_Layer2_TextureFilterType", typeof(TextureFilterType));
            Texture_Layer2_TextureAddressType = (TextureAddressType)info.GetValue("Texture_Layer2_TextureAddressType", typeof(TextureAddressType));
            // The picture name and relative path are separate strings. Nothing here checks that
            // they agree with each other or that the file they name exists.
            Texture_Layer2_PictureName = (string)info.GetValue("Texture_Layer2_PictureName", typeof(string));
            Texture_Layer2_PictureRelativePath = (string)info.GetValue("Texture_Layer2_PictureRelativePath", typeof(string));
            // Flip and trim appear here only as module indices. No other key with Flip or Trim in
            // its name is read in this constructor.
            Texture2_Flip_ModuleIndex = (int)info.GetValue("Texture2_Flip_ModuleIndex", typeof(int));
            Texture2_Trim_ModuleIndex = (int)info.GetValue("Texture2_Trim_ModuleIndex", typeof(int));
            // Texture layer 1 uses the same layout and value types as the layer 2 block above.
            // Only the prefix of each property and key differs.
            Texture1_Scale_Acceleration_Range = (Vector3)info.GetValue("Texture1_Scale_Acceleration_Range", typeof(Vector3));
            Texture1_Scale_Acceleration_Initial = (Vector3)info.GetValue("Texture1_Scale_Acceleration_Initial", typeof(Vector3));
            Texture1_Scale_Speed_Curve = (Curve<Vector3>)info.GetValue("Texture1_Scale_Speed_Curve", typeof(Curve<Vector3>));
            Texture1_Scale_Speed_Range = (Vector3)info.GetValue("Texture1_Scale_Speed_Range", typeof(Vector3));
            Texture1_Scale_Speed_Initial = (Vector3)info.GetValue("Texture1_Scale_Speed_Initial", typeof(Vector3));
            Texture1_Scale_Value_Curve = (Curve<Vector3>)info.GetValue("Texture1_Scale_Value_Curve", typeof(Curve<Vector3>));
            Texture1_Scale_Value_Range = (Vector3)info.GetValue("Texture1_Scale_Value_Range", typeof(Vector3));
            Texture1_Scale_Value_Initial = (Vector3)info.GetValue("Texture1_Scale_Value_Initial", typeof(Vector3));
            Texture1_Scale_MotionType = (MotionType)info.GetValue("Texture1_Scale_MotionType", typeof(MotionType));
            // Layer 1's module indices are separate keys from layer 2's, so both layers can carry
            // the same index value, for example 0, without one overwriting the other.
            Texture1_Scale_ModuleIndex = (int)info.GetValue("Texture1_Scale_ModuleIndex", typeof(int));
            Texture1_Rotate_Acceleration_Range = (Vector3)info.GetValue("Texture1_Rotate_Acceleration_Range", typeof(Vector3));
            Texture1_Rotate_Acceleration_Initial = (Vector3)info.GetValue("Texture1_Rotate_Acceleration_Initial", typeof(Vector3));
            Texture1_Rotate_Speed_Curve = (Curve<Vector3>)info.GetValue("Texture1_Rotate_Speed_Curve", typeof(Curve<Vector3>));
            Texture1_Rotate_Speed_Range = (Vector3)info.GetValue("Texture1_Rotate_Speed_Range", typeof(Vector3));
            Texture1_Rotate_Speed_Initial = (Vector3)info.GetValue("Texture1_Rotate_Speed_Initial", typeof(Vector3));
            Texture1_Rotate_Value_Curve = (Curve<Vector3>)info.GetValue("Texture1_Rotate_Value_Curve", typeof(Curve<Vector3>));
            Texture1_Rotate_Value_Range = (Vector3)info.GetValue("Texture1_Rotate_Value_Range", typeof(Vector3));
            Texture1_Rotate_Value_Initial = (Vector3)info.GetValue("Texture1_Rotate_Value_Initial", typeof(Vector3));
            Texture1_Rotate_MotionType = (MotionType)info.GetValue("Texture1_Rotate_MotionType", typeof(MotionType));
            Texture1_Rotate_ModuleIndex = (int)info.GetValue("Texture1_Rotate_ModuleIndex", typeof(int));
            Texture1_Translate_Acceleration_Range = (Vector3)info.GetValue("Texture1_Translate_Acceleration_Range", typeof(Vector3));
            Texture1_Translate_Acceleration_Initial = (Vector3)info.GetValue("Texture1_Translate_Acceleration_Initial", typeof(Vector3));
            Texture1_Translate_Speed_Curve = (Curve<Vector3>)info.GetValue("Texture1_Translate_Speed_Curve", typeof(Curve<Vector3>));
            Texture1_Translate_Speed_Range = (Vector3)info.GetValue("Texture1_Translate_Speed_Range", typeof(Vector3));
            Texture1_Translate_Speed_Initial = (Vector3)info.GetValue("Texture1_Translate_Speed_Initial", typeof(Vector3));
            Texture1_Translate_Value_Curve = (Curve<Vector3>)info.GetValue("Texture1_Translate_Value_Curve", typeof(Curve<Vector3>));
            Texture1_Translate_Value_Range = (Vector3)info.GetValue("Texture1_Translate_Value_Range", typeof(Vector3));
            Texture1_Translate_Value_Initial = (Vector3)info.GetValue("Texture1_Translate_Value_Initial", typeof(Vector3));
            Texture1_Translate_MotionType = (MotionType)info.GetValue("Texture1_Translate_MotionType", typeof(MotionType));
            Texture1_Translate_ModuleIndex = (int)info.GetValue("Texture1_Translate_ModuleIndex", typeof(int));
            Texture1_Color_Scale_Alpha_Value_Curve = (Curve<Vector1>)info.GetValue("Texture1_Color_Scale_Alpha_Value_Curve", typeof(Curve<Vector1>));
            Texture1_Color_Scale_Alpha_Value_Range = (float)info.GetValue("Texture1_Color_Scale_Alpha_Value_Range", typeof(float));
            Texture1_Color_Scale_Alpha_Value_Initial = (float)info.GetValue("Texture1_Color_Scale_Alpha_Value_Initial", typeof(float));
            Texture1_Color_Scale_Alpha_MotionType = (MotionType)info.GetValue("Texture1_Color_Scale_Alpha_MotionType", typeof(MotionType));
            Texture1_Alpha_Scale_ModuleIndex = (int)info.GetValue("Texture1_Alpha_Scale_ModuleIndex", typeof(int));
            Texture1_Color_Scale_Rgb_Value_Curve = (Curve<ColorRGBA>)info.GetValue("Texture1_Color_Scale_Rgb_Value_Curve", typeof(Curve<ColorRGBA>));
            Texture1_Color_Scale_Rgb_Value_Range = (ColorRGBA)info.GetValue("Texture1_Color_Scale_Rgb_Value_Range", typeof(ColorRGBA));
            Texture1_Color_Scale_Rgb_Value_Initial = (ColorRGBA)info.GetValue("Texture1_Color_Scale_Rgb_Value_Initial", typeof(ColorRGBA));
            Texture1_Color_Scale_Rgb_MotionType = (MotionType)info.GetValue("Texture1_Color_Scale_Rgb_MotionType", typeof(MotionType));
            Texture1_Color_Scale_ModuleIndex = (int)info.GetValue("Texture1_Color_Scale_ModuleIndex", typeof(int));
            Texture_Layer1_Pattern = (TextureClipAnim)info.GetValue("Texture_Layer1_Pattern", typeof(TextureClipAnim));
            Texture1_Animation_Crop_UnitTime = (int)info.GetValue("Texture1_Animation_Crop_UnitTime", typeof(int));
            Texture_Layer1_TextureCropAnimationType = (TextureCropAnimationType)info.GetValue("Texture_Layer1_TextureCropAnimationType", typeof(TextureCropAnimationType));
            Texture_Layer1_CropCount = (int)info.GetValue("Texture_Layer1_CropCount", typeof(int));
            Texture_Layer1_CropRandom = (bool)info.GetValue("Texture_Layer1_CropRandom", typeof(bool));
            Texture1_Animation_ReverseY_SwitchStateType = (SwitchStateType)info.GetValue("Texture1_Animation_ReverseY_SwitchStateType", typeof(SwitchStateType));
            Texture1_Animation_ReverseX_SwitchStateType = (SwitchStateType)info.GetValue("Texture1_Animation_ReverseX_SwitchStateType", typeof(SwitchStateType));
            Texture1_Animation_StartTime_Range = (int)info.GetValue("Texture1_Animation_StartTime_Range", typeof(int));
            Texture1_Animation_TimeScale = (int)info.GetValue("Texture1_Animation_TimeScale", typeof(int));
            Texture_Layer1_TextureAnimationType = (TextureAnimationType)info.GetValue("Texture_Layer1_TextureAnimationType", typeof(TextureAnimationType));
            Texture1_MappingType = (TextureMappingType)info.GetValue("Texture1_MappingType", typeof(TextureMappingType));
            Texture1_PivotPoint_Value_Initial = (Vector3)info.GetValue("Texture1_PivotPoint_Value_Initial", typeof(Vector3));
            Texture_Layer1_TextureFilterType = (TextureFilterType)info.GetValue("Texture_Layer1_TextureFilterType", typeof(TextureFilterType));
            Texture_Layer1_TextureAddressType = (TextureAddressType)info.GetValue("Texture_Layer1_TextureAddressType", typeof(TextureAddressType));
            // Each layer's picture name and path sit under its own prefix. A project that uses the
            // same picture on both layers holds it twice in the saved data, once under
            // Texture_Layer1 and once under Texture_Layer2.
            Texture_Layer1_PictureName = (string)info.GetValue("Texture_Layer1_PictureName", typeof(string));
            Texture_Layer1_PictureRelativePath = (string)info.GetValue("Texture_Layer1_PictureRelativePath", typeof(string));
            Texture1_Flip_ModuleIndex = (int)info.GetValue("Texture1_Flip_ModuleIndex", typeof(int));
            Texture1_Trim_ModuleIndex = (int)info.GetValue("Texture1_Trim_ModuleIndex", typeof(int));
            // The view model, the model and the goal, field and generate-shape settings each store
            // a name and a relative path under separate keys. Both are read independently, and
            // neither is derived from the other.
            ViewModel_Basic_MotionName = (string)info.GetValue("ViewModel_Basic_MotionName", typeof(string));
            ViewModel_Basic_ModelName = (string)info.GetValue("ViewModel_Basic_ModelName", typeof(string));
            ViewModel_Basic_ModelRelativePath = (string)info.GetValue("ViewModel_Basic_ModelRelativePath", typeof(string));
            Model_Basic_ModelName = (string)info.GetValue("Model_Basic_ModelName", typeof(string));
            Model_Basic_ModelRelativePath = (string)info.GetValue("Model_Basic_ModelRelativePath", typeof(string));
            // The distortion mid value is an initial Vector3 only, with no range or curve read for
            // it, even though its key ends in Value_Initial like keys that do have them.
            Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial = (Vector3)info.GetValue("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", typeof(Vector3));
            // The specular colour is a ColorRGBA and the factor a float. Both are restored
            // whatever draw type the line after them selects.
            Texture_Basic_SpecularColor = (ColorRGBA)info.GetValue("Texture_Basic_SpecularColor", typeof(ColorRGBA));
            Texture_Basic_SpecularFactor = (float)info.GetValue("Texture_Basic_SpecularFactor", typeof(float));
            Texture_Basic_TextureDrawType = (TextureDrawType)info.GetValue("Texture_Basic_TextureDrawType", typeof(TextureDrawType));
            Material_DrawControl_Lighting = (bool)info.GetValue("Material_DrawControl_Lighting", typeof(bool));
            // Fog effect is a float among bools. With the default converter, a bool stored under
            // this key would become 1 for true and 0 for false instead of failing.
            Material_DrawControl_FogEffect = (float)info.GetValue("Material_DrawControl_FogEffect", typeof(float));
            // The depth test type is an enum restored independently of the depth write flag on the
            // next line, so every combination of the two loads as saved.
            Material_DrawControl_DepthTestType = (DepthTestType)info.GetValue("Material_DrawControl_DepthTestType", typeof(DepthTestType));
            Material_DrawControl_DepthWrite = (bool)info.GetValue("Material_DrawControl_DepthWrite", typeof(bool));
            Material_DrawControl_Culling = (bool)info.GetValue("Material_DrawControl_Culling", typeof(bool));
            // The alpha reference and test type are read before the AlphaTest switch and kept
            // whatever it holds. Turning the test off doesn't lose the reference, and a reference
            // such as 0.5 stays 0.5.
            Blend_Basic_AlphaRef = (float)info.GetValue("Blend_Basic_AlphaRef", typeof(float));
            Blend_Basic_AlphaTestType = (AlphaTestType)info.GetValue("Blend_Basic_AlphaTestType", typeof(AlphaTestType));
            Blend_Basic_AlphaTest = (bool)info.GetValue("Blend_Basic_AlphaTest", typeof(bool));
            // The blend start time range is an int. The curve, range and alpha after it are read
            // whatever the blend alpha type holds.
            Blend_Basic_StartTimeRange = (int)info.GetValue("Blend_Basic_StartTimeRange", typeof(int));
            Blend_Basic_Curve = (Curve<Vector1>)info.GetValue("Blend_Basic_Curve", typeof(Curve<Vector1>));
            Blend_Basic_Range = (float)info.GetValue("Blend_Basic_Range", typeof(float));
            Blend_Basic_Alpha = (float)info.GetValue("Blend_Basic_Alpha", typeof(float));
            // Blend alpha type and blend type are two separate enums read after the blend values.
            // Neither decides which of the blend keys above are read.
            Blend_Basic_BlendAlphaType = (BlendAlphaType)info.GetValue("Blend_Basic_BlendAlphaType", typeof(BlendAlphaType));
            Blend_Basic_BlendType = (BlendType)info.GetValue("Blend_Basic_BlendType", typeof(BlendType));
            Blend_Basic_ModuleIndex = (int)info.GetValue("Blend_Basic_ModuleIndex", typeof(int));
            // Each vertex corner and the centre has its own colour value, range, curve and
            // RandomChannelSync flag. Color_Basic_RandomSync below is a separate key and is not
            // combined with these per-corner flags here.
            Color_VertexRightBottom_Curve = (Curve<ColorRGBA>)info.GetValue("Color_VertexRightBottom_Curve", typeof(Curve<ColorRGBA>));
            // Each corner's four keys come in the order curve, sync flag, range, value, and a
            // fifth set for the centre follows with the same four keys. That makes 20 keys for
            // per-vertex colour before the three Color_Basic settings.
            Color_VertexRightBottom_RandomChannelSync = (bool)info.GetValue("Color_VertexRightBottom_RandomChannelSync", typeof(bool));
            Color_VertexRightBottom_Range = (ColorRGBA)info.GetValue("Color_VertexRightBottom_Range", typeof(ColorRGBA));
            Color_VertexRightBottom_Value = (ColorRGBA)info.GetValue("Color_VertexRightBottom_Value", typeof(ColorRGBA));
            Color_VertexLeftBottom_Curve = (Curve<ColorRGBA>)info.GetValue("Color_VertexLeftBottom_Curve", typeof(Curve<ColorRGBA>));
            Color_VertexLeftBottom_RandomChannelSync = (bool)info.GetValue("Color_VertexLeftBottom_RandomChannelSync", typeof(bool));
            Color_VertexLeftBottom_Range = (ColorRGBA)info.GetValue("Color_VertexLeftBottom_Range", typeof(ColorRGBA));
            Color_VertexLeftBottom_Value = (ColorRGBA)info.GetValue("Color_VertexLeftBottom_Value", typeof(ColorRGBA));
            Color_VertexRightTop_Curve = (Curve<ColorRGBA>)info.GetValue("Color_VertexRightTop_Curve", typeof(Curve<ColorRGBA>));
            Color_VertexRightTop_RandomChannelSync = (bool)info.GetValue("Color_VertexRightTop_RandomChannelSync", typeof(bool));
            Color_VertexRightTop_Range = (ColorRGBA)info.GetValue("Color_VertexRightTop_Range", typeof(ColorRGBA));
            Color_VertexRightTop_Value = (ColorRGBA)info.GetValue("Color_VertexRightTop_Value", typeof(ColorRGBA));
            Color_VertexLeftTop_Curve = (Curve<ColorRGBA>)info.GetValue("Color_VertexLeftTop_Curve", typeof(Curve<ColorRGBA>));
            Color_VertexLeftTop_RandomChannelSync = (bool)info.GetValue("Color_VertexLeftTop_RandomChannelSync", typeof(bool));
            Color_VertexLeftTop_Range = (ColorRGBA)info.GetValue("Color_VertexLeftTop_Range", typeof(ColorRGBA));
            Color_VertexLeftTop_Value = (ColorRGBA)info.GetValue("Color_VertexLeftTop_Value", typeof(ColorRGBA));
            Color_Center_Curve = (Curve<ColorRGBA>)info.GetValue("Color_Center_Curve", typeof(Curve<ColorRGBA>));
            Color_Center_RandomChannelSync = (bool)info.GetValue("Color_Center_RandomChannelSync", typeof(bool));
            Color_Center_Range = (ColorRGBA)info.GetValue("Color_Center_Range", typeof(ColorRGBA));
            Color_Center_Value = (ColorRGBA)info.GetValue("Color_Center_Value", typeof(ColorRGBA));
            Color_Basic_RandomSync = (bool)info.GetValue("Color_Basic_RandomSync", typeof(bool));
            // Flat and ColorType are read after all five colour sets, and none of those sets is
            // skipped whatever either holds, so every corner and centre colour is held after
            // loading.
            Color_Basic_Flat = (bool)info.GetValue("Color_Basic_Flat", typeof(bool));
            Color_Basic_ColorType = (ColorType)info.GetValue("Color_Basic_ColorType", typeof(ColorType));
            // The colour module index is named Color_ModuleIndex, without a Basic part, unlike
            // Blend_Basic_ModuleIndex. Each key must be used exactly as written.
            Color_ModuleIndex = (int)info.GetValue("Color_ModuleIndex", typeof(int));
            // This flag and the version flags on Basic_Basic are plain stored booleans. Nothing in
            // this constructor branches on them, so every key is read regardless of their value.
            Field_Option_OldV16Compatible = (bool)info.GetValue("Field_Option_OldV16Compatible", typeof(bool));
            // Field noise is one float with no range or curve key. It is stored apart from the
            // Translate_Noise settings read later.
            Field_Option_Noise = (float)info.GetValue("Field_Option_Noise", typeof(float));
            Field_Influence_FieldInfluenceType = (FieldInfluenceType)info.GetValue("Field_Influence_FieldInfluenceType", typeof(FieldInfluenceType));
            // The centre position has a curve, an initial value and a position type but no range,
            // while direction below has a range as well. Giving the centre a range would need a
            // new key.
            Field_CenterPosition_Curve = (Curve<Vector3>)info.GetValue("Field_CenterPosition_Curve", typeof(Curve<Vector3>));
            Field_CenterPosition_Initial = (Vector3)info.GetValue("Field_CenterPosition_Initial", typeof(Vector3));
            Field_CenterPosition_FieldPositionType = (FieldPositionType)info.GetValue("Field_CenterPosition_FieldPositionType", typeof(FieldPositionType));
            Field_Direction_Curve = (Curve<Vector3>)info.GetValue("Field_Direction_Curve", typeof(Curve<Vector3>));
            Field_Direction_Range = (Vector3)info.GetValue("Field_Direction_Range", typeof(Vector3));
            Field_Direction_Initial = (Vector3)info.GetValue("Field_Direction_Initial", typeof(Vector3));
            Field_Direction_FieldDirectionType = (FieldDirectionType)info.GetValue("Field_Direction_FieldDirectionType", typeof(FieldDirectionType));
            // The field area is stored twice, as a 3D Vector3 with its own curve and as a scalar
            // float with a Vector1 curve. Both pairs are always read.
            Field_Area_Curve3d = (Curve<Vector3>)info.GetValue("Field_Area_Curve3d", typeof(Curve<Vector3>));
            Field_Area_Initial3d = (Vector3)info.GetValue("Field_Area_Initial3d", typeof(Vector3));
            Field_Area_Curve = (Curve<Vector1>)info.GetValue("Field_Area_Curve", typeof(Curve<Vector1>));
            Field_Area_Initial = (float)info.GetValue("Field_Area_Initial", typeof(float));
            Field_Area_FieldAreaType = (FieldAreaType)info.GetValue("Field_Area_FieldAreaType", typeof(FieldAreaType));
            // Damp is a float read before the magnitude curve and initial value. Nothing here
            // limits it, so a damp of 0, or one above 1, loads unchanged.
            Field_Magnitude_Damp = (float)info.GetValue("Field_Magnitude_Damp", typeof(float));
            Field_Magnitude_Curve = (Curve<Vector1>)info.GetValue("Field_Magnitude_Curve", typeof(Curve<Vector1>));
            Field_Magnitude_Initial = (float)info.GetValue("Field_Magnitude_Initial", typeof(float));
            // The centripetal force and scale influence switches are separate bools. Both are
            // restored next to the magnitude values whatever the magnitude type holds.
            Field_Magnitude_CentripetalForce = (bool)info.GetValue("Field_Magnitude_CentripetalForce", typeof(bool));
            Field_Magnitude_ScaleInfluence = (bool)info.GetValue("Field_Magnitude_ScaleInfluence", typeof(bool));
            Field_Magnitude_FieldMagnitudeType = (FieldMagnitudeType)info.GetValue("Field_Magnitude_FieldMagnitudeType", typeof(FieldMagnitudeType));
            // The reflection value is a Vector3 under the Judge group. Apart from
            // Field_Basic_FieldJudgeType further down, it is the only Judge key read here.
            Field_Judge_Reflection = (Vector3)info.GetValue("Field_Judge_Reflection", typeof(Vector3));
            // Slope, axis, position and size follow the same pattern: a Vector3 curve, a Vector3
            // initial value and a type enum, read in that order. Position has a second type key.
            Field_Slope_Curve = (Curve<Vector3>)info.GetValue("Field_Slope_Curve", typeof(Curve<Vector3>));
            Field_Slope_Initial = (Vector3)info.GetValue("Field_Slope_Initial", typeof(Vector3));
            Field_Slope_FieldCollisionSlopeType = (FieldCollisionSlopeType)info.GetValue("Field_Slope_FieldCollisionSlopeType", typeof(FieldCollisionSlopeType));
            Field_Axis_Curve = (Curve<Vector3>)info.GetValue("Field_Axis_Curve", typeof(Curve<Vector3>));
            Field_Axis_Initial = (Vector3)info.GetValue("Field_Axis_Initial", typeof(Vector3));
            Field_Axis_FieldAxisType = (FieldAxisType)info.GetValue("Field_Axis_FieldAxisType", typeof(FieldAxisType));
            Field_Position_Curve = (Curve<Vector3>)info.GetValue("Field_Position_Curve", typeof(Curve<Vector3>));
            Field_Position_Initial = (Vector3)info.GetValue("Field_Position_Initial", typeof(Vector3));
            // Field_Position_FieldPosType and Field_Position_FieldGoalPositionType are two
            // distinct keys read as the same enum type, FieldPosType.
            Field_Position_FieldPosType = (FieldPosType)info.GetValue("Field_Position_FieldPosType", typeof(FieldPosType));
            Field_Position_FieldGoalPositionType = (FieldPosType)info.GetValue("Field_Position_FieldGoalPositionType", typeof(FieldPosType));
            Field_Size_Curve = (Curve<Vector3>)info.GetValue("Field_Size_Curve", typeof(Curve<Vector3>));
            Field_Size_Initial = (Vector3)info.GetValue("Field_Size_Initial", typeof(Vector3));
            Field_Size_FieldCollisionSizeType = (FieldCollisionSizeType)info.GetValue("Field_Size_FieldCollisionSizeType", typeof(FieldCollisionSizeType));
            // The four Field_Basic enums, judge, plane shape, plane and collision shape, are all
            // restored whatever Basic_Basic_FieldType holds, and none of the groups above is
            // skipped because of them.
            Field_Basic_FieldJudgeType = (FieldJudgeType)info.GetValue("Field_Basic_FieldJudgeType", typeof(FieldJudgeType));
            Field_Basic_FieldPlaneShapeType = (FieldPlaneShapeType)info.GetValue("Field_Basic_FieldPlaneShapeType", typeof(FieldPlaneShapeType));
            Field_Basic_FieldPlaneType = (FieldPlaneType)info.GetValue("Field_Basic_FieldPlaneType", typeof(FieldPlaneType));
            Field_Basic_FieldCollisionShapeType = (FieldCollisionShapeType)info.GetValue("Field_Basic_FieldCollisionShapeType", typeof(FieldCollisionShapeType));
            // The field keys from Term through GenerateShape mirror the Goal_ keys read earlier
            // under their own prefix. The Goal_ group has no Slope entry. The two groups are
            // stored independently.
            Field_Term_End = (float)info.GetValue("Field_Term_End", typeof(float));
            Field_Term_Start = (float)info.GetValue("Field_Term_Start", typeof(float));
            Field_VerticalArea_EndAngle = (float)info.GetValue("Field_VerticalArea_EndAngle", typeof(float));
            Field_VerticalArea_StartAngle = (float)info.GetValue("Field_VerticalArea_StartAngle", typeof(float));
            Field_HorizontalArea_EndAngle = (float)info.GetValue("Field_HorizontalArea_EndAngle", typeof(float));
            Field_HorizontalArea_StartAngle = (float)info.GetValue("Field_HorizontalArea_StartAngle", typeof(float));
            Field_Area_Scale = (Vector3)info.GetValue("Field_Area_Scale", typeof(Vector3));
            Field_Area_Slope = (Vector3)info.GetValue("Field_Area_Slope", typeof(Vector3));
            Field_Area_Outside = (Vector3)info.GetValue("Field_Area_Outside", typeof(Vector3));
            Field_Area_Inside = (float)info.GetValue("Field_Area_Inside", typeof(float));
            // The field model name and path are separate from the Goal_ pair, so the field and
            // goal settings in one node's data can name different models.
            Field_Basic_ModelName = (string)info.GetValue("Field_Basic_ModelName", typeof(string));
            Field_Basic_ModelRelativePath = (string)info.GetValue("Field_Basic_ModelRelativePath", typeof(string));
            Field_Basic_FieldGoalShapeType = (FieldGoalShapeType)info.GetValue("Field_Basic_FieldGoalShapeType", typeof(FieldGoalShapeType));
            // Scale and rotate keep a scalar X form, a float with a Vector1 curve, next to the
            // Vector3 form for initial, range, speed and acceleration. Both forms are read on
            // every load, and ScaleX_ModuleIndex is separate from Scale_ModuleIndex. Translate has
            // only the Vector3 form.
            Scale_Acceleration_RangeX = (float)info.GetValue("Scale_Acceleration_RangeX", typeof(float));
            // The X form and the Vector3 form alternate line by line, X first, for each range,
            // initial value and curve. Each pair is independent: a saved X of 2 and a Vector3 of
            // (1, 1, 1) load as just that, with nothing copied from one to the other.
            Scale_Acceleration_Range = (Vector3)info.GetValue("Scale_Acceleration_Range", typeof(Vector3));
            Scale_Acceleration_InitialX = (float)info.GetValue("Scale_Acceleration_InitialX", typeof(float));
            Scale_Acceleration_Initial = (Vector3)info.GetValue("Scale_Acceleration_Initial", typeof(Vector3));
            Scale_Speed_CurveX = (Curve<Vector1>)info.GetValue("Scale_Speed_CurveX", typeof(Curve<Vector1>));
            Scale_Speed_Curve = (Curve<Vector3>)info.GetValue("Scale_Speed_Curve", typeof(Curve<Vector3>));
            Scale_Speed_RangeX = (float)info.GetValue("Scale_Speed_RangeX", typeof(float));
            Scale_Speed_Range = (Vector3)info.GetValue("Scale_Speed_Range", typeof(Vector3));
            Scale_Speed_InitialX = (float)info.GetValue("Scale_Speed_InitialX", typeof(float));
            Scale_Speed_Initial = (Vector3)info.GetValue("Scale_Speed_Initial", typeof(Vector3));
            Scale_Value_CurveX = (Curve<Vector1>)info.GetValue("Scale_Value_CurveX", typeof(Curve<Vector1>));
            Scale_Value_Curve = (Curve<Vector3>)info.GetValue("Scale_Value_Curve", typeof(Curve<Vector3>));
            Scale_Value_RangeX = (float)info.GetValue("Scale_Value_RangeX", typeof(float));
            Scale_Value_Range = (Vector3)info.GetValue("Scale_Value_Range", typeof(Vector3));
            Scale_Value_InitialX = (float)info.GetValue("Scale_Value_InitialX", typeof(float));
            Scale_Value_Initial = (Vector3)info.GetValue("Scale_Value_Initial", typeof(Vector3));
            // Square and the scale type come after both forms. They decide neither which form is
            // restored nor whether X is copied into the Vector3 here.
            Scale_Basic_Square = (bool)info.GetValue("Scale_Basic_Square", typeof(bool));
            Scale_Basic_ScaleType = (ScaleType)info.GetValue("Scale_Basic_ScaleType", typeof(ScaleType));
            ScaleX_ModuleIndex = (int)info.GetValue("ScaleX_ModuleIndex", typeof(int));
            Scale_ModuleIndex = (int)info.GetValue("Scale_ModuleIndex", typeof(int));
            // Rotate repeats scale's layout key for key, but it has no Square flag and only one
            // module index, Rotate_ModuleIndex. Only scale keeps two module indices.
            Rotate_Acceleration_RangeX = (float)info.GetValue("Rotate_Acceleration_RangeX", typeof(float));
            Rotate_Acceleration_Range = (Vector3)info.GetValue("Rotate_Acceleration_Range", typeof(Vector3));
            Rotate_Acceleration_InitialX = (float)info.GetValue("Rotate_Acceleration_InitialX", typeof(float));
            Rotate_Acceleration_Initial = (Vector3)info.GetValue("Rotate_Acceleration_Initial", typeof(Vector3));
            Rotate_Speed_CurveX = (Curve<Vector1>)info.GetValue("Rotate_Speed_CurveX", typeof(Curve<Vector1>));
            Rotate_Speed_Curve = (Curve<Vector3>)info.GetValue("Rotate_Speed_Curve", typeof(Curve<Vector3>));
            Rotate_Speed_RangeX = (float)info.GetValue("Rotate_Speed_RangeX", typeof(float));
            Rotate_Speed_Range = (Vector3)info.GetValue("Rotate_Speed_Range", typeof(Vector3));
            Rotate_Speed_InitialX = (float)info.GetValue("Rotate_Speed_InitialX", typeof(float));
            Rotate_Speed_Initial = (Vector3)info.GetValue("Rotate_Speed_Initial", typeof(Vector3));
            Rotate_Value_CurveX = (Curve<Vector1>)info.GetValue("Rotate_Value_CurveX", typeof(Curve<Vector1>));
            Rotate_Value_Curve = (Curve<Vector3>)info.GetValue("Rotate_Value_Curve", typeof(Curve<Vector3>));
            Rotate_Value_RangeX = (float)info.GetValue("Rotate_Value_RangeX", typeof(float));
            Rotate_Value_Range = (Vector3)info.GetValue("Rotate_Value_Range", typeof(Vector3));
            Rotate_Value_InitialX = (float)info.GetValue("Rotate_Value_InitialX", typeof(float));
            Rotate_Value_Initial = (Vector3)info.GetValue("Rotate_Value_Initial", typeof(Vector3));
            Rotate_Basic_RotateType = (RotateType)info.GetValue("Rotate_Basic_RotateType", typeof(RotateType));
            Rotate_ModuleIndex = (int)info.GetValue("Rotate_ModuleIndex", typeof(int));
            // The translate noise frequency, scale and start rate are floats stored apart from
            // Field_Option_Noise. Nothing here clamps the start rate, so 1.5 loads as 1.5.
            Translate_Noise_Frequency = (float)info.GetValue("Translate_Noise_Frequency", typeof(float));
            Translate_Noise_Scale = (float)info.GetValue("Translate_Noise_Scale", typeof(float));
            Translate_Noise_StartRate = (float)info.GetValue("Translate_Noise_StartRate", typeof(float));
            // Deceleration is a single float and gravity a single Vector3, both without range or
            // curve. Both are read whatever the translate type holds.
            Translate_Deceleration_Value = (float)info.GetValue("Translate_Deceleration_Value", typeof(float));
            Translate_Gravity_Value = (Vector3)info.GetValue("Translate_Gravity_Value", typeof(Vector3));
            Translate_Acceleration_Range = (Vector3)info.GetValue("Translate_Acceleration_Range", typeof(Vector3));
            Translate_Acceleration_Initial = (Vector3)info.GetValue("Translate_Acceleration_Initial", typeof(Vector3));
            Translate_Speed_Curve = (Curve<Vector3>)info.GetValue("Translate_Speed_Curve", typeof(Curve<Vector3>));
            Translate_Speed_Range = (Vector3)info.GetValue("Translate_Speed_Range", typeof(Vector3));
            Translate_Speed_Initial = (Vector3)info.GetValue("Translate_Speed_Initial", typeof(Vector3));
            Translate_Value_Curve = (Curve<Vector3>)info.GetValue("Translate_Value_Curve", typeof(Curve<Vector3>));
            Translate_Value_Range = (Vector3)info.GetValue("Translate_Value_Range", typeof(Vector3));
            Translate_Value_Initial = (Vector3)info.GetValue("Translate_Value_Initial", typeof(Vector3));
            Translate_Basic_TranslateType = (TranslateType)info.GetValue("Translate_Basic_TranslateType", typeof(TranslateType));
            Translate_ModuleIndex = (int)info.GetValue("Translate_ModuleIndex", typeof(int));
            // GenerateShape has the angle and area keys of the Goal and Field groups but no
            // Term_Start or Term_End, so its block starts with the vertical end angle.
            GenerateShape_VerticalArea_EndAngle = (float)info.GetValue("GenerateShape_VerticalArea_EndAngle", typeof(float));
            GenerateShape_VerticalArea_StartAngle = (float)info.GetValue("GenerateShape_VerticalArea_StartAngle", typeof(float));
            GenerateShape_HorizontalArea_EndAngle = (float)info.GetValue("GenerateShape_HorizontalArea_EndAngle", typeof(float));
            GenerateShape_HorizontalArea_StartAngle = (float)info.GetValue("GenerateShape_HorizontalArea_StartAngle", typeof(float));
            GenerateShape_Area_Scale = (Vector3)info.GetValue("GenerateShape_Area_Scale", typeof(Vector3));
            GenerateShape_Area_Slope = (Vector3)info.GetValue("GenerateShape_Area_Slope", typeof(Vector3));
            GenerateShape_Area_Outside = (Vector3)info.GetValue("GenerateShape_Area_Outside", typeof(Vector3));
            GenerateShape_Area_Inside = (float)info.GetValue("GenerateShape_Area_Inside", typeof(float));
            GenerateShape_Basic_ModelName = (string)info.GetValue("GenerateShape_Basic_ModelName", typeof(string));
            GenerateShape_Basic_ModelRelativePath = (string)info.GetValue("GenerateShape_Basic_ModelRelativePath", typeof(string));
            // The normal and display switches and the picked point type are read whatever the
            // generate shape type holds, so all three are kept for every shape.
            GenerateShape_Basic_Normal = (bool)info.GetValue("GenerateShape_Basic_Normal", typeof(bool));
            GenerateShape_Basic_PickedPointType = (GenerateShapePickedPointType)info.GetValue("GenerateShape_Basic_PickedPointType", typeof(GenerateShapePickedPointType));
            GenerateShape_Basic_Display = (bool)info.GetValue("GenerateShape_Basic_Display", typeof(bool));
            GenerateShape_Basic_GenerateShapeType = (GenerateShapeType)info.GetValue("GenerateShape_Basic_GenerateShapeType", typeof(GenerateShapeType));
            GenerateShape_ModuleIndex = (int)info.GetValue("GenerateShape_ModuleIndex", typeof(int));
            // The generation timing curve and the constant-interval settings are both read
            // whatever Generate_Basic_GenerateType holds. Switching the type in the editor leaves
            // the other mode's values intact.
            Generate_Timing_Timing = (Curve<Vector1>)info.GetValue("Generate_Timing_Timing", typeof(Curve<Vector1>));
            // RepeatCount and EndlessRepeat are both kept and not reconciled. A count such as 3
            // loads as 3 even when EndlessRepeat is true, and this constructor makes no choice
            // between them.
            Generate_Timing_RepeatCount = (int)info.GetValue("Generate_Timing_RepeatCount", typeof(int));
            Generate_Timing_EndlessRepeat = (bool)info.GetValue("Generate_Timing_EndlessRepeat", typeof(bool));
            // IntervalRange is read before Interval, and both are ints. The constant group also
            // stores GenerateInterval as a float further down, so it holds two interval values of
            // different types under different keys.
            Generate_Constant_IntervalRange = (int)info.GetValue("Generate_Constant_IntervalRange", typeof(int));
            Generate_Constant_Interval = (int)info.GetValue("Generate_Constant_Interval", typeof(int));
            // RepeatTime and EndlessRepeat in the constant group are separate from RepeatCount and
            // EndlessRepeat in the timing group, and each group keeps its own values.
            Generate_Constant_RepeatTime = (int)info.GetValue("Generate_Constant_RepeatTime", typeof(int));
            Generate_Constant_EndlessRepeat = (bool)info.GetValue("Generate_Constant_EndlessRepeat", typeof(bool));
            Generate_Constant_GenerateTime = (int)info.GetValue("Generate_Constant_GenerateTime", typeof(int));
            Generate_Constant_GenerateInterval = (float)info.GetValue("Generate_Constant_GenerateInterval", typeof(float));
            Generate_Constant_GenerateCount = (int)info.GetValue("Generate_Constant_GenerateCount", typeof(int));
            // The seed is an int restored whatever value RandomSeedType holds. A saved seed such
            // as 12345 stays 12345 after loading.
            Generate_Basic_RandomSeed = (int)info.GetValue("Generate_Basic_RandomSeed", typeof(int));
            Generate_Basic_RandomSeedType = (RandomSeedType)info.GetValue("Generate_Basic_RandomSeedType", typeof(RandomSeedType));
            Generate_Basic_GenerateType = (GenerateType)info.GetValue("Generate_Basic_GenerateType", typeof(GenerateType));
            // The parent colour and alpha rates are floats with no clamping, so rates such as 1.5
            // or -0.2 load unchanged.
            Basic_ParentNodeInfluence_ParentColorRate = (float)info.GetValue("Basic_ParentNodeInfluence_ParentColorRate", typeof(float));
            Basic_ParentNodeInfluence_ParentAlphaRate = (float)info.GetValue("Basic_ParentNodeInfluence_ParentAlphaRate", typeof(float));
            Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType = (AlphaParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType", typeof(AlphaParentNodeInfluenceType));
            // These field influence keys share their enum types with the
            // Scale/Rotate/TranslateField keys read at the top of this constructor, but they are
            // stored under different names. Both sets are read.
            Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType = (ScaleFieldParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType", typeof(ScaleFieldParentNodeInfluenceType));
            Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType = (RotateFieldParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType", typeof(RotateFieldParentNodeInfluenceType));
            Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType = (TranslateFieldParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType", typeof(TranslateFieldParentNodeInfluenceType));
            // The matrix influence type and the plain scale, rotate and translate influence types
            // use enum types of their own, distinct from the field influence enums above. Each key
            // needs its own matching typeof argument.
            Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType = (MatrixParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType", typeof(MatrixParentNodeInfluenceType));
            Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType = (ScaleParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType", typeof(ScaleParentNodeInfluenceType));
            Basic_ParentNodeInfluence_RotateParentNodeInfluenceType = (RotateParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_RotateParentNodeInfluenceType", typeof(RotateParentNodeInfluenceType));
            Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType = (TranslateParentNodeInfluenceType)info.GetValue("Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType", typeof(TranslateParentNodeInfluenceType));
            Basic_ParentNodeInfluence_ModuleIndex = (int)info.GetValue("Basic_ParentNodeInfluence_ModuleIndex", typeof(int));
            // ForcedInheritScale is a float loaded as stored, with no check for zero or negative
            // values.
            Basic_Basic_ForcedInheritScale = (float)info.GetValue("Basic_Basic_ForcedInheritScale", typeof(float));
            // The reference node is identified by a name and a relative path in two separate
            // strings. Nothing here looks up the node they point to or checks that it exists.
            Basic_Basic_ReferenceNodeName = (string)info.GetValue("Basic_Basic_ReferenceNodeName", typeof(string));
            Basic_Basic_ReferenceNodeRelativePath = (string)info.GetValue("Basic_Basic_ReferenceNodeRelativePath", typeof(string));
            // Version1_6 is read before Version1_5, and the two are separate bools, so a file can
            // hold both as true. Nothing here makes one exclude the other.
            Basic_Basic_Version1_6 = (bool)info.GetValue("Basic_Basic_Version1_6", typeof(bool));
            Basic_Basic_Version1_5 = (bool)info.GetValue("Basic_Basic_Version1_5", typeof(bool));
            // PrioritySort, WholeZSort and ZSort further down are separate bools, and SortPriority
            // is a float. None is derived from another in this constructor.
            Basic_Basic_PrioritySort = (bool)info.GetValue("Basic_Basic_PrioritySort", typeof(bool));
            Basic_Basic_WholeZSort = (bool)info.GetValue("Basic_Basic_WholeZSort", typeof(bool));
            // AdvancedFrame is an int loaded as stored, with no bounds applied.
            Basic_Basic_AdvancedFrame = (int)info.GetValue("Basic_Basic_AdvancedFrame", typeof(int));
            // UserData is restored as whatever object was stored and may be null. It is a single
            // reference, shared with whatever the deserializer handed back.
            Basic_Basic_UserData = (UserData)info.GetValue("Basic_Basic_UserData", typeof(UserData));
            Basic_Basic_ZSort = (bool)info.GetValue("Basic_Basic_ZSort", typeof(bool));
            Basic_Basic_SortPriority = (float)info.GetValue("Basic_Basic_SortPriority", typeof(float));
            // The expiration type, endless repeat, life range, life and root life are restored
            // independently. For example, Life 60 with LifeRange 10 loads as 60 and 10, and no
            // combined life is computed here.
            Basic_Basic_ExpirationType = (ExpirationType)info.GetValue("Basic_Basic_ExpirationType", typeof(ExpirationType));
            Basic_Basic_LifeEndlessRepeat = (bool)info.GetValue("Basic_Basic_LifeEndlessRepeat", typeof(bool));
            Basic_Basic_LifeRange = (int)info.GetValue("Basic_Basic_LifeRange", typeof(int));
            Basic_Basic_Life = (int)info.GetValue("Basic_Basic_Life", typeof(int));
            Basic_Basic_RootLife = (int)info.GetValue("Basic_Basic_RootLife", typeof(int));
            // ActiveStartRange comes before ActiveStart. Both are ints, with no check that the
            // range is non-negative.
            Basic_Basic_ActiveStartRange = (int)info.GetValue("Basic_Basic_ActiveStartRange", typeof(int));
            Basic_Basic_ActiveStart = (int)info.GetValue("Basic_Basic_ActiveStart", typeof(int));
            Basic_Basic_AreaDisplay = (bool)info.GetValue("Basic_Basic_AreaDisplay", typeof(bool));
            // FieldType, ObjectType, Image2dType and EmitterType are four separate enums read
            // together. Because every group's keys are read whatever they hold, these four select
            // nothing during loading.
            Basic_Basic_FieldType = (FieldType)info.GetValue("Basic_Basic_FieldType", typeof(FieldType));
            Basic_Basic_ObjectType = (ObjectType)info.GetValue("Basic_Basic_ObjectType", typeof(ObjectType));
            Basic_Basic_Image2dType = (Image2dType)info.GetValue("Basic_Basic_Image2dType", typeof(Image2dType));
            Basic_Basic_EmitterType = (EmitterType)info.GetValue("Basic_Basic_EmitterType", typeof(EmitterType));
            // The attach name is restored whether or not the ModelAttach switch on the next line
            // is on.
            Basic_Preview_ModelAttachName = (string)info.GetValue("Basic_Preview_ModelAttachName", typeof(string));
            Basic_Preview_ModelAttach = (bool)info.GetValue("Basic_Preview_ModelAttach", typeof(bool));
            // The preview scale and offset are a float and a Vector3 kept as stored, and a scale
            // of 0 is not replaced.
            Basic_Meta_PreviewScale = (float)info.GetValue("Basic_Meta_PreviewScale", typeof(float));
            Basic_Meta_PreviewOffset = (Vector3)info.GetValue("Basic_Meta_PreviewOffset", typeof(Vector3));
            // TotalLife is read as stored and not recomputed here from Life, RootLife or
            // ActiveStart, so it holds the saved value even if those values differ from it.
            Basic_Meta_TotalLife = (int)info.GetValue("Basic_Meta_TotalLife", typeof(int));
            // OptimizeBit is read as a whole int, and no bit in it is tested or masked in this
            // constructor.
            Basic_Meta_OptimizeBit = (int)info.GetValue("Basic_Meta_OptimizeBit", typeof(int));
            // The node type, enable and display flags and the name come last. Because lookup is by
            // key, this placement carries no dependency on the earlier reads in this constructor.
            Basic_Meta_NodeType = (NodeType)info.GetValue("Basic_Meta_NodeType", typeof(NodeType));
            Basic_Meta_Enable = (bool)info.GetValue("Basic_Meta_Enable", typeof(bool));
            Basic_Meta_Display = (bool)info.GetValue("Basic_Meta_Display", typeof(bool));
            // The node colour is a ColorRGBA separate from every colour setting above.
            Basic_Meta_NodeColor = (ColorRGBA)info.GetValue("Basic_Meta_NodeColor", typeof(ColorRGBA));
            // The name is read last, so a SerializationException raised by an earlier missing key
            // comes before this node's own name is available. The exception's message names the
            // missing key, not the node.
            Basic_Meta_Name = (string)info.GetValue("Basic_Meta_Name", typeof(string));
        }
        #endregion
    }
}
