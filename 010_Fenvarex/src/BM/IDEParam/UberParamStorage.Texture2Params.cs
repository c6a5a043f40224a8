/*
 * Exposes the second texture layer's scale, rotate, translate, color scale, animation pattern,
 * pivot and picture settings as public properties of UberParamStorage, along with three Texture1
 * scale members. Each property forwards get and set to the Content of a backing field with the
 * same name plus a trailing underscore. Attributes on each property carry the editor grouping with
 * Japanese and English labels, the XML element name used by XmlSerializer, the motion-type values
 * the member is tagged for, the emitter kinds it is listed under, and numeric and curve settings.
 * No property here checks, clamps or converts a value.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IDEParam
{
	public partial class UberParamStorage : IDisposable
	{
    /// <summary>
    /// The Scale value is either an Initial/Range pair, tagged for Texture2_Scale_MotionType 0, 1
    /// and 3, or a Curve tagged only for 2. For any one motion type, only one of the two forms is
    /// tagged. In every member here, the third GroupUnitParameter argument, the XmlElement name and
    /// the property name are the same string. XmlSerializer reads and writes the XmlElement string,
    /// so changing it means existing files no longer fill this property.
    /// </summary>
    [GroupUnitParameter( "Texture2Scale", "Value", "Texture2_Scale_Value_Initial", "テクスチャ２拡縮", "Texture 2 Scale", "値", "Value", "初期値", "Initial" )]
    [XmlElement( "Texture2_Scale_Value_Initial" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Scale_MotionType", 0, 1, 3 )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
	public Vector3 Texture2_Scale_Value_Initial
	{
		// Reads the backing field's Content on every call and keeps no copy, so a get always
		// reflects the last set made through this property or the field.
		get { return Texture2_Scale_Value_Initial_.Content; }
		// Stores the value straight into the backing field with no range or null check. This holds
		// for every setter in this class part.
		set { Texture2_Scale_Value_Initial_.Content = value; }
	}
    /// <summary>
    /// The partner of Texture2_Scale_Value_Initial, under the same motion-type filter. Its labels
    /// mark it as the random width applied around that initial value.
    /// </summary>
    [GroupUnitParameter( "Texture2Scale", "Value", "Texture2_Scale_Value_Range", "テクスチャ２拡縮", "Texture 2 Scale", "値", "Value", "ランダム幅", "Random" )]
    [XmlElement( "Texture2_Scale_Value_Range" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Scale_MotionType", 0, 1, 3 )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
	public Vector3 Texture2_Scale_Value_Range
	{
		get { return Texture2_Scale_Value_Range_.Content; }
		set { Texture2_Scale_Value_Range_.Content = value; }
	}
    /// <summary>
    /// Stands in for the Initial/Range pair when Texture2_Scale_MotionType is 2. TypeFilter names
    /// the motion-type member as a plain string that the compiler does not check, so renaming that
    /// member means editing every such string by hand.
    /// </summary>
    [GroupUnitParameter( "Texture2Scale", "Value", "Texture2_Scale_Value_Curve", "テクスチャ２拡縮", "Texture 2 Scale", "値", "Value", "カーブ", "Curve" )]
    [XmlElement( "Texture2_Scale_Value_Curve" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Scale_MotionType", 2 )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
	public Curve<Vector3> Texture2_Scale_Value_Curve
	{
		get { return Texture2_Scale_Value_Curve_.Content; }
		set { Texture2_Scale_Value_Curve_.Content = value; }
	}
    /// <summary>
    /// Texture2Rotate splits into Value, Speed and Acceleration sub-groups. Tracing the TypeFilter
    /// values by motion type: 0 tags Value Initial and Range. 1 tags those plus Speed Initial,
    /// Speed Range and both Acceleration members. 2 tags only Value Curve. 3 tags Value Initial,
    /// Value Range, Speed Range and Speed Curve.
    /// </summary>
    [GroupUnitParameter( "Texture2Rotate", "Value", "Texture2_Rotate_Value_Initial", "テクスチャ２回転", "Texture 2 Rotate", "値", "Value", "初期値", "Initial" )]
    [XmlElement( "Texture2_Rotate_Value_Initial" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Rotate_MotionType", 0, 1, 3 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Rotate_Value_Initial
	{
		get { return Texture2_Rotate_Value_Initial_.Content; }
		set { Texture2_Rotate_Value_Initial_.Content = value; }
	}
    /// <summary>
    /// Under the same 0, 1 and 3 filter as Value Initial, so the pair is always tagged together.
    /// </summary>
    [GroupUnitParameter( "Texture2Rotate", "Value", "Texture2_Rotate_Value_Range", "テクスチャ２回転", "Texture 2 Rotate", "値", "Value", "ランダム幅", "Random" )]
    [XmlElement( "Texture2_Rotate_Value_Range" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Rotate_MotionType", 0, 1, 3 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Rotate_Value_Range
	{
		get { return Texture2_Rotate_Value_Range_.Content; }
		set { Texture2_Rotate_Value_Range_.Content = value; }
	}
    /// <summary>
    /// The only Texture2Rotate member tagged for motion type 2, so under that type the rotation
    /// value is given by this curve alone.
    /// </summary>
    [GroupUnitParameter( "Texture2Rotate", "Value", "Texture2_Rotate_Value_Curve", "テクスチャ２回転", "Texture 2 Rotate", "値", "Value", "カーブ", "Curve" )]
    [XmlElement( "Texture2_Rotate_Value_Curve" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Rotate_MotionType", 2 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Curve<Vector3> Texture2_Rotate_Value_Curve
	{
		get { return Texture2_Rotate_Value_Curve_.Content; }
		set { Texture2_Rotate_Value_Curve_.Content = value; }
	}
    /// <summary>
    /// Tagged for motion type 1 only. Its partner Speed Range is tagged for 1 and 3, so under type
    /// 3 the range is paired with Speed Curve instead of with this initial value.
    /// </summary>
    [GroupUnitParameter( "Texture2Rotate", "Speed", "Texture2_Rotate_Speed_Initial", "テクスチャ２回転", "Texture 2 Rotate", "速度", "Speed", "初期値", "Initial" )]
    [XmlElement( "Texture2_Rotate_Speed_Initial" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Rotate_MotionType", 1 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Rotate_Speed_Initial
	{
		get { return Texture2_Rotate_Speed_Initial_.Content; }
		set { Texture2_Rotate_Speed_Initial_.Content = value; }
	}
    /// <summary>
    /// Tagged for both 1 and 3. Motion type 1 pairs it with Speed Initial, and type 3 pairs it with
    /// Speed Curve.
    /// </summary>
    [GroupUnitParameter( "Texture2Rotate", "Speed", "Texture2_Rotate_Speed_Range", "テクスチャ２回転", "Texture 2 Rotate", "速度", "Speed", "ランダム幅", "Random" )]
    [XmlElement( "Texture2_Rotate_Speed_Range" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Rotate_MotionType", 1, 3 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Rotate_Speed_Range
	{
		get { return Texture2_Rotate_Speed_Range_.Content; }
		set { Texture2_Rotate_Speed_Range_.Content = value; }
	}
    /// <summary>
    /// Tagged for motion type 3, the same type that keeps Value Initial and Range. The Value Curve,
    /// by contrast, is tagged for 2.
    /// </summary>
    [GroupUnitParameter( "Texture2Rotate", "Speed", "Texture2_Rotate_Speed_Curve", "テクスチャ２回転", "Texture 2 Rotate", "速度", "Speed", "カーブ", "Curve" )]
    [XmlElement( "Texture2_Rotate_Speed_Curve" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Rotate_MotionType", 3 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Curve<Vector3> Texture2_Rotate_Speed_Curve
	{
		get { return Texture2_Rotate_Speed_Curve_.Content; }
		set { Texture2_Rotate_Speed_Curve_.Content = value; }
	}
    /// <summary>
    /// Acceleration Initial and Range are both tagged for motion type 1 only. That is the one type
    /// under which the speed pair and the acceleration pair are tagged together.
    /// </summary>
    [GroupUnitParameter( "Texture2Rotate", "Acceleration", "Texture2_Rotate_Acceleration_Initial", "テクスチャ２回転", "Texture 2 Rotate", "加速度", "Acceleration", "初期値", "Initial" )]
    [XmlElement( "Texture2_Rotate_Acceleration_Initial" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Rotate_MotionType", 1 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Rotate_Acceleration_Initial
	{
		get { return Texture2_Rotate_Acceleration_Initial_.Content; }
		set { Texture2_Rotate_Acceleration_Initial_.Content = value; }
	}
    [GroupUnitParameter( "Texture2Rotate", "Acceleration", "Texture2_Rotate_Acceleration_Range", "テクスチャ２回転", "Texture 2 Rotate", "加速度", "Acceleration", "ランダム幅", "Random" )]
    [XmlElement( "Texture2_Rotate_Acceleration_Range" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Rotate_MotionType", 1 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Rotate_Acceleration_Range
	{
		get { return Texture2_Rotate_Acceleration_Range_.Content; }
		set { Texture2_Rotate_Acceleration_Range_.Content = value; }
	}
    /// <summary>
    /// Texture2Translate has the same sub-groups and the same Value Initial, Speed and Acceleration
    /// filters as Texture2Rotate, with Move as its English group label.
    /// </summary>
    [GroupUnitParameter( "Texture2Translate", "Value", "Texture2_Translate_Value_Initial", "テクスチャ２移動", "Texture 2 Move", "値", "Value", "初期値", "Initial" )]
    [XmlElement( "Texture2_Translate_Value_Initial" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Translate_MotionType", 0, 1, 3 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Translate_Value_Initial
	{
		get { return Texture2_Translate_Value_Initial_.Content; }
		set { Texture2_Translate_Value_Initial_.Content = value; }
	}
    /// <summary>
    /// Tagged for motion types 0, 1, 2 and 3, whereas the Rotate and Scale value ranges leave out
    /// 2. Under type 2, the tagged Value members are this range and Value Curve, and Value Initial
    /// is not tagged.
    /// </summary>
    [GroupUnitParameter( "Texture2Translate", "Value", "Texture2_Translate_Value_Range", "テクスチャ２移動", "Texture 2 Move", "値", "Value", "ランダム幅", "Random" )]
    [XmlElement( "Texture2_Translate_Value_Range" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Translate_MotionType", 0, 1, 2, 3 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Translate_Value_Range
	{
		get { return Texture2_Translate_Value_Range_.Content; }
		set { Texture2_Translate_Value_Range_.Content = value; }
	}
    /// <summary>
    /// Tagged for motion type 2 only, like the Rotate and Scale value curves.
    /// </summary>
    [GroupUnitParameter( "Texture2Translate", "Value", "Texture2_Translate_Value_Curve", "テクスチャ２移動", "Texture 2 Move", "値", "Value", "カーブ", "Curve" )]
    [XmlElement( "Texture2_Translate_Value_Curve" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Translate_MotionType", 2 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Curve<Vector3> Texture2_Translate_Value_Curve
	{
		get { return Texture2_Translate_Value_Curve_.Content; }
		set { Texture2_Translate_Value_Curve_.Content = value; }
	}
    /// <summary>
    /// Tagged for motion type 1 only, alongside the translate acceleration pair.
    /// </summary>
    [GroupUnitParameter( "Texture2Translate", "Speed", "Texture2_Translate_Speed_Initial", "テクスチャ２移動", "Texture 2 Move", "速度", "Speed", "初期値", "Initial" )]
    [XmlElement( "Texture2_Translate_Speed_Initial" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Translate_MotionType", 1 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Translate_Speed_Initial
	{
		get { return Texture2_Translate_Speed_Initial_.Content; }
		set { Texture2_Translate_Speed_Initial_.Content = value; }
	}
    /// <summary>
    /// Tagged for 1 and 3, so it is tagged both alongside Speed Initial and alongside Speed Curve.
    /// </summary>
    [GroupUnitParameter( "Texture2Translate", "Speed", "Texture2_Translate_Speed_Range", "テクスチャ２移動", "Texture 2 Move", "速度", "Speed", "ランダム幅", "Random" )]
    [XmlElement( "Texture2_Translate_Speed_Range" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Translate_MotionType", 1, 3 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Translate_Speed_Range
	{
		get { return Texture2_Translate_Speed_Range_.Content; }
		set { Texture2_Translate_Speed_Range_.Content = value; }
	}
    /// <summary>
    /// Tagged for motion type 3 only. Together with Speed Range and the Value Initial/Range pair,
    /// it makes up the members tagged for type 3.
    /// </summary>
    [GroupUnitParameter( "Texture2Translate", "Speed", "Texture2_Translate_Speed_Curve", "テクスチャ２移動", "Texture 2 Move", "速度", "Speed", "カーブ", "Curve" )]
    [XmlElement( "Texture2_Translate_Speed_Curve" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Translate_MotionType", 3 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Curve<Vector3> Texture2_Translate_Speed_Curve
	{
		get { return Texture2_Translate_Speed_Curve_.Content; }
		set { Texture2_Translate_Speed_Curve_.Content = value; }
	}
    /// <summary>
    /// Tagged for motion type 1 only, like its Range partner below.
    /// </summary>
    [GroupUnitParameter( "Texture2Translate", "Acceleration", "Texture2_Translate_Acceleration_Initial", "テクスチャ２移動", "Texture 2 Move", "加速度", "Acceleration", "初期値", "Initial" )]
    [XmlElement( "Texture2_Translate_Acceleration_Initial" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Translate_MotionType", 1 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Translate_Acceleration_Initial
	{
		get { return Texture2_Translate_Acceleration_Initial_.Content; }
		set { Texture2_Translate_Acceleration_Initial_.Content = value; }
	}
    /// <summary>
    /// Completes the type 1 set for translate: Value Initial and Range, Speed Initial and Range,
    /// and this acceleration pair.
    /// </summary>
    [GroupUnitParameter( "Texture2Translate", "Acceleration", "Texture2_Translate_Acceleration_Range", "テクスチャ２移動", "Texture 2 Move", "加速度", "Acceleration", "ランダム幅", "Random" )]
    [XmlElement( "Texture2_Translate_Acceleration_Range" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Translate_MotionType", 1 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_Translate_Acceleration_Range
	{
		get { return Texture2_Translate_Acceleration_Range_.Content; }
		set { Texture2_Translate_Acceleration_Range_.Content = value; }
	}
    /// <summary>
    /// Color scale values are ColorRGBA rather than Vector3. The RGB Initial is tagged for
    /// Texture2_Color_Scale_Rgb_MotionType 0 and the RGB Curve for 2. The color scale members in
    /// this part are tagged for 0 or 2 only.
    /// </summary>
    [GroupUnitParameter( "Texture2ColorScale", "Rgb", "Texture2_Color_Scale_Rgb_Value_Initial", "テクスチャ２色スケール", "Texture 2 Color Scale", "ＲＧＢ", "RGB", "初期値", "Initial" )]
    [XmlElement( "Texture2_Color_Scale_Rgb_Value_Initial" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Color_Scale_Rgb_MotionType", 0 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public ColorRGBA Texture2_Color_Scale_Rgb_Value_Initial
	{
		get { return Texture2_Color_Scale_Rgb_Value_Initial_.Content; }
		set { Texture2_Color_Scale_Rgb_Value_Initial_.Content = value; }
	}
    /// <summary>
    /// Passes null to TypeFilter instead of a motion-type member name, as do the pivot point and
    /// picture members below. Its English label reads Range, where the other random-width members
    /// read Random.
    /// </summary>
    [GroupUnitParameter( "Texture2ColorScale", "Rgb", "Texture2_Color_Scale_Rgb_Value_Range", "テクスチャ２色スケール", "Texture 2 Color Scale", "ＲＧＢ", "RGB", "ランダム幅", "Range" )]
    [XmlElement( "Texture2_Color_Scale_Rgb_Value_Range" )]
    [Fenvarex.Util.TypeFilter( null, 0 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public ColorRGBA Texture2_Color_Scale_Rgb_Value_Range
	{
		get { return Texture2_Color_Scale_Rgb_Value_Range_.Content; }
		set { Texture2_Color_Scale_Rgb_Value_Range_.Content = value; }
	}
    /// <summary>
    /// ParameterAddition here receives two ColorRGBA type-name and value pairs instead of nulls:
    /// the first is 0, 0, 0, 1 and the second is 10000 in all four components. The setter still
    /// stores any curve unchanged.
    /// </summary>
    [GroupUnitParameter( "Texture2ColorScale", "Rgb", "Texture2_Color_Scale_Rgb_Value_Curve", "テクスチャ２色スケール", "Texture 2 Color Scale", "ＲＧＢ", "RGB", "カーブ", "Curve" )]
    [XmlElement( "Texture2_Color_Scale_Rgb_Value_Curve" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Color_Scale_Rgb_MotionType", 2 )]
    [ParameterAddition( "Fenvarex.Util.ColorRGBA", new object[] { 0f, 0f, 0f, 1f }, "Fenvarex.Util.ColorRGBA", new object[] { 10000f, 10000f, 10000f, 10000f }, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Curve<ColorRGBA> Texture2_Color_Scale_Rgb_Value_Curve
	{
		// Returns the curve object held by the backing field.
		get { return Texture2_Color_Scale_Rgb_Value_Curve_.Content; }
		set { Texture2_Color_Scale_Rgb_Value_Curve_.Content = value; }
	}
    /// <summary>
    /// The alpha channel has its own Curve&lt;Vector1&gt;, filtered by a separate
    /// Texture2_Color_Scale_Alpha_MotionType set to 2. Its ParameterAddition pairs hold a single
    /// component, 0 and 10000, in the same slots the RGB curve uses.
    /// </summary>
    [GroupUnitParameter( "Texture2ColorScale", "Alpha", "Texture2_Color_Scale_Alpha_Value_Curve", "テクスチャ２色スケール", "Texture 2 Color Scale", "アルファ", "Alpha", "カーブ", "Curve" )]
    [XmlElement( "Texture2_Color_Scale_Alpha_Value_Curve" )]
    [Fenvarex.Util.TypeFilter( "Texture2_Color_Scale_Alpha_MotionType", 2 )]
    [ParameterAddition( "Fenvarex.Math.Vector1", new object[] { 0f }, "Fenvarex.Math.Vector1", new object[] { 10000f }, NumberType.Real, CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Curve<Vector1> Texture2_Color_Scale_Alpha_Value_Curve
	{
		get { return Texture2_Color_Scale_Alpha_Value_Curve_.Content; }
		set { Texture2_Color_Scale_Alpha_Value_Curve_.Content = value; }
	}
    /// <summary>
    /// The animation pattern sits in the Texture2 group under an Animation sub-group rather than a
    /// motion group. It is tagged for Texture_Layer2_TextureAnimationType 1, and its names use the
    /// Texture_Layer2 prefix instead of Texture2.
    /// </summary>
    [GroupUnitParameter( "Texture2", "Animation", "Texture_Layer2_Pattern", "テクスチャ２", "Texture 2", "アニメーション", "Animation", "パターン", "Pattern" )]
    [XmlElement( "Texture_Layer2_Pattern" )]
    [Fenvarex.Util.TypeFilter( "Texture_Layer2_TextureAnimationType", 1 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public TextureClipAnim Texture_Layer2_Pattern
	{
		// Returns the TextureClipAnim held by the backing field; the property does no copying of
		// its own.
		get { return Texture_Layer2_Pattern_.Content; }
		set { Texture_Layer2_Pattern_.Content = value; }
	}
    /// <summary>
    /// Pivot point, picture name and picture relative path form the Basic sub-group of Texture2.
    /// All three use a null TypeFilter name with value 0.
    /// </summary>
    [GroupUnitParameter( "Texture2", "Basic", "Texture2_PivotPoint_Value_Initial", "テクスチャ２", "Texture 2", "基本", "Basic", "中心点", "Pivot Point" )]
    [XmlElement( "Texture2_PivotPoint_Value_Initial" )]
    [Fenvarex.Util.TypeFilter( null, 0 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture2_PivotPoint_Value_Initial
	{
		get { return Texture2_PivotPoint_Value_Initial_.Content; }
		set { Texture2_PivotPoint_Value_Initial_.Content = value; }
	}
    /// <summary>
    /// A string property with the same numeric and curve attribute values as the vector members.
    /// Empty or null strings are forwarded to the backing field without a check.
    /// </summary>
    [GroupUnitParameter( "Texture2", "Basic", "Texture_Layer2_PictureName", "テクスチャ２", "Texture 2", "基本", "Basic", "画像名", "Picture Name" )]
    [XmlElement( "Texture_Layer2_PictureName" )]
    [Fenvarex.Util.TypeFilter( null, 0 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public string Texture_Layer2_PictureName
	{
		get { return Texture_Layer2_PictureName_.Content; }
		set { Texture_Layer2_PictureName_.Content = value; }
	}
    /// <summary>
    /// The only member whose DataNodeParameter lists HideParameter instead of the four
    /// EffectEmitter kinds. It still has its own XML element name and is stored like the others.
    /// </summary>
    [GroupUnitParameter( "Texture2", "Basic", "Texture_Layer2_PictureRelativePath", "テクスチャ２", "Texture 2", "基本", "Basic", "画像相対パス", "Picture Relative Path" )]
    [XmlElement( "Texture_Layer2_PictureRelativePath" )]
    [Fenvarex.Util.TypeFilter( null, 0 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "HideParameter" )]
	public string Texture_Layer2_PictureRelativePath
	{
		get { return Texture_Layer2_PictureRelativePath_.Content; }
		set { Texture_Layer2_PictureRelativePath_.Content = value; }
	}
    /// <summary>
    /// The remaining members belong to Texture1Scale and are filtered by Texture1_Scale_MotionType.
    /// They follow the same layout as the Texture2 rotate and translate speed members: Speed Curve
    /// is tagged for type 3.
    /// </summary>
    [GroupUnitParameter( "Texture1Scale", "Speed", "Texture1_Scale_Speed_Curve", "テクスチャ１拡縮", "Texture 1 Scale", "速度", "Speed", "カーブ", "Curve" )]
    [XmlElement( "Texture1_Scale_Speed_Curve" )]
    [Fenvarex.Util.TypeFilter( "Texture1_Scale_MotionType", 3 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Curve<Vector3> Texture1_Scale_Speed_Curve
	{
		get { return Texture1_Scale_Speed_Curve_.Content; }
		set { Texture1_Scale_Speed_Curve_.Content = value; }
	}
    /// <summary>
    /// Tagged for Texture1_Scale_MotionType 1 only, matching the acceleration members of the
    /// Texture2 groups.
    /// </summary>
    [GroupUnitParameter( "Texture1Scale", "Acceleration", "Texture1_Scale_Acceleration_Initial", "テクスチャ１拡縮", "Texture 1 Scale", "加速度", "Acceleration", "初期値", "Initial" )]
    [XmlElement( "Texture1_Scale_Acceleration_Initial" )]
    [Fenvarex.Util.TypeFilter( "Texture1_Scale_MotionType", 1 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture1_Scale_Acceleration_Initial
	{
		get { return Texture1_Scale_Acceleration_Initial_.Content; }
		set { Texture1_Scale_Acceleration_Initial_.Content = value; }
	}
    /// <summary>
    /// The random-width partner of Texture1_Scale_Acceleration_Initial, under the same type 1
    /// filter and with the same pass-through getter and setter.
    /// </summary>
    [GroupUnitParameter( "Texture1Scale", "Acceleration", "Texture1_Scale_Acceleration_Range", "テクスチャ１拡縮", "Texture 1 Scale", "加速度", "Acceleration", "ランダム幅", "Random" )]
    [XmlElement( "Texture1_Scale_Acceleration_Range" )]
    [Fenvarex.Util.TypeFilter( "Texture1_Scale_MotionType", 1 )]
    [ParameterAddition( null, null, null, null, NumberType.Real,  CurveKindType.Continuance )]
    [DataNodeParameter( "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" )]
	public Vector3 Texture1_Scale_Acceleration_Range
	{
		get { return Texture1_Scale_Acceleration_Range_.Content; }
		set { Texture1_Scale_Acceleration_Range_.Content = value; }
	}
    }
}
