/*
 * Declares the field storage for one part of the disposable `UberParamStorage` class. It is a long
 * run of private, null-initialized slots, each holding a wrapper object: vectors, RGBA colors,
 * strings, curves of several element types, texture patterns and one `UserData`. The slots are
 * grouped by name prefix, followed by a single `GCHandle`. Every wrapper field carries both
 * `[NonSerialized]` and `[XmlIgnore]`, so neither a formatter honoring `SerializableAttribute` nor
 * `XmlSerializer` writes or restores them. Nothing here constructs the wrappers, so any code
 * reading a slot has to cope with null until something assigns it.
 */
using System;
using System.Linq.Expressions;
using Fenvarex.BM.IDEParam;
using System.Xml.Serialization;
using Fenvarex.Math;
using Fenvarex.Util;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Fenvarex.BM.IDEParam
{
    public partial class UberParamStorage : IDisposable
    {
        /// <summary>
        /// Falloff colors are a begin/end pair of `CppColorRGBAWrapper` slots with only an Initial
        /// value and no Range or curve companion. Because `[NonSerialized]` drops the field from
        /// attribute-driven formatters and `[XmlIgnore]` drops it from `XmlSerializer`, a
        /// deserialized instance holds null here and the slot must be reassigned before use.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Falloff_End_Rgb_Value_Initial_ = null;
        /// <summary>
        /// Begin and end are separate slots; nothing in the declarations links them, so keeping
        /// them consistent is left to whatever assigns them.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Falloff_Begin_Rgb_Value_Initial_ = null;
        /// <summary>
        /// The Goal group mixes one Vector3 Initial position, two area vectors and, further down, a
        /// model name/path string pair. Unlike the Field and GenerateShape area sets it has no
        /// Slope slot, so code sharing area logic across these groups cannot assume all three
        /// vectors exist.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Goal_Position_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Goal_Area_Scale_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Goal_Area_Outside_ = null;
        /// <summary>
        /// The model reference is split into a name slot and a relative-path slot; consistency
        /// between the two is kept only by the code that assigns them.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Goal_Basic_ModelName_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Goal_Basic_ModelRelativePath_ = null;
        /// <summary>
        /// Each deformation vertex gets a Range and a Value Vector3, in the order right-bottom,
        /// left-bottom, right-top, left-top. There is no per-vertex curve, unlike the Color vertex
        /// slots further down, which add a ColorRGBA curve to the same Range/Value pair.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Deformation_VertexRightBottom_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Deformation_VertexRightBottom_Value_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Deformation_VertexLeftBottom_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Deformation_VertexLeftBottom_Value_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Deformation_VertexRightTop_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Deformation_VertexRightTop_Value_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Deformation_VertexLeftTop_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Deformation_VertexLeftTop_Value_ = null;
        /// <summary>
        /// This is the only curve in the class parameterized on Vector2. It sits beside a Vector3
        /// Value slot, so the Size curve and the Size value wrapper do not share an element type.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector2> Deformation_Size_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Deformation_Size_Value_ = null;
        /// <summary>
        /// The deformation center stands alone: a single Vector3 with no Range or curve.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Deformation_Basic_CenterPosition_ = null;
        /// <summary>
        /// The Texture2 transform block repeats one shape for Scale, Rotate and Translate.
        /// Acceleration has Range and Initial, while Speed and Value each add a Vector3 curve to
        /// their Range and Initial. That gives eight slots per channel, 3 × 8 = 24 in all. The
        /// Texture1 block below has the same layout, so a new slot in one channel has counterparts
        /// to mirror.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Scale_Acceleration_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Scale_Acceleration_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture2_Scale_Speed_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Scale_Speed_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Scale_Speed_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture2_Scale_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Scale_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Scale_Value_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Rotate_Acceleration_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Rotate_Acceleration_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture2_Rotate_Speed_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Rotate_Speed_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Rotate_Speed_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture2_Rotate_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Rotate_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Rotate_Value_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Translate_Acceleration_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Translate_Acceleration_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture2_Translate_Speed_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Translate_Speed_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Translate_Speed_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture2_Translate_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Translate_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_Translate_Value_Initial_ = null;
        /// <summary>
        /// Texture2 color is split by kind. Alpha is a Vector1 curve with no Initial or Range slot,
        /// while RGB has a ColorRGBA curve plus Range and Initial color wrappers.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector1> Texture2_Color_Scale_Alpha_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Util.ColorRGBA> Texture2_Color_Scale_Rgb_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Texture2_Color_Scale_Rgb_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Texture2_Color_Scale_Rgb_Value_Initial_ = null;
        /// <summary>
        /// The layer pattern uses its own wrapper type, `CppTexturePatternWrapper`, which appears
        /// only here and in the matching Texture1 slot.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppTexturePatternWrapper Texture_Layer2_Pattern_ = null;
        /// <summary>
        /// The pivot has only an Initial Vector3, with no curve or Range slot like the transform
        /// channels above.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture2_PivotPoint_Value_Initial_ = null;
        /// <summary>
        /// The layer-2 picture is named by a name/path string pair, the same two-slot shape used
        /// for model references elsewhere.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Texture_Layer2_PictureName_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Texture_Layer2_PictureRelativePath_ = null;
        /// <summary>
        /// Texture1 repeats the Texture2 layout field for field: the transform channels, the alpha
        /// and RGB color slots, the pattern, the pivot and the picture strings. Each layer has its
        /// own set of fields, and the layers are declared in descending order, layer 2 first.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Scale_Acceleration_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Scale_Acceleration_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture1_Scale_Speed_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Scale_Speed_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Scale_Speed_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture1_Scale_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Scale_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Scale_Value_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Rotate_Acceleration_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Rotate_Acceleration_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture1_Rotate_Speed_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Rotate_Speed_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Rotate_Speed_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture1_Rotate_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Rotate_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Rotate_Value_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Translate_Acceleration_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Translate_Acceleration_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture1_Translate_Speed_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Translate_Speed_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Translate_Speed_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Texture1_Translate_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Translate_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_Translate_Value_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector1> Texture1_Color_Scale_Alpha_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Util.ColorRGBA> Texture1_Color_Scale_Rgb_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Texture1_Color_Scale_Rgb_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Texture1_Color_Scale_Rgb_Value_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppTexturePatternWrapper Texture_Layer1_Pattern_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture1_PivotPoint_Value_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Texture_Layer1_PictureName_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Texture_Layer1_PictureRelativePath_ = null;
        /// <summary>
        /// The ViewModel group adds a motion name to the usual model name/path pair; all three are
        /// independent string slots.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper ViewModel_Basic_MotionName_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper ViewModel_Basic_ModelName_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper ViewModel_Basic_ModelRelativePath_ = null;
        /// <summary>
        /// The Model group holds only the name/path pair, without the ViewModel's motion name.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Model_Basic_ModelName_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Model_Basic_ModelRelativePath_ = null;
        /// <summary>
        /// The distortion displacement-map mid value is a lone Vector3 Initial slot with no Range
        /// or curve.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial_ = null;
        /// <summary>
        /// Specular color is one color wrapper with no curve or Range companion.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Texture_Basic_SpecularColor_ = null;
        /// <summary>
        /// Blend is held only as a Vector1 curve, with no scalar Initial or Range slot.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector1> Blend_Basic_Curve_ = null;
        /// <summary>
        /// Color vertex slots follow the same corner order as the Deformation vertices, but each
        /// corner holds a ColorRGBA curve plus Range and Value color wrappers. The Center block
        /// after the four corners uses the same three-slot shape, making five sets of three.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Util.ColorRGBA> Color_VertexRightBottom_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Color_VertexRightBottom_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Color_VertexRightBottom_Value_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Util.ColorRGBA> Color_VertexLeftBottom_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Color_VertexLeftBottom_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Color_VertexLeftBottom_Value_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Util.ColorRGBA> Color_VertexRightTop_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Color_VertexRightTop_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Color_VertexRightTop_Value_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Util.ColorRGBA> Color_VertexLeftTop_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Color_VertexLeftTop_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Color_VertexLeftTop_Value_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Util.ColorRGBA> Color_Center_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Color_Center_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Color_Center_Value_ = null;
        /// <summary>
        /// The Field group is the least regular. CenterPosition, Slope, Axis, Position and Size are
        /// Vector3 curve/Initial pairs without a Range, and only Direction adds a Range. Standalone
        /// vectors and Vector1 curves sit among them.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Field_CenterPosition_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_CenterPosition_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Field_Direction_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Direction_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Direction_Initial_ = null;
        /// <summary>
        /// Area is stored under two shapes: a Vector3 curve with its Initial3d vector here, and a
        /// separate Vector1 curve below. They are independent slots, so code choosing between them
        /// must read the one it means.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Field_Area_Curve3d_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Area_Initial3d_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector1> Field_Area_Curve_ = null;
        /// <summary>
        /// Magnitude is curve-only: a Vector1 curve with no Initial value.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector1> Field_Magnitude_Curve_ = null;
        /// <summary>
        /// Reflection is a single Vector3 with no curve or Range companion.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Judge_Reflection_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Field_Slope_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Slope_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Field_Axis_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Axis_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Field_Position_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Position_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Field_Size_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Size_Initial_ = null;
        /// <summary>
        /// These Field area vectors (Scale, Slope, Outside) match the GenerateShape set, and have
        /// one more slot than the Goal set, which lacks Slope.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Area_Scale_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Area_Slope_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Field_Area_Outside_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Field_Basic_ModelName_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Field_Basic_ModelRelativePath_ = null;
        /// <summary>
        /// The top-level Scale channel has ten slots: the eight-slot texture layout plus a Vector1
        /// CurveX beside the Vector3 curve for both Speed and Value. Both curves of a level
        /// coexist, and nothing in the declarations says which one applies; that choice belongs to
        /// the code that reads them.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Scale_Acceleration_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Scale_Acceleration_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector1> Scale_Speed_CurveX_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Scale_Speed_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Scale_Speed_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Scale_Speed_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector1> Scale_Value_CurveX_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Scale_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Scale_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Scale_Value_Initial_ = null;
        /// <summary>
        /// Rotate copies the Scale layout exactly, the two CurveX companions included.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Rotate_Acceleration_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Rotate_Acceleration_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector1> Rotate_Speed_CurveX_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Rotate_Speed_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Rotate_Speed_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Rotate_Speed_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector1> Rotate_Value_CurveX_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Rotate_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Rotate_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Rotate_Value_Initial_ = null;
        /// <summary>
        /// Gravity is a single Vector3 value that only the Translate channel has.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Translate_Gravity_Value_ = null;
        /// <summary>
        /// Apart from Gravity, Translate keeps the eight-slot layout with no Vector1 CurveX curves.
        /// Code that walks Scale, Rotate and Translate uniformly has to allow for those two slots
        /// being absent here.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Translate_Acceleration_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Translate_Acceleration_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Translate_Speed_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Translate_Speed_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Translate_Speed_Initial_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector3> Translate_Value_Curve_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Translate_Value_Range_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Translate_Value_Initial_ = null;
        /// <summary>
        /// The shape area vectors mirror the Field area set, and the shape's model name/path pair
        /// follows them.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper GenerateShape_Area_Scale_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper GenerateShape_Area_Slope_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper GenerateShape_Area_Outside_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper GenerateShape_Basic_ModelName_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper GenerateShape_Basic_ModelRelativePath_ = null;
        /// <summary>
        /// Timing is held only as a single Vector1 curve.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppCurveWrapper<Fenvarex.Math.Vector1> Generate_Timing_Timing_ = null;
        /// <summary>
        /// The reference node is named by a name/path string pair, like the model references above;
        /// the two slots are set independently.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Basic_Basic_ReferenceNodeName_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Basic_Basic_ReferenceNodeRelativePath_ = null;
        /// <summary>
        /// `UserData` is the only attributed field not of a Cpp wrapper type. It is still excluded
        /// from both serializers and starts as null.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private UserData Basic_Basic_UserData_ = null;
        /// <summary>
        /// The preview attachment is a single string slot with no relative-path companion, unlike
        /// the name/path pairs elsewhere.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Basic_Preview_ModelAttachName_ = null;
        /// <summary>
        /// The Meta slots hold a Vector3 offset, a color and a name, each in its own wrapper. They
        /// are the last attributed fields, so the null-after-deserialization rule holds for them
        /// too.
        /// </summary>
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppVector3Wrapper Basic_Meta_PreviewOffset_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppColorRGBAWrapper Basic_Meta_NodeColor_ = null;
        [NonSerialized]
        [XmlIgnoreAttribute]
        private CppStringWrapper Basic_Meta_Name_ = null;
        /// <summary>
        /// `GCHandle` is a struct, so it cannot be null. Its default is an unallocated handle whose
        /// `IsAllocated` is false, and calling `Free` in that state throws
        /// `InvalidOperationException`. An allocated handle keeps its target reachable, and if
        /// pinned at a fixed address, until `Free` is called. Unlike the wrapper fields, it carries
        /// neither `[NonSerialized]` nor `[XmlIgnore]`.
        /// </summary>
        private GCHandle childArrayGCHandle;
    }
}
