/*
 * Defines the fixed byte layout of a 3184-byte block of node parameters as the nested NativeData
 * struct of UberParamStorage, so that every setting can be read or written at a set offset through
 * a pointer to the block. Each field has an explicit FieldOffset, so the order of declarations has
 * no effect on where a value lives. ChildArray is declared last but sits at 3168, between the bool
 * at 3164 and the end of the struct. Fields are grouped by name prefix (Basic, Generate,
 * Translate, Rotate, Scale, Field, Color, Blend, Texture1, Texture2, Deformation, Goal, Falloff),
 * and many groups repeat one shape: a module index, a motion type, then initial, range and curve
 * slots. Changing any offset, field type or the Size moves where every user of this struct finds
 * that value.
 */
using System;
using System.Runtime.InteropServices;
using Fenvarex.BM.Enums;
namespace Fenvarex.BM.IDEParam {
    public unsafe partial class UberParamStorage : IDisposable {
        /// <summary>
        /// LayoutKind.Explicit places each field at its FieldOffset instead of packing fields in
        /// declaration order, and Size=3184 fixes the total length. For example, the highest field,
        /// ChildArray at 3168, has 16 bytes up to 3184. The runtime does not stop two fields from
        /// sharing bytes, so a new field needs an offset range that no other field covers.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size=3184)]
        public struct NativeData {
            /// <summary>
            /// The bool fields here take one byte each and may sit at any byte offset, while the
            /// int, float and enum fields take 4-byte-aligned slots. No field covers the bytes from
            /// 3165 to 3167.
            /// </summary>
            [FieldOffset(3164)]
            public bool Basic_Basic_InterchangedBm2;
            /// <summary>
            /// These three enum slots at 3152, 3156 and 3160 are stored apart from the
            /// Field...ParentNodeInfluenceType slots at 192, 196 and 200, which use the same enum
            /// types. Writing one set leaves the other unchanged.
            /// </summary>
            [FieldOffset(3160)]
            public ScaleFieldParentNodeInfluenceType Basic_ParentNodeInfluence_ScaleFieldParentNodeInfluenceType;
            [FieldOffset(3156)]
            public RotateFieldParentNodeInfluenceType Basic_ParentNodeInfluence_RotateFieldParentNodeInfluenceType;
            [FieldOffset(3152)]
            public TranslateFieldParentNodeInfluenceType Basic_ParentNodeInfluence_TranslateFieldParentNodeInfluenceType;
            /// <summary>
            /// The layer scroll speeds at 3136 to 3148 are kept apart from the Model_TextureLayer1
            /// scroll speeds at 3120 and 3124, so the two sets can hold different values.
            /// </summary>
            [FieldOffset(3148)]
            public float Texture_Layer2_VScrollSpeed;
            [FieldOffset(3144)]
            public float Texture_Layer2_HScrollSpeed;
            [FieldOffset(3140)]
            public float Texture_Layer1_VScrollSpeed;
            [FieldOffset(3136)]
            public float Texture_Layer1_HScrollSpeed;
            /// <summary>
            /// Model_TextureLayer1 has its own filter and address slots at 3128 to 3135, separate
            /// from the Texture_Layer1 ones at 1768 and 1772.
            /// </summary>
            [FieldOffset(3132)]
            public TextureFilterType Model_TextureLayer1_TextureFilterType;
            [FieldOffset(3128)]
            public TextureAddressType Model_TextureLayer1_TextureAddressType;
            [FieldOffset(3124)]
            public float Model_TextureLayer1_VScrollSpeed;
            [FieldOffset(3120)]
            public float Model_TextureLayer1_HScrollSpeed;
            /// <summary>
            /// Unlike the float scroll speeds beside them, both animation speeds are int slots, so
            /// a fractional value written through here is truncated by the caller's cast, not
            /// stored.
            /// </summary>
            [FieldOffset(3116)]
            public int Texture_Layer2_AnimationSpeed;
            [FieldOffset(3112)]
            public int Texture_Layer1_AnimationSpeed;
            [FieldOffset(3108)]
            public float Falloff_End_Alpha_Value_Initial;
            [FieldOffset(3092)]
            public PODColorRGBA Falloff_End_Rgb_Value_Initial;
            [FieldOffset(3088)]
            public float Falloff_Begin_Alpha_Value_Initial;
            /// <summary>
            /// Each falloff colour is split into a 16-byte PODColorRGBA slot and a separate float
            /// alpha. The begin colour at 3072 runs up to 3088, where the begin alpha starts, and
            /// the end pair repeats this at 3092 and 3108.
            /// </summary>
            [FieldOffset(3072)]
            public PODColorRGBA Falloff_Begin_Rgb_Value_Initial;
            [FieldOffset(3068)]
            public float Falloff_Rate_Value_Initial;
            /// <summary>
            /// A one-byte bool in a 4-byte slot that ends where Falloff_Rate_Value_Initial begins
            /// at 3068.
            /// </summary>
            [FieldOffset(3064)]
            public bool Falloff_EnableFalloff;
            /// <summary>
            /// The vector at 3052 ends exactly at 3064, where Falloff_EnableFalloff starts, so a
            /// PODVector3 fits in 12 bytes in this layout.
            /// </summary>
            [FieldOffset(3052)]
            public PODVector3 Goal_Position_Initial;
            [FieldOffset(3048)]
            public float Goal_Term_End;
            [FieldOffset(3044)]
            public float Goal_Term_Start;
            [FieldOffset(3040)]
            public float Goal_VerticalArea_EndAngle;
            [FieldOffset(3036)]
            public float Goal_VerticalArea_StartAngle;
            [FieldOffset(3032)]
            public float Goal_HorizontalArea_EndAngle;
            /// <summary>
            /// Goal angles keep the same order as the Field angles at 928 to 948: horizontal start
            /// and end, vertical start and end, then term start and end. GenerateShape repeats the
            /// first four at 360 to 372 but has no term pair.
            /// </summary>
            [FieldOffset(3028)]
            public float Goal_HorizontalArea_StartAngle;
            [FieldOffset(3016)]
            public PODVector3 Goal_Area_Scale;
            [FieldOffset(3004)]
            public PODVector3 Goal_Area_Outside;
            [FieldOffset(3000)]
            public float Goal_Area_Inside;
            [FieldOffset(2992)]
            public PODStringHolder Goal_Basic_ModelName;
            /// <summary>
            /// Model references are stored as a pair of 8-byte PODStringHolder slots, with the
            /// relative path first and the name 8 bytes later. The same pair appears for Field at
            /// 872/880, GenerateShape at 304/312, Model at 1704/1712, ViewModel at 1720/1728, the
            /// two texture layers at 1752/1760 and 2280/2288, and the reference node at 152/160.
            /// </summary>
            [FieldOffset(2984)]
            public PODStringHolder Goal_Basic_ModelRelativePath;
            /// <summary>
            /// This is a separate slot from Field_Basic_FieldGoalShapeType at 864, although both
            /// use the FieldGoalShapeType enum.
            /// </summary>
            [FieldOffset(2980)]
            public FieldGoalShapeType Goal_Basic_FieldGoalShapeType;
            /// <summary>
            /// The threshold float at 2976 follows the EnableSoft bool at 2972. The bool has a full
            /// 4-byte slot to itself.
            /// </summary>
            [FieldOffset(2976)]
            public float Detail_Soft_Threshold;
            [FieldOffset(2972)]
            public bool Detail_Soft_EnableSoft;
            [FieldOffset(2968)]
            public FacingType Detail_Basic_FacingType;
            [FieldOffset(2964)]
            public StripeType Detail_Basic_StripeType;
            [FieldOffset(2960)]
            public ModelType Detail_Basic_ModelType;
            [FieldOffset(2956)]
            public QuadType Detail_Basic_QuadType;
            /// <summary>
            /// The five Detail_Basic enums take consecutive 4-byte slots from 2952 to 2971. Each
            /// enum has its own type, so one cannot be written into another's field without a cast.
            /// </summary>
            [FieldOffset(2952)]
            public NullType Detail_Basic_NullType;
            /// <summary>
            /// A single float at 2948, distinct from the per-corner vectors below it at 2848 to
            /// 2943.
            /// </summary>
            [FieldOffset(2948)]
            public float Deformation_Vertex_Value;
            [FieldOffset(2944)]
            public float Deformation_Smoothing_LimitAngle;
            /// <summary>
            /// The four corners each store a 12-byte Value vector followed by a 12-byte Range
            /// vector, in this order: LeftTop at 2848/2860, RightTop at 2872/2884, LeftBottom at
            /// 2896/2908 and RightBottom at 2920/2932. The block ends at 2944, where LimitAngle
            /// starts.
            /// </summary>
            [FieldOffset(2932)]
            public PODVector3 Deformation_VertexRightBottom_Range;
            [FieldOffset(2920)]
            public PODVector3 Deformation_VertexRightBottom_Value;
            [FieldOffset(2908)]
            public PODVector3 Deformation_VertexLeftBottom_Range;
            [FieldOffset(2896)]
            public PODVector3 Deformation_VertexLeftBottom_Value;
            [FieldOffset(2884)]
            public PODVector3 Deformation_VertexRightTop_Range;
            [FieldOffset(2872)]
            public PODVector3 Deformation_VertexRightTop_Value;
            [FieldOffset(2860)]
            public PODVector3 Deformation_VertexLeftTop_Range;
            [FieldOffset(2848)]
            public PODVector3 Deformation_VertexLeftTop_Value;
            /// <summary>
            /// The curve at 2832 has 16 bytes up to 2848. This matches the room every PODCurve gets
            /// in this struct, for example Generate_Timing_Timing at 264 up to 280.
            /// </summary>
            [FieldOffset(2832)]
            public PODCurve Deformation_Size_Curve;
            /// <summary>
            /// The vector at 2816 needs 12 bytes, so the bytes from 2828 to 2831 are covered by no
            /// field before the curve at 2832.
            /// </summary>
            [FieldOffset(2816)]
            public PODVector3 Deformation_Size_Value;
            [FieldOffset(2804)]
            public PODVector3 Deformation_Basic_CenterPosition;
            /// <summary>
            /// The enum at 2800 opens the Deformation group right after the Texture2 scale block
            /// ends there.
            /// </summary>
            [FieldOffset(2800)]
            public TransformType Deformation_Basic_TransformType;
            /// <summary>
            /// The Acceleration groups hold only Initial and Range vectors and have no Curve slot.
            /// The Value and Speed groups each end with a 16-byte PODCurve.
            /// </summary>
            [FieldOffset(2788)]
            public PODVector3 Texture2_Scale_Acceleration_Range;
            [FieldOffset(2776)]
            public PODVector3 Texture2_Scale_Acceleration_Initial;
            [FieldOffset(2760)]
            public PODCurve Texture2_Scale_Speed_Curve;
            [FieldOffset(2748)]
            public PODVector3 Texture2_Scale_Speed_Range;
            [FieldOffset(2736)]
            public PODVector3 Texture2_Scale_Speed_Initial;
            [FieldOffset(2720)]
            public PODCurve Texture2_Scale_Value_Curve;
            [FieldOffset(2708)]
            public PODVector3 Texture2_Scale_Value_Range;
            [FieldOffset(2696)]
            public PODVector3 Texture2_Scale_Value_Initial;
            /// <summary>
            /// The motion type and the module index sit in the 8 bytes before each transform's
            /// Value_Initial vector.
            /// </summary>
            [FieldOffset(2692)]
            public MotionType Texture2_Scale_MotionType;
            [FieldOffset(2688)]
            public int Texture2_Scale_ModuleIndex;
            [FieldOffset(2676)]
            public PODVector3 Texture2_Rotate_Acceleration_Range;
            [FieldOffset(2664)]
            public PODVector3 Texture2_Rotate_Acceleration_Initial;
            [FieldOffset(2648)]
            public PODCurve Texture2_Rotate_Speed_Curve;
            [FieldOffset(2636)]
            public PODVector3 Texture2_Rotate_Speed_Range;
            [FieldOffset(2624)]
            public PODVector3 Texture2_Rotate_Speed_Initial;
            [FieldOffset(2608)]
            public PODCurve Texture2_Rotate_Value_Curve;
            [FieldOffset(2596)]
            public PODVector3 Texture2_Rotate_Value_Range;
            [FieldOffset(2584)]
            public PODVector3 Texture2_Rotate_Value_Initial;
            [FieldOffset(2580)]
            public MotionType Texture2_Rotate_MotionType;
            /// <summary>
            /// Rotate is the second 112-byte transform block: 2576 to 2687.
            /// </summary>
            [FieldOffset(2576)]
            public int Texture2_Rotate_ModuleIndex;
            [FieldOffset(2564)]
            public PODVector3 Texture2_Translate_Acceleration_Range;
            [FieldOffset(2552)]
            public PODVector3 Texture2_Translate_Acceleration_Initial;
            [FieldOffset(2536)]
            public PODCurve Texture2_Translate_Speed_Curve;
            [FieldOffset(2524)]
            public PODVector3 Texture2_Translate_Speed_Range;
            [FieldOffset(2512)]
            public PODVector3 Texture2_Translate_Speed_Initial;
            [FieldOffset(2496)]
            public PODCurve Texture2_Translate_Value_Curve;
            [FieldOffset(2484)]
            public PODVector3 Texture2_Translate_Value_Range;
            [FieldOffset(2472)]
            public PODVector3 Texture2_Translate_Value_Initial;
            [FieldOffset(2468)]
            public MotionType Texture2_Translate_MotionType;
            /// <summary>
            /// Each texture transform block (Translate, Rotate and Scale, for both layers) spans
            /// 112 bytes with the same internal order: ModuleIndex, MotionType, Value
            /// Initial/Range/Curve, Speed Initial/Range/Curve, then Acceleration Initial/Range.
            /// Here Translate runs from 2464 to 2575, Rotate from 2576 and Scale from 2688 up to
            /// 2800.
            /// </summary>
            [FieldOffset(2464)]
            public int Texture2_Translate_ModuleIndex;
            /// <summary>
            /// Alpha scaling uses single 4-byte floats for Initial and Range, where the RGB scaling
            /// above uses 16-byte PODColorRGBA slots. Both groups end with a 16-byte curve.
            /// </summary>
            [FieldOffset(2448)]
            public PODCurve Texture2_Color_Scale_Alpha_Value_Curve;
            [FieldOffset(2444)]
            public float Texture2_Color_Scale_Alpha_Value_Range;
            [FieldOffset(2440)]
            public float Texture2_Color_Scale_Alpha_Value_Initial;
            [FieldOffset(2436)]
            public MotionType Texture2_Color_Scale_Alpha_MotionType;
            /// <summary>
            /// The alpha scaling group has its own module index at 2432, separate from the colour
            /// scale index at 2376.
            /// </summary>
            [FieldOffset(2432)]
            public int Texture2_Alpha_Scale_ModuleIndex;
            [FieldOffset(2416)]
            public PODCurve Texture2_Color_Scale_Rgb_Value_Curve;
            /// <summary>
            /// The RGB Initial at 2384 and Range at 2400 each take 16 bytes, so the curve follows
            /// at 2416.
            /// </summary>
            [FieldOffset(2400)]
            public PODColorRGBA Texture2_Color_Scale_Rgb_Value_Range;
            [FieldOffset(2384)]
            public PODColorRGBA Texture2_Color_Scale_Rgb_Value_Initial;
            [FieldOffset(2380)]
            public MotionType Texture2_Color_Scale_Rgb_MotionType;
            [FieldOffset(2376)]
            public int Texture2_Color_Scale_ModuleIndex;
            /// <summary>
            /// The PODTextureClipAnim slot at 2360 has 16 bytes up to
            /// Texture2_Color_Scale_ModuleIndex at 2376.
            /// </summary>
            [FieldOffset(2360)]
            public PODTextureClipAnim Texture_Layer2_Pattern;
            /// <summary>
            /// An int at 2352. No field covers the bytes from 2356 to 2359 before Pattern starts at
            /// 2360.
            /// </summary>
            [FieldOffset(2352)]
            public int Texture2_Animation_Crop_UnitTime;
            [FieldOffset(2348)]
            public TextureCropAnimationType Texture_Layer2_TextureCropAnimationType;
            [FieldOffset(2344)]
            public int Texture_Layer2_CropCount;
            [FieldOffset(2340)]
            public bool Texture_Layer2_CropRandom;
            [FieldOffset(2336)]
            public SwitchStateType Texture2_Animation_ReverseY_SwitchStateType;
            /// <summary>
            /// The X and Y reverse switches are separate SwitchStateType slots at 2332 and 2336, so
            /// each axis is set on its own.
            /// </summary>
            [FieldOffset(2332)]
            public SwitchStateType Texture2_Animation_ReverseX_SwitchStateType;
            [FieldOffset(2328)]
            public int Texture2_Animation_StartTime_Range;
            /// <summary>
            /// TimeScale and StartTime_Range are int slots, so both hold whole numbers only.
            /// </summary>
            [FieldOffset(2324)]
            public int Texture2_Animation_TimeScale;
            [FieldOffset(2320)]
            public TextureAnimationType Texture_Layer2_TextureAnimationType;
            [FieldOffset(2316)]
            public TextureMappingType Texture2_MappingType;
            /// <summary>
            /// The pivot vector runs from 2304 to 2315, with the mapping type starting right after
            /// it at 2316.
            /// </summary>
            [FieldOffset(2304)]
            public PODVector3 Texture2_PivotPoint_Value_Initial;
            [FieldOffset(2300)]
            public TextureFilterType Texture_Layer2_TextureFilterType;
            [FieldOffset(2296)]
            public TextureAddressType Texture_Layer2_TextureAddressType;
            [FieldOffset(2288)]
            public PODStringHolder Texture_Layer2_PictureName;
            [FieldOffset(2280)]
            public PODStringHolder Texture_Layer2_PictureRelativePath;
            [FieldOffset(2276)]
            public int Texture2_Flip_ModuleIndex;
            /// <summary>
            /// Every Texture2_ and Texture_Layer2_ field from 2272 to 2799 sits exactly 528 bytes
            /// above its layer-1 counterpart. For example, Trim_ModuleIndex is at 1744 and 2272,
            /// and Pattern is at 1832 and 2360. Keep this offset when adding a field to either
            /// layer. The scroll and animation speeds at 3112 to 3148 do not follow this rule.
            /// </summary>
            [FieldOffset(2272)]
            public int Texture2_Trim_ModuleIndex;
            [FieldOffset(2260)]
            public PODVector3 Texture1_Scale_Acceleration_Range;
            [FieldOffset(2248)]
            public PODVector3 Texture1_Scale_Acceleration_Initial;
            [FieldOffset(2232)]
            public PODCurve Texture1_Scale_Speed_Curve;
            [FieldOffset(2220)]
            public PODVector3 Texture1_Scale_Speed_Range;
            [FieldOffset(2208)]
            public PODVector3 Texture1_Scale_Speed_Initial;
            [FieldOffset(2192)]
            public PODCurve Texture1_Scale_Value_Curve;
            [FieldOffset(2180)]
            public PODVector3 Texture1_Scale_Value_Range;
            /// <summary>
            /// The layer-1 scale block ends at 2272, where the layer-2 fields begin with
            /// Texture2_Trim_ModuleIndex.
            /// </summary>
            [FieldOffset(2168)]
            public PODVector3 Texture1_Scale_Value_Initial;
            [FieldOffset(2164)]
            public MotionType Texture1_Scale_MotionType;
            [FieldOffset(2160)]
            public int Texture1_Scale_ModuleIndex;
            [FieldOffset(2148)]
            public PODVector3 Texture1_Rotate_Acceleration_Range;
            [FieldOffset(2136)]
            public PODVector3 Texture1_Rotate_Acceleration_Initial;
            [FieldOffset(2120)]
            public PODCurve Texture1_Rotate_Speed_Curve;
            [FieldOffset(2108)]
            public PODVector3 Texture1_Rotate_Speed_Range;
            [FieldOffset(2096)]
            public PODVector3 Texture1_Rotate_Speed_Initial;
            [FieldOffset(2080)]
            public PODCurve Texture1_Rotate_Value_Curve;
            [FieldOffset(2068)]
            public PODVector3 Texture1_Rotate_Value_Range;
            [FieldOffset(2056)]
            public PODVector3 Texture1_Rotate_Value_Initial;
            [FieldOffset(2052)]
            public MotionType Texture1_Rotate_MotionType;
            [FieldOffset(2048)]
            public int Texture1_Rotate_ModuleIndex;
            [FieldOffset(2036)]
            public PODVector3 Texture1_Translate_Acceleration_Range;
            [FieldOffset(2024)]
            public PODVector3 Texture1_Translate_Acceleration_Initial;
            [FieldOffset(2008)]
            public PODCurve Texture1_Translate_Speed_Curve;
            [FieldOffset(1996)]
            public PODVector3 Texture1_Translate_Speed_Range;
            [FieldOffset(1984)]
            public PODVector3 Texture1_Translate_Speed_Initial;
            [FieldOffset(1968)]
            public PODCurve Texture1_Translate_Value_Curve;
            [FieldOffset(1956)]
            public PODVector3 Texture1_Translate_Value_Range;
            [FieldOffset(1944)]
            public PODVector3 Texture1_Translate_Value_Initial;
            [FieldOffset(1940)]
            public MotionType Texture1_Translate_MotionType;
            /// <summary>
            /// This is the first of the three 112-byte layer-1 transform blocks: Translate at 1936,
            /// Rotate at 2048 and Scale at 2160.
            /// </summary>
            [FieldOffset(1936)]
            public int Texture1_Translate_ModuleIndex;
            [FieldOffset(1920)]
            public PODCurve Texture1_Color_Scale_Alpha_Value_Curve;
            [FieldOffset(1916)]
            public float Texture1_Color_Scale_Alpha_Value_Range;
            [FieldOffset(1912)]
            public float Texture1_Color_Scale_Alpha_Value_Initial;
            [FieldOffset(1908)]
            public MotionType Texture1_Color_Scale_Alpha_MotionType;
            [FieldOffset(1904)]
            public int Texture1_Alpha_Scale_ModuleIndex;
            [FieldOffset(1888)]
            public PODCurve Texture1_Color_Scale_Rgb_Value_Curve;
            [FieldOffset(1872)]
            public PODColorRGBA Texture1_Color_Scale_Rgb_Value_Range;
            [FieldOffset(1856)]
            public PODColorRGBA Texture1_Color_Scale_Rgb_Value_Initial;
            [FieldOffset(1852)]
            public MotionType Texture1_Color_Scale_Rgb_MotionType;
            /// <summary>
            /// The layer-1 colour group runs from 1848 to 1935. It holds an RGB module index,
            /// motion type, Initial, Range and Curve, then a second module index at 1904 for the
            /// alpha scaling slots.
            /// </summary>
            [FieldOffset(1848)]
            public int Texture1_Color_Scale_ModuleIndex;
            [FieldOffset(1832)]
            public PODTextureClipAnim Texture_Layer1_Pattern;
            [FieldOffset(1824)]
            public int Texture1_Animation_Crop_UnitTime;
            [FieldOffset(1820)]
            public TextureCropAnimationType Texture_Layer1_TextureCropAnimationType;
            [FieldOffset(1816)]
            public int Texture_Layer1_CropCount;
            [FieldOffset(1812)]
            public bool Texture_Layer1_CropRandom;
            [FieldOffset(1808)]
            public SwitchStateType Texture1_Animation_ReverseY_SwitchStateType;
            [FieldOffset(1804)]
            public SwitchStateType Texture1_Animation_ReverseX_SwitchStateType;
            [FieldOffset(1800)]
            public int Texture1_Animation_StartTime_Range;
            [FieldOffset(1796)]
            public int Texture1_Animation_TimeScale;
            [FieldOffset(1792)]
            public TextureAnimationType Texture_Layer1_TextureAnimationType;
            [FieldOffset(1788)]
            public TextureMappingType Texture1_MappingType;
            [FieldOffset(1776)]
            public PODVector3 Texture1_PivotPoint_Value_Initial;
            [FieldOffset(1772)]
            public TextureFilterType Texture_Layer1_TextureFilterType;
            [FieldOffset(1768)]
            public TextureAddressType Texture_Layer1_TextureAddressType;
            [FieldOffset(1760)]
            public PODStringHolder Texture_Layer1_PictureName;
            /// <summary>
            /// Layer 1 stores its picture as a path/name pair at 1752/1760, just after the Trim and
            /// Flip module indices at 1744 and 1748.
            /// </summary>
            [FieldOffset(1752)]
            public PODStringHolder Texture_Layer1_PictureRelativePath;
            [FieldOffset(1748)]
            public int Texture1_Flip_ModuleIndex;
            [FieldOffset(1744)]
            public int Texture1_Trim_ModuleIndex;
            /// <summary>
            /// The ViewModel group adds a third string at 1736 after its path/name pair. It ends at
            /// 1744, where the layer-1 texture fields start.
            /// </summary>
            [FieldOffset(1736)]
            public PODStringHolder ViewModel_Basic_MotionName;
            [FieldOffset(1728)]
            public PODStringHolder ViewModel_Basic_ModelName;
            [FieldOffset(1720)]
            public PODStringHolder ViewModel_Basic_ModelRelativePath;
            [FieldOffset(1712)]
            public PODStringHolder Model_Basic_ModelName;
            /// <summary>
            /// The Model path at 1704 and name at 1712 come straight after the distortion vector's
            /// 16-byte slot.
            /// </summary>
            [FieldOffset(1704)]
            public PODStringHolder Model_Basic_ModelRelativePath;
            /// <summary>
            /// A PODVector3 at 1688 with 16 bytes of room up to 1704. The last 4 bytes are covered
            /// by no field.
            /// </summary>
            [FieldOffset(1688)]
            public PODVector3 Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial;
            [FieldOffset(1672)]
            public PODColorRGBA Texture_Basic_SpecularColor;
            [FieldOffset(1668)]
            public float Texture_Basic_SpecularFactor;
            /// <summary>
            /// TextureDrawType at 1664 comes before the specular factor at 1668 and the 16-byte
            /// specular colour at 1672.
            /// </summary>
            [FieldOffset(1664)]
            public TextureDrawType Texture_Basic_TextureDrawType;
            [FieldOffset(1660)]
            public bool Material_DrawControl_Lighting;
            [FieldOffset(1656)]
            public float Material_DrawControl_FogEffect;
            [FieldOffset(1652)]
            public DepthTestType Material_DrawControl_DepthTestType;
            [FieldOffset(1649)]
            public bool Material_DrawControl_DepthWrite;
            /// <summary>
            /// Culling at 1648 and DepthWrite at 1649 share one 4-byte slot, one byte each, before
            /// DepthTestType at 1652. Writing either one leaves the other byte as it was.
            /// </summary>
            [FieldOffset(1648)]
            public bool Material_DrawControl_Culling;
            [FieldOffset(1644)]
            public float Blend_Basic_AlphaRef;
            [FieldOffset(1640)]
            public AlphaTestType Blend_Basic_AlphaTestType;
            /// <summary>
            /// AlphaTest at 1636, AlphaTestType at 1640 and AlphaRef at 1644 are three independent
            /// slots. The struct does not tie their values together.
            /// </summary>
            [FieldOffset(1636)]
            public bool Blend_Basic_AlphaTest;
            [FieldOffset(1632)]
            public int Blend_Basic_StartTimeRange;
            [FieldOffset(1616)]
            public PODCurve Blend_Basic_Curve;
            /// <summary>
            /// Blend_Basic_Range at 1608 needs 4 bytes, so the bytes from 1612 to 1615 are covered
            /// by no field before the curve at 1616.
            /// </summary>
            [FieldOffset(1608)]
            public float Blend_Basic_Range;
            [FieldOffset(1604)]
            public float Blend_Basic_Alpha;
            [FieldOffset(1600)]
            public BlendAlphaType Blend_Basic_BlendAlphaType;
            [FieldOffset(1596)]
            public BlendType Blend_Basic_BlendType;
            /// <summary>
            /// The blend group runs from this module index at 1592 up to 1635, followed by the
            /// alpha test fields.
            /// </summary>
            [FieldOffset(1592)]
            public int Blend_Basic_ModuleIndex;
            [FieldOffset(1576)]
            public PODCurve Color_VertexRightBottom_Curve;
            [FieldOffset(1568)]
            public bool Color_VertexRightBottom_RandomChannelSync;
            [FieldOffset(1552)]
            public PODColorRGBA Color_VertexRightBottom_Range;
            [FieldOffset(1536)]
            public PODColorRGBA Color_VertexRightBottom_Value;
            [FieldOffset(1520)]
            public PODCurve Color_VertexLeftBottom_Curve;
            [FieldOffset(1512)]
            public bool Color_VertexLeftBottom_RandomChannelSync;
            [FieldOffset(1496)]
            public PODColorRGBA Color_VertexLeftBottom_Range;
            [FieldOffset(1480)]
            public PODColorRGBA Color_VertexLeftBottom_Value;
            [FieldOffset(1464)]
            public PODCurve Color_VertexRightTop_Curve;
            [FieldOffset(1456)]
            public bool Color_VertexRightTop_RandomChannelSync;
            [FieldOffset(1440)]
            public PODColorRGBA Color_VertexRightTop_Range;
            [FieldOffset(1424)]
            public PODColorRGBA Color_VertexRightTop_Value;
            [FieldOffset(1408)]
            public PODCurve Color_VertexLeftTop_Curve;
            [FieldOffset(1400)]
            public bool Color_VertexLeftTop_RandomChannelSync;
            [FieldOffset(1384)]
            public PODColorRGBA Color_VertexLeftTop_Range;
            [FieldOffset(1368)]
            public PODColorRGBA Color_VertexLeftTop_Value;
            [FieldOffset(1352)]
            public PODCurve Color_Center_Curve;
            [FieldOffset(1344)]
            public bool Color_Center_RandomChannelSync;
            [FieldOffset(1328)]
            public PODColorRGBA Color_Center_Range;
            /// <summary>
            /// Each colour point (Center, LeftTop, RightTop, LeftBottom, RightBottom) spans 56
            /// bytes: Value 16, Range 16, an 8-byte slot for the RandomChannelSync bool, then a
            /// 16-byte curve. So Center starts at 1312, LeftTop at 1368, and RightBottom's curve
            /// ends at 1592.
            /// </summary>
            [FieldOffset(1312)]
            public PODColorRGBA Color_Center_Value;
            [FieldOffset(1309)]
            public bool Color_Basic_RandomSync;
            /// <summary>
            /// Flat at 1308 and RandomSync at 1309 are one-byte bools sharing a single 4-byte slot
            /// before Center_Value at 1312.
            /// </summary>
            [FieldOffset(1308)]
            public bool Color_Basic_Flat;
            [FieldOffset(1304)]
            public ColorType Color_Basic_ColorType;
            /// <summary>
            /// The colour group starts with this module index at 1300, directly after the last
            /// Field slot at 1296.
            /// </summary>
            [FieldOffset(1300)]
            public int Color_ModuleIndex;
            /// <summary>
            /// A one-byte bool at 1296 that closes the Field group.
            /// </summary>
            [FieldOffset(1296)]
            public bool Field_Option_OldV16Compatible;
            [FieldOffset(1292)]
            public float Field_Option_Noise;
            [FieldOffset(1288)]
            public FieldInfluenceType Field_Influence_FieldInfluenceType;
            [FieldOffset(1272)]
            public PODCurve Field_CenterPosition_Curve;
            [FieldOffset(1260)]
            public PODVector3 Field_CenterPosition_Initial;
            [FieldOffset(1256)]
            public FieldPositionType Field_CenterPosition_FieldPositionType;
            [FieldOffset(1240)]
            public PODCurve Field_Direction_Curve;
            [FieldOffset(1224)]
            public PODVector3 Field_Direction_Range;
            [FieldOffset(1212)]
            public PODVector3 Field_Direction_Initial;
            [FieldOffset(1208)]
            public FieldDirectionType Field_Direction_FieldDirectionType;
            [FieldOffset(1192)]
            public PODCurve Field_Area_Curve3d;
            /// <summary>
            /// The area is stored in two separate forms: a float at 1152 with a curve at 1160, and
            /// a vector at 1176 with a curve at 1192. Writing one form does not update the other.
            /// </summary>
            [FieldOffset(1176)]
            public PODVector3 Field_Area_Initial3d;
            [FieldOffset(1160)]
            public PODCurve Field_Area_Curve;
            /// <summary>
            /// The float at 1152 leaves the bytes from 1156 to 1159 covered by no field before the
            /// curve at 1160.
            /// </summary>
            [FieldOffset(1152)]
            public float Field_Area_Initial;
            [FieldOffset(1148)]
            public FieldAreaType Field_Area_FieldAreaType;
            [FieldOffset(1144)]
            public float Field_Magnitude_Damp;
            [FieldOffset(1128)]
            public PODCurve Field_Magnitude_Curve;
            [FieldOffset(1124)]
            public float Field_Magnitude_Initial;
            [FieldOffset(1121)]
            public bool Field_Magnitude_CentripetalForce;
            /// <summary>
            /// ScaleInfluence at 1120 and CentripetalForce at 1121 share one 4-byte slot, one byte
            /// each, before Magnitude_Initial at 1124.
            /// </summary>
            [FieldOffset(1120)]
            public bool Field_Magnitude_ScaleInfluence;
            [FieldOffset(1116)]
            public FieldMagnitudeType Field_Magnitude_FieldMagnitudeType;
            /// <summary>
            /// A 12-byte vector at 1104 that ends at 1116, where the magnitude type begins.
            /// </summary>
            [FieldOffset(1104)]
            public PODVector3 Field_Judge_Reflection;
            [FieldOffset(1088)]
            public PODCurve Field_Slope_Curve;
            [FieldOffset(1076)]
            public PODVector3 Field_Slope_Initial;
            [FieldOffset(1072)]
            public FieldCollisionSlopeType Field_Slope_FieldCollisionSlopeType;
            [FieldOffset(1056)]
            public PODCurve Field_Axis_Curve;
            [FieldOffset(1044)]
            public PODVector3 Field_Axis_Initial;
            [FieldOffset(1040)]
            public FieldAxisType Field_Axis_FieldAxisType;
            [FieldOffset(1024)]
            public PODCurve Field_Position_Curve;
            [FieldOffset(1008)]
            public PODVector3 Field_Position_Initial;
            [FieldOffset(1004)]
            public FieldPosType Field_Position_FieldPosType;
            /// <summary>
            /// Two distinct slots of the same FieldPosType enum, at 1000 and 1004. Changing one
            /// leaves the other untouched.
            /// </summary>
            [FieldOffset(1000)]
            public FieldPosType Field_Position_FieldGoalPositionType;
            [FieldOffset(984)]
            public PODCurve Field_Size_Curve;
            [FieldOffset(972)]
            public PODVector3 Field_Size_Initial;
            [FieldOffset(968)]
            public FieldCollisionSizeType Field_Size_FieldCollisionSizeType;
            [FieldOffset(964)]
            public FieldJudgeType Field_Basic_FieldJudgeType;
            [FieldOffset(960)]
            public FieldPlaneShapeType Field_Basic_FieldPlaneShapeType;
            [FieldOffset(956)]
            public FieldPlaneType Field_Basic_FieldPlaneType;
            /// <summary>
            /// Four Field_Basic enums take consecutive slots from 952 to 967, separate from
            /// Field_Basic_FieldGoalShapeType at 864.
            /// </summary>
            [FieldOffset(952)]
            public FieldCollisionShapeType Field_Basic_FieldCollisionShapeType;
            [FieldOffset(948)]
            public float Field_Term_End;
            [FieldOffset(944)]
            public float Field_Term_Start;
            [FieldOffset(940)]
            public float Field_VerticalArea_EndAngle;
            [FieldOffset(936)]
            public float Field_VerticalArea_StartAngle;
            [FieldOffset(932)]
            public float Field_HorizontalArea_EndAngle;
            [FieldOffset(928)]
            public float Field_HorizontalArea_StartAngle;
            [FieldOffset(916)]
            public PODVector3 Field_Area_Scale;
            [FieldOffset(904)]
            public PODVector3 Field_Area_Slope;
            [FieldOffset(892)]
            public PODVector3 Field_Area_Outside;
            /// <summary>
            /// The Field area fields from 872 to 943 sit exactly 568 bytes above their
            /// GenerateShape counterparts. For example, Area_Inside is at 888 and 320, and
            /// HorizontalArea_StartAngle is at 928 and 360. The Goal group has no Slope vector, so
            /// its Scale follows Outside directly at 3016.
            /// </summary>
            [FieldOffset(888)]
            public float Field_Area_Inside;
            [FieldOffset(880)]
            public PODStringHolder Field_Basic_ModelName;
            [FieldOffset(872)]
            public PODStringHolder Field_Basic_ModelRelativePath;
            [FieldOffset(864)]
            public FieldGoalShapeType Field_Basic_FieldGoalShapeType;
            /// <summary>
            /// Every Scale vector slot is followed directly by a single float with the same name
            /// plus X. For example, Value_Initial at 704 is followed by Value_InitialX at 716.
            /// Every curve is paired with a CurveX slot 16 bytes later.
            /// </summary>
            [FieldOffset(860)]
            public float Scale_Acceleration_RangeX;
            [FieldOffset(848)]
            public PODVector3 Scale_Acceleration_Range;
            [FieldOffset(844)]
            public float Scale_Acceleration_InitialX;
            [FieldOffset(832)]
            public PODVector3 Scale_Acceleration_Initial;
            [FieldOffset(816)]
            public PODCurve Scale_Speed_CurveX;
            [FieldOffset(800)]
            public PODCurve Scale_Speed_Curve;
            [FieldOffset(796)]
            public float Scale_Speed_RangeX;
            [FieldOffset(784)]
            public PODVector3 Scale_Speed_Range;
            [FieldOffset(780)]
            public float Scale_Speed_InitialX;
            [FieldOffset(768)]
            public PODVector3 Scale_Speed_Initial;
            [FieldOffset(752)]
            public PODCurve Scale_Value_CurveX;
            [FieldOffset(736)]
            public PODCurve Scale_Value_Curve;
            [FieldOffset(732)]
            public float Scale_Value_RangeX;
            [FieldOffset(720)]
            public PODVector3 Scale_Value_Range;
            [FieldOffset(716)]
            public float Scale_Value_InitialX;
            [FieldOffset(704)]
            public PODVector3 Scale_Value_Initial;
            [FieldOffset(700)]
            public bool Scale_Basic_Square;
            [FieldOffset(696)]
            public ScaleType Scale_Basic_ScaleType;
            [FieldOffset(692)]
            public int ScaleX_ModuleIndex;
            /// <summary>
            /// Scale has two module indices, Scale_ModuleIndex at 688 and ScaleX_ModuleIndex at
            /// 692, one for the vector slots and one for the X slots by name.
            /// </summary>
            [FieldOffset(688)]
            public int Scale_ModuleIndex;
            [FieldOffset(684)]
            public float Rotate_Acceleration_RangeX;
            [FieldOffset(672)]
            public PODVector3 Rotate_Acceleration_Range;
            [FieldOffset(668)]
            public float Rotate_Acceleration_InitialX;
            [FieldOffset(656)]
            public PODVector3 Rotate_Acceleration_Initial;
            [FieldOffset(640)]
            public PODCurve Rotate_Speed_CurveX;
            [FieldOffset(624)]
            public PODCurve Rotate_Speed_Curve;
            [FieldOffset(620)]
            public float Rotate_Speed_RangeX;
            [FieldOffset(608)]
            public PODVector3 Rotate_Speed_Range;
            [FieldOffset(604)]
            public float Rotate_Speed_InitialX;
            [FieldOffset(592)]
            public PODVector3 Rotate_Speed_Initial;
            [FieldOffset(576)]
            public PODCurve Rotate_Value_CurveX;
            [FieldOffset(560)]
            public PODCurve Rotate_Value_Curve;
            /// <summary>
            /// Rotate_Value_RangeX at 552 needs 4 bytes, so the bytes from 556 to 559 are covered
            /// by no field before Rotate_Value_Curve at 560.
            /// </summary>
            [FieldOffset(552)]
            public float Rotate_Value_RangeX;
            [FieldOffset(540)]
            public PODVector3 Rotate_Value_Range;
            [FieldOffset(536)]
            public float Rotate_Value_InitialX;
            [FieldOffset(524)]
            public PODVector3 Rotate_Value_Initial;
            [FieldOffset(520)]
            public RotateType Rotate_Basic_RotateType;
            /// <summary>
            /// Rotate repeats the vector-plus-X pattern of Scale but has only this one module index
            /// at 516, followed by RotateType at 520.
            /// </summary>
            [FieldOffset(516)]
            public int Rotate_ModuleIndex;
            [FieldOffset(512)]
            public float Translate_Noise_Frequency;
            [FieldOffset(508)]
            public float Translate_Noise_Scale;
            [FieldOffset(504)]
            public float Translate_Noise_StartRate;
            [FieldOffset(500)]
            public float Translate_Deceleration_Value;
            /// <summary>
            /// After the Value, Speed and Acceleration vectors come the gravity vector at 488, a
            /// deceleration float at 500, and three noise floats at 504 to 515, which close the
            /// group.
            /// </summary>
            [FieldOffset(488)]
            public PODVector3 Translate_Gravity_Value;
            [FieldOffset(476)]
            public PODVector3 Translate_Acceleration_Range;
            [FieldOffset(464)]
            public PODVector3 Translate_Acceleration_Initial;
            [FieldOffset(448)]
            public PODCurve Translate_Speed_Curve;
            [FieldOffset(436)]
            public PODVector3 Translate_Speed_Range;
            [FieldOffset(424)]
            public PODVector3 Translate_Speed_Initial;
            [FieldOffset(408)]
            public PODCurve Translate_Value_Curve;
            [FieldOffset(396)]
            public PODVector3 Translate_Value_Range;
            [FieldOffset(384)]
            public PODVector3 Translate_Value_Initial;
            [FieldOffset(380)]
            public TranslateType Translate_Basic_TranslateType;
            /// <summary>
            /// The Translate group starts at 376 and has no X-suffixed slots, unlike Rotate and
            /// Scale.
            /// </summary>
            [FieldOffset(376)]
            public int Translate_ModuleIndex;
            [FieldOffset(372)]
            public float GenerateShape_VerticalArea_EndAngle;
            [FieldOffset(368)]
            public float GenerateShape_VerticalArea_StartAngle;
            [FieldOffset(364)]
            public float GenerateShape_HorizontalArea_EndAngle;
            [FieldOffset(360)]
            public float GenerateShape_HorizontalArea_StartAngle;
            [FieldOffset(348)]
            public PODVector3 GenerateShape_Area_Scale;
            [FieldOffset(336)]
            public PODVector3 GenerateShape_Area_Slope;
            [FieldOffset(324)]
            public PODVector3 GenerateShape_Area_Outside;
            [FieldOffset(320)]
            public float GenerateShape_Area_Inside;
            [FieldOffset(312)]
            public PODStringHolder GenerateShape_Basic_ModelName;
            [FieldOffset(304)]
            public PODStringHolder GenerateShape_Basic_ModelRelativePath;
            [FieldOffset(296)]
            public bool GenerateShape_Basic_Normal;
            [FieldOffset(292)]
            public GenerateShapePickedPointType GenerateShape_Basic_PickedPointType;
            [FieldOffset(288)]
            public bool GenerateShape_Basic_Display;
            [FieldOffset(284)]
            public GenerateShapeType GenerateShape_Basic_GenerateShapeType;
            [FieldOffset(280)]
            public int GenerateShape_ModuleIndex;
            /// <summary>
            /// The curve at 264 has 16 bytes up to GenerateShape_ModuleIndex at 280, which starts
            /// the next group.
            /// </summary>
            [FieldOffset(264)]
            public PODCurve Generate_Timing_Timing;
            [FieldOffset(260)]
            public int Generate_Timing_RepeatCount;
            /// <summary>
            /// This bool at 256 and Generate_Constant_EndlessRepeat at 240 are separate flags, one
            /// for the timing settings and one for the constant settings.
            /// </summary>
            [FieldOffset(256)]
            public bool Generate_Timing_EndlessRepeat;
            [FieldOffset(252)]
            public int Generate_Constant_IntervalRange;
            [FieldOffset(248)]
            public int Generate_Constant_Interval;
            [FieldOffset(244)]
            public int Generate_Constant_RepeatTime;
            [FieldOffset(240)]
            public bool Generate_Constant_EndlessRepeat;
            [FieldOffset(236)]
            public int Generate_Constant_GenerateTime;
            [FieldOffset(232)]
            public float Generate_Constant_GenerateInterval;
            [FieldOffset(228)]
            public int Generate_Constant_GenerateCount;
            [FieldOffset(224)]
            public int Generate_Basic_RandomSeed;
            /// <summary>
            /// The seed type at 220 and the seed value at 224 are separate slots. The struct stores
            /// the seed whatever the type says.
            /// </summary>
            [FieldOffset(220)]
            public RandomSeedType Generate_Basic_RandomSeedType;
            [FieldOffset(216)]
            public GenerateType Generate_Basic_GenerateType;
            [FieldOffset(212)]
            public float Basic_ParentNodeInfluence_ParentColorRate;
            [FieldOffset(208)]
            public float Basic_ParentNodeInfluence_ParentAlphaRate;
            [FieldOffset(204)]
            public AlphaParentNodeInfluenceType Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType;
            [FieldOffset(200)]
            public ScaleFieldParentNodeInfluenceType Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType;
            [FieldOffset(196)]
            public RotateFieldParentNodeInfluenceType Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType;
            [FieldOffset(192)]
            public TranslateFieldParentNodeInfluenceType Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType;
            [FieldOffset(188)]
            public MatrixParentNodeInfluenceType Basic_ParentNodeInfluence_MatrixParentNodeInfluenceType;
            [FieldOffset(184)]
            public ScaleParentNodeInfluenceType Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType;
            [FieldOffset(180)]
            public RotateParentNodeInfluenceType Basic_ParentNodeInfluence_RotateParentNodeInfluenceType;
            [FieldOffset(176)]
            public TranslateParentNodeInfluenceType Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType;
            /// <summary>
            /// The parent-influence group runs from this module index at 172 up to the colour rate
            /// float at 212.
            /// </summary>
            [FieldOffset(172)]
            public int Basic_ParentNodeInfluence_ModuleIndex;
            [FieldOffset(168)]
            public float Basic_Basic_ForcedInheritScale;
            [FieldOffset(160)]
            public PODStringHolder Basic_Basic_ReferenceNodeName;
            [FieldOffset(152)]
            public PODStringHolder Basic_Basic_ReferenceNodeRelativePath;
            [FieldOffset(151)]
            public bool Basic_Basic_Version1_6;
            /// <summary>
            /// Four one-byte bools packed into 148 to 151: WholeZSort, PrioritySort, Version1_5 and
            /// Version1_6. Each can be set without touching the others.
            /// </summary>
            [FieldOffset(150)]
            public bool Basic_Basic_Version1_5;
            [FieldOffset(149)]
            public bool Basic_Basic_PrioritySort;
            [FieldOffset(148)]
            public bool Basic_Basic_WholeZSort;
            [FieldOffset(144)]
            public int Basic_Basic_AdvancedFrame;
            /// <summary>
            /// The pointer gets 16 bytes up to AdvancedFrame at 144. This is room enough for a
            /// pointer on both 32-bit and 64-bit processes, so the later offsets do not change with
            /// the process's bitness.
            /// </summary>
            [FieldOffset(128)]
            public void* Basic_Basic_UserData;
            /// <summary>
            /// ZSort is a one-byte bool at 124. It is not part of the packed flags at 148.
            /// </summary>
            [FieldOffset(124)]
            public bool Basic_Basic_ZSort;
            [FieldOffset(120)]
            public float Basic_Basic_SortPriority;
            [FieldOffset(116)]
            public ExpirationType Basic_Basic_ExpirationType;
            [FieldOffset(112)]
            public bool Basic_Basic_LifeEndlessRepeat;
            [FieldOffset(108)]
            public int Basic_Basic_LifeRange;
            [FieldOffset(104)]
            public int Basic_Basic_Life;
            [FieldOffset(100)]
            public int Basic_Basic_RootLife;
            [FieldOffset(96)]
            public int Basic_Basic_ActiveStartRange;
            [FieldOffset(92)]
            public int Basic_Basic_ActiveStart;
            [FieldOffset(88)]
            public bool Basic_Basic_AreaDisplay;
            [FieldOffset(84)]
            public FieldType Basic_Basic_FieldType;
            [FieldOffset(80)]
            public ObjectType Basic_Basic_ObjectType;
            [FieldOffset(76)]
            public Image2dType Basic_Basic_Image2dType;
            [FieldOffset(72)]
            public EmitterType Basic_Basic_EmitterType;
            [FieldOffset(64)]
            public PODStringHolder Basic_Preview_ModelAttachName;
            /// <summary>
            /// The bool at 56 leaves the bytes up to 63 covered by no field, so the attach name
            /// starts 8-aligned at 64.
            /// </summary>
            [FieldOffset(56)]
            public bool Basic_Preview_ModelAttach;
            [FieldOffset(52)]
            public float Basic_Meta_PreviewScale;
            [FieldOffset(40)]
            public PODVector3 Basic_Meta_PreviewOffset;
            [FieldOffset(36)]
            public int Basic_Meta_TotalLife;
            [FieldOffset(32)]
            public int Basic_Meta_OptimizeBit;
            [FieldOffset(28)]
            public NodeType Basic_Meta_NodeType;
            /// <summary>
            /// Display at 24 and Enable at 25 share one 4-byte slot before NodeType at 28.
            /// </summary>
            [FieldOffset(25)]
            public bool Basic_Meta_Enable;
            [FieldOffset(24)]
            public bool Basic_Meta_Display;
            /// <summary>
            /// The node colour takes 16 bytes, from 8 to 23.
            /// </summary>
            [FieldOffset(8)]
            public PODColorRGBA Basic_Meta_NodeColor;
            /// <summary>
            /// The name sits at offset 0, so a pointer to a NativeData is also a pointer to this
            /// first PODStringHolder.
            /// </summary>
            [FieldOffset(0)]
            public PODStringHolder Basic_Meta_Name;
            /// <summary>
            /// Like Basic_Basic_UserData, this pointer gets 16 bytes, from 3168 up to the declared
            /// Size of 3184.
            /// </summary>
            [FieldOffset(3168)]
            public void* ChildArray;
        }
    }
}
