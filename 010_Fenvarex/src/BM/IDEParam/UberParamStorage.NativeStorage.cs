/*
 * Exposes editor parameters as properties whose values live in one fixed-size unmanaged block laid
 * out as NativeData. Most properties read and write through wrapper objects that hold a pointer to
 * their own slot in that block. The attributes on each property set its XML element name, the node
 * kinds that show it, the type-selector values that make it visible, and its group and labels.
 * Construction allocates or adopts the block, zeroes it, binds every wrapper to its slot, sets
 * defaults and calls AssignToNative. After loading, OnPostLoading calls AssignToNative again,
 * AssignChildArray publishes child blocks to native code, and Dispose releases the block and the
 * pinned child array.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IDEParam
{
public partial class UberParamStorage: IDisposable {

/// <summary>
/// Shown for translate types 1 and 3. The initial speed below is shown for type 1 only.
/// </summary>
[XmlElement("Translate_Speed_Range")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter("Translate_Basic_TranslateType", new int[]{ 1, 3 })]	[GroupUnitParameter("Translate","Speed","Translate_Speed_Range" ,"移動","Move","速度","Speed","ランダム幅","Random")] public Vector3 Translate_Speed_Range { get {return Translate_Speed_Range_.Content;} set {Translate_Speed_Range_.Content = value;} }

/// <summary>
/// Only translate type 1 shows this, though it shares the Translate/Speed group with the range
/// above, which types 1 and 3 show. It is offered on all seven listed node kinds, MassParticle
/// included, and it reads the wrapper bound to the Translate_Speed_Initial slot in the constructor.
/// </summary>
[XmlElement("Translate_Speed_Initial")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter("Translate_Basic_TranslateType", new int[]{ 1 })]	[GroupUnitParameter("Translate","Speed","Translate_Speed_Initial" ,"移動","Move","速度","Speed","初期値","Initial")] public Vector3 Translate_Speed_Initial { get {return Translate_Speed_Initial_.Content;} set {Translate_Speed_Initial_.Content = value;} }

/// <summary>
/// Only the curve mode, type 2, uses this. MassParticle is left out, so that node never offers a
/// curve.
/// </summary>
[XmlElement("Translate_Value_Curve")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter("Translate_Basic_TranslateType", new int[]{ 2 })]	[GroupUnitParameter("Translate","Value","Translate_Value_Curve" ,"移動","Move","値","Value","カーブ","Curve")] public Curve<Vector3> Translate_Value_Curve { get {return Translate_Value_Curve_.Content;} set {Translate_Value_Curve_.Content = value;} }

/// <summary>
/// Listed for all four translate types, so the random range stays visible whatever type is chosen.
/// </summary>
[XmlElement("Translate_Value_Range")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter("Translate_Basic_TranslateType", new int[]{ 0, 1, 2, 3 })]	[GroupUnitParameter("Translate","Value","Translate_Value_Range" ,"移動","Move","値","Value","ランダム幅","Random")] public Vector3 Translate_Value_Range { get {return Translate_Value_Range_.Content;} set {Translate_Value_Range_.Content = value;} }

/// <summary>
/// Types 0, 1 and 3 only. This is the one translate setting that the 2D background node also shows.
/// </summary>
[XmlElement("Translate_Value_Initial")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe", "Image2dNode.BackGround")] [TypeFilter("Translate_Basic_TranslateType", new int[]{ 0, 1, 3 })]	[GroupUnitParameter("Translate","Value","Translate_Value_Initial" ,"移動","Move","値","Value","初期値","Initial")] public Vector3 Translate_Value_Initial { get {return Translate_Value_Initial_.Content;} set {Translate_Value_Initial_.Content = value;} }

/// <summary>
/// Shown only for shape type 4, the same type that enables the model name and path.
/// </summary>
[XmlElement("GenerateShape_Area_Scale")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[]{ 4 })]	[GroupUnitParameter("GenerateShape","Area","GenerateShape_Area_Scale" ,"生成-形状","Generate Shape","範囲","Area","スケール","Scale")] public Vector3 GenerateShape_Area_Scale { get {return GenerateShape_Area_Scale_.Content;} set {GenerateShape_Area_Scale_.Content = value;} }

/// <summary>
/// Shapes 1 to 3 only. MassParticle is excluded here but not from the outside radius.
/// </summary>
[XmlElement("GenerateShape_Area_Slope")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[]{ 1, 2, 3 })]	[GroupUnitParameter("GenerateShape","Area","GenerateShape_Area_Slope" ,"生成-形状","Generate Shape","範囲","Area","傾き","Slope")] public Vector3 GenerateShape_Area_Slope { get {return GenerateShape_Area_Slope_.Content;} set {GenerateShape_Area_Slope_.Content = value;} }

/// <summary>
/// Same shape filter as the slope (types 1 to 3), but MassParticle is in this node list, so on that
/// node the outside radius appears without the slope. The value goes through the wrapper bound to
/// the GenerateShape_Area_Outside slot.
/// </summary>
[XmlElement("GenerateShape_Area_Outside")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[]{ 1, 2, 3 })]	[GroupUnitParameter("GenerateShape","Area","GenerateShape_Area_Outside" ,"生成-形状","Generate Shape","範囲","Area","外半径","Outside")] public Vector3 GenerateShape_Area_Outside { get {return GenerateShape_Area_Outside_.Content;} set {GenerateShape_Area_Outside_.Content = value;} }

/// <summary>
/// Visible for shape type 4 on all seven emitter-like nodes, while its relative-path companion
/// below is hidden. The string is held in a native slot through a string wrapper rather than in a
/// managed field.
/// </summary>
[XmlElement("GenerateShape_Basic_ModelName")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[]{ 4 })]	[GroupUnitParameter("GenerateShape","Basic","GenerateShape_Basic_ModelName" ,"生成-形状","Generate Shape","基本","Basic","モデル名","Model Name")] public string GenerateShape_Basic_ModelName { get {return GenerateShape_Basic_ModelName_.Content;} set {GenerateShape_Basic_ModelName_.Content = value;} }

/// <summary>
/// Hidden from the editor by HideParameter, but still serialized under its XML element alongside
/// the model name.
/// </summary>
[XmlElement("GenerateShape_Basic_ModelRelativePath")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("HideParameter")] [TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[]{ 4 })]	[GroupUnitParameter("GenerateShape","Basic","GenerateShape_Basic_ModelRelativePath" ,"生成-形状","Generate Shape","基本","Basic","モデル相対パス","Model Relative Path")] public string GenerateShape_Basic_ModelRelativePath { get {return GenerateShape_Basic_ModelRelativePath_.Content;} set {GenerateShape_Basic_ModelRelativePath_.Content = value;} }

/// <summary>
/// Integer trigger curve whose default argument is 1f for Vector1. It is shown only when the
/// generate type is 1 and is not offered on MassParticle.
/// </summary>
[XmlElement("Generate_Timing_Timing")] [ParameterAddition("Fenvarex.Math.Vector1" ,new object[]{1f},null,	null,	NumberType.Integer,	CurveKindType.Trigger)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter("Generate_Basic_GenerateType", new int[]{ 1 })]	[GroupUnitParameter("Generate","Timing","Generate_Timing_Timing" ,"生成","Generate","タイミング","Timing","タイミング","Timing")] public Curve<Vector1> Generate_Timing_Timing { get {return Generate_Timing_Timing_.Content;} set {Generate_Timing_Timing_.Content = value;} }

/// <summary>
/// Shown only on reference nodes. A null selector with value 0 means no type setting controls it.
/// </summary>
[XmlElement("Basic_Basic_ReferenceNodeName")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("ObjectNode.Reference")] [TypeFilter(null, new int[]{ 0 })]	[GroupUnitParameter("Basic","Basic","Basic_Basic_ReferenceNodeName" ,"基本設定","Basic","基本","Basic","参照ノード名","Reference \nNode Name")] public string Basic_Basic_ReferenceNodeName { get {return Basic_Basic_ReferenceNodeName_.Content;} set {Basic_Basic_ReferenceNodeName_.Content = value;} }

/// <summary>
/// Hidden like the model path. It is still saved together with the reference node name.
/// </summary>
[XmlElement("Basic_Basic_ReferenceNodeRelativePath")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("HideParameter")] [TypeFilter(null, new int[]{ 0 })]	[GroupUnitParameter("Basic","Basic","Basic_Basic_ReferenceNodeRelativePath" ,"基本設定","Basic","基本","Basic","参照ノード相対パス","Reference Node Relative Path")] public string Basic_Basic_ReferenceNodeRelativePath { get {return Basic_Basic_ReferenceNodeRelativePath_.Content;} set {Basic_Basic_ReferenceNodeRelativePath_.Content = value;} }

/// <summary>
/// Unlike the other properties, this is held directly in a managed field and not through a Content
/// wrapper.
/// </summary>
[XmlElement("Basic_Basic_UserData")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectProject","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter(null, new int[]{ 0 })]	[GroupUnitParameter("Basic","Basic","Basic_Basic_UserData" ,"基本設定","Basic","基本","Basic","ユーザーデータ","Userdata")] public UserData Basic_Basic_UserData { get {return Basic_Basic_UserData_;} set {Basic_Basic_UserData_= value;} }

/// <summary>
/// Both preview settings appear only on the project node.
/// </summary>
[XmlElement("Basic_Preview_ModelAttachName")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectProject")] [TypeFilter(null, new int[]{ 0 })]	[GroupUnitParameter("Basic","Preview","Basic_Preview_ModelAttachName" ,"基本設定","Basic","プレビュー","Preview","アタッチする骨","Attach Bone Name")] public string Basic_Preview_ModelAttachName { get {return Basic_Preview_ModelAttachName_.Content;} set {Basic_Preview_ModelAttachName_.Content = value;} }

/// <summary>
/// The property and XML element names say Meta, but the group key is Preview, so the editor lists
/// it next to the attach bone name. XmlSerializer matches on the XmlElement name, so changing that
/// string stops older files from filling this value.
/// </summary>
[XmlElement("Basic_Meta_PreviewOffset")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectProject")] [TypeFilter(null, new int[]{ 0 })]	[GroupUnitParameter("Basic","Preview","Basic_Meta_PreviewOffset" ,"基本設定","Basic","プレビュー","Preview","位置オフセット","Preview Offset")] public Vector3 Basic_Meta_PreviewOffset { get {return Basic_Meta_PreviewOffset_.Content;} set {Basic_Meta_PreviewOffset_.Content = value;} }

/// <summary>
/// Colour and name are offered on every node kind listed, including fields and 2D nodes.
/// </summary>
[XmlElement("Basic_Meta_NodeColor")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectProject","Image2dProject","EffectNull","ObjectNode.Reference","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe","EffectField.Gravity","EffectField.Wind","EffectField.Vortex","EffectField.Radialpower","EffectField.Deceleration","EffectField.Collision","EffectField.Goal", "Image2dNode.BackGround")] [TypeFilter(null, new int[]{ 0 })]	[GroupUnitParameter("Basic","Meta","Basic_Meta_NodeColor" ,"基本設定","Basic","メタ","Meta","ノードカラー","Node Color")] public ColorRGBA Basic_Meta_NodeColor { get {return Basic_Meta_NodeColor_.Content;} set {Basic_Meta_NodeColor_.Content = value;} }

/// <summary>
/// Same node list and group as the node colour above. The text is stored in the native block
/// through the Basic_Meta_Name_ string wrapper bound in the constructor.
/// </summary>
[XmlElement("Basic_Meta_Name")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectProject","Image2dProject","EffectNull","ObjectNode.Reference","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe","EffectField.Gravity","EffectField.Wind","EffectField.Vortex","EffectField.Radialpower","EffectField.Deceleration","EffectField.Collision","EffectField.Goal", "Image2dNode.BackGround")] [TypeFilter(null, new int[]{ 0 })]	[GroupUnitParameter("Basic","Meta","Basic_Meta_Name" ,"基本設定","Basic","メタ","Meta","名前","Name")] public string Basic_Meta_Name { get {return Basic_Meta_Name_.Content;} set {Basic_Meta_Name_.Content = value;} }

/// <summary>
/// Always reads false and discards writes, so the element is written as false and any loaded value
/// is ignored.
/// </summary>
[XmlElement("Selected")] public bool Selected { get {return default(bool);} set {} }
/// <summary>
/// Returns the address of the unmanaged block itself, not a copy. Native code writing through it
/// changes the values these properties read.
/// </summary>
public unsafe void* ToPointer() { return ((IntPtr)Storage).ToPointer(); }

/// <summary>
/// Address of the NativeDataSize block. Data and ToPointer both cast from it, and Dispose resets it
/// to IntPtr.Zero.
/// </summary>
private IntPtr Storage { get; set; }

/// <summary>
/// Size in bytes of the unmanaged block that every instance allocates. AllocHGlobal does not zero
/// it, so its contents are undefined until values are assigned.
/// </summary>
private static readonly int NativeDataSize = 3184;
/// <summary>
/// AllocHGlobal throws OutOfMemoryException if the block cannot be allocated, so no instance exists
/// without storage.
/// </summary>
public UberParamStorage()
    : this( Marshal.AllocHGlobal(NativeDataSize)) {
}

/// <summary>
/// Takes ownership of a NativeDataSize block: zeroes it, binds every wrapper to its slot, sets the
/// defaults of a new node and pushes everything to the block.
/// </summary>
public unsafe UberParamStorage(IntPtr storage) {
    // Storage must be set first, because the Data pointer read below is computed from it.
    Storage = storage;
    // The loop walks the block one byte at a time. The block passed in must be at least
    // NativeDataSize bytes long, or these writes go past its end.
    byte* p = (byte*)storage.ToPointer();
    // Every slot starts as all-zero bytes before any wrapper reads or writes it. Any value not set
    // by the defaults below stays zero in the block.
    for (int i = 0; i < NativeDataSize; ++i) p[i] = 0;
    // d is read once, and each &d->Field below is an address inside the block. A wrapper keeps
    // that address, so it is valid only while the block is alive.
    NativeData* d = Data;
    // Falloff and goal slots: colours use the RGBA wrapper, and positions and area sizes use the
    // Vector3 wrapper.
    Falloff_End_Rgb_Value_Initial_ = new CppColorRGBAWrapper(&d->Falloff_End_Rgb_Value_Initial);
    Falloff_Begin_Rgb_Value_Initial_ = new CppColorRGBAWrapper(&d->Falloff_Begin_Rgb_Value_Initial);
    Goal_Position_Initial_ = new CppVector3Wrapper(&d->Goal_Position_Initial);
    Goal_Area_Scale_ = new CppVector3Wrapper(&d->Goal_Area_Scale);
    Goal_Area_Outside_ = new CppVector3Wrapper(&d->Goal_Area_Outside);
    // The goal keeps a model name and a relative path as two separate string slots, the same
    // pairing used for the generate shape and the field.
    Goal_Basic_ModelName_ = new CppStringWrapper(&d->Goal_Basic_ModelName);
    Goal_Basic_ModelRelativePath_ = new CppStringWrapper(&d->Goal_Basic_ModelRelativePath);
    // Each of the four deformation corners has a Range slot and a Value slot, bound in the same
    // right-bottom, left-bottom, right-top, left-top order as the colour corners further down.
    Deformation_VertexRightBottom_Range_ = new CppVector3Wrapper(&d->Deformation_VertexRightBottom_Range);
    Deformation_VertexRightBottom_Value_ = new CppVector3Wrapper(&d->Deformation_VertexRightBottom_Value);
    Deformation_VertexLeftBottom_Range_ = new CppVector3Wrapper(&d->Deformation_VertexLeftBottom_Range);
    Deformation_VertexLeftBottom_Value_ = new CppVector3Wrapper(&d->Deformation_VertexLeftBottom_Value);
    Deformation_VertexRightTop_Range_ = new CppVector3Wrapper(&d->Deformation_VertexRightTop_Range);
    Deformation_VertexRightTop_Value_ = new CppVector3Wrapper(&d->Deformation_VertexRightTop_Value);
    Deformation_VertexLeftTop_Range_ = new CppVector3Wrapper(&d->Deformation_VertexLeftTop_Range);
    Deformation_VertexLeftTop_Value_ = new CppVector3Wrapper(&d->Deformation_VertexLeftTop_Value);
    // This is the one curve here bound with Vector2 as its element type, while the deformation
    // size value beside it is a Vector3 slot.
    Deformation_Size_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector2>(&d->Deformation_Size_Curve);
    Deformation_Size_Value_ = new CppVector3Wrapper(&d->Deformation_Size_Value);
    Deformation_Basic_CenterPosition_ = new CppVector3Wrapper(&d->Deformation_Basic_CenterPosition);
    // The Texture2 bindings run scale, rotate, translate and colour, with acceleration, speed and
    // value each split into Range, Initial and, for speed and value, a Curve. The Texture1 list at
    // 176 follows the same order, so a slot added to one layer is easy to match in the other.
    Texture2_Scale_Acceleration_Range_ = new CppVector3Wrapper(&d->Texture2_Scale_Acceleration_Range);
    Texture2_Scale_Acceleration_Initial_ = new CppVector3Wrapper(&d->Texture2_Scale_Acceleration_Initial);
    Texture2_Scale_Speed_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture2_Scale_Speed_Curve);
    Texture2_Scale_Speed_Range_ = new CppVector3Wrapper(&d->Texture2_Scale_Speed_Range);
    Texture2_Scale_Speed_Initial_ = new CppVector3Wrapper(&d->Texture2_Scale_Speed_Initial);
    Texture2_Scale_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture2_Scale_Value_Curve);
    Texture2_Scale_Value_Range_ = new CppVector3Wrapper(&d->Texture2_Scale_Value_Range);
    Texture2_Scale_Value_Initial_ = new CppVector3Wrapper(&d->Texture2_Scale_Value_Initial);
    Texture2_Rotate_Acceleration_Range_ = new CppVector3Wrapper(&d->Texture2_Rotate_Acceleration_Range);
    Texture2_Rotate_Acceleration_Initial_ = new CppVector3Wrapper(&d->Texture2_Rotate_Acceleration_Initial);
    Texture2_Rotate_Speed_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture2_Rotate_Speed_Curve);
    Texture2_Rotate_Speed_Range_ = new CppVector3Wrapper(&d->Texture2_Rotate_Speed_Range);
    Texture2_Rotate_Speed_Initial_ = new CppVector3Wrapper(&d->Texture2_Rotate_Speed_Initial);
    Texture2_Rotate_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture2_Rotate_Value_Curve);
    Texture2_Rotate_Value_Range_ = new CppVector3Wrapper(&d->Texture2_Rotate_Value_Range);
    Texture2_Rotate_Value_Initial_ = new CppVector3Wrapper(&d->Texture2_Rotate_Value_Initial);
    Texture2_Translate_Acceleration_Range_ = new CppVector3Wrapper(&d->Texture2_Translate_Acceleration_Range);
    Texture2_Translate_Acceleration_Initial_ = new CppVector3Wrapper(&d->Texture2_Translate_Acceleration_Initial);
    Texture2_Translate_Speed_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture2_Translate_Speed_Curve);
    Texture2_Translate_Speed_Range_ = new CppVector3Wrapper(&d->Texture2_Translate_Speed_Range);
    Texture2_Translate_Speed_Initial_ = new CppVector3Wrapper(&d->Texture2_Translate_Speed_Initial);
    Texture2_Translate_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture2_Translate_Value_Curve);
    Texture2_Translate_Value_Range_ = new CppVector3Wrapper(&d->Texture2_Translate_Value_Range);
    Texture2_Translate_Value_Initial_ = new CppVector3Wrapper(&d->Texture2_Translate_Value_Initial);
    // Alpha scale is a scalar Vector1 curve, while the RGB scale has a ColorRGBA curve plus a
    // Range and an Initial colour.
    Texture2_Color_Scale_Alpha_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector1>(&d->Texture2_Color_Scale_Alpha_Value_Curve);
    Texture2_Color_Scale_Rgb_Value_Curve_ = new CppCurveWrapper<Fenvarex.Util.ColorRGBA>(&d->Texture2_Color_Scale_Rgb_Value_Curve);
    Texture2_Color_Scale_Rgb_Value_Range_ = new CppColorRGBAWrapper(&d->Texture2_Color_Scale_Rgb_Value_Range);
    Texture2_Color_Scale_Rgb_Value_Initial_ = new CppColorRGBAWrapper(&d->Texture2_Color_Scale_Rgb_Value_Initial);
    // The layer pattern has its own wrapper type, separate from the vector and colour wrappers.
    Texture_Layer2_Pattern_ = new CppTexturePatternWrapper(&d->Texture_Layer2_Pattern);
    Texture2_PivotPoint_Value_Initial_ = new CppVector3Wrapper(&d->Texture2_PivotPoint_Value_Initial);
    // Picture name and relative path of layer 2 are separate string slots, matching the
    // name-and-path pairs used for models.
    Texture_Layer2_PictureName_ = new CppStringWrapper(&d->Texture_Layer2_PictureName);
    Texture_Layer2_PictureRelativePath_ = new CppStringWrapper(&d->Texture_Layer2_PictureRelativePath);
    // Texture1 block, in the same order and with the same wrapper types as the Texture2 block
    // above.
    Texture1_Scale_Acceleration_Range_ = new CppVector3Wrapper(&d->Texture1_Scale_Acceleration_Range);
    Texture1_Scale_Acceleration_Initial_ = new CppVector3Wrapper(&d->Texture1_Scale_Acceleration_Initial);
    Texture1_Scale_Speed_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture1_Scale_Speed_Curve);
    Texture1_Scale_Speed_Range_ = new CppVector3Wrapper(&d->Texture1_Scale_Speed_Range);
    Texture1_Scale_Speed_Initial_ = new CppVector3Wrapper(&d->Texture1_Scale_Speed_Initial);
    Texture1_Scale_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture1_Scale_Value_Curve);
    Texture1_Scale_Value_Range_ = new CppVector3Wrapper(&d->Texture1_Scale_Value_Range);
    Texture1_Scale_Value_Initial_ = new CppVector3Wrapper(&d->Texture1_Scale_Value_Initial);
    Texture1_Rotate_Acceleration_Range_ = new CppVector3Wrapper(&d->Texture1_Rotate_Acceleration_Range);
    Texture1_Rotate_Acceleration_Initial_ = new CppVector3Wrapper(&d->Texture1_Rotate_Acceleration_Initial);
    Texture1_Rotate_Speed_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture1_Rotate_Speed_Curve);
    Texture1_Rotate_Speed_Range_ = new CppVector3Wrapper(&d->Texture1_Rotate_Speed_Range);
    Texture1_Rotate_Speed_Initial_ = new CppVector3Wrapper(&d->Texture1_Rotate_Speed_Initial);
    Texture1_Rotate_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture1_Rotate_Value_Curve);
    Texture1_Rotate_Value_Range_ = new CppVector3Wrapper(&d->Texture1_Rotate_Value_Range);
    Texture1_Rotate_Value_Initial_ = new CppVector3Wrapper(&d->Texture1_Rotate_Value_Initial);
    Texture1_Translate_Acceleration_Range_ = new CppVector3Wrapper(&d->Texture1_Translate_Acceleration_Range);
    Texture1_Translate_Acceleration_Initial_ = new CppVector3Wrapper(&d->Texture1_Translate_Acceleration_Initial);
    Texture1_Translate_Speed_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture1_Translate_Speed_Curve);
    Texture1_Translate_Speed_Range_ = new CppVector3Wrapper(&d->Texture1_Translate_Speed_Range);
    Texture1_Translate_Speed_Initial_ = new CppVector3Wrapper(&d->Texture1_Translate_Speed_Initial);
    Texture1_Translate_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Texture1_Translate_Value_Curve);
    Texture1_Translate_Value_Range_ = new CppVector3Wrapper(&d->Texture1_Translate_Value_Range);
    Texture1_Translate_Value_Initial_ = new CppVector3Wrapper(&d->Texture1_Translate_Value_Initial);
    Texture1_Color_Scale_Alpha_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector1>(&d->Texture1_Color_Scale_Alpha_Value_Curve);
    Texture1_Color_Scale_Rgb_Value_Curve_ = new CppCurveWrapper<Fenvarex.Util.ColorRGBA>(&d->Texture1_Color_Scale_Rgb_Value_Curve);
    Texture1_Color_Scale_Rgb_Value_Range_ = new CppColorRGBAWrapper(&d->Texture1_Color_Scale_Rgb_Value_Range);
    Texture1_Color_Scale_Rgb_Value_Initial_ = new CppColorRGBAWrapper(&d->Texture1_Color_Scale_Rgb_Value_Initial);
    Texture_Layer1_Pattern_ = new CppTexturePatternWrapper(&d->Texture_Layer1_Pattern);
    Texture1_PivotPoint_Value_Initial_ = new CppVector3Wrapper(&d->Texture1_PivotPoint_Value_Initial);
    Texture_Layer1_PictureName_ = new CppStringWrapper(&d->Texture_Layer1_PictureName);
    Texture_Layer1_PictureRelativePath_ = new CppStringWrapper(&d->Texture_Layer1_PictureRelativePath);
    // The view model has a motion name as well as the usual model name and relative path.
    ViewModel_Basic_MotionName_ = new CppStringWrapper(&d->ViewModel_Basic_MotionName);
    ViewModel_Basic_ModelName_ = new CppStringWrapper(&d->ViewModel_Basic_ModelName);
    ViewModel_Basic_ModelRelativePath_ = new CppStringWrapper(&d->ViewModel_Basic_ModelRelativePath);
    Model_Basic_ModelName_ = new CppStringWrapper(&d->Model_Basic_ModelName);
    Model_Basic_ModelRelativePath_ = new CppStringWrapper(&d->Model_Basic_ModelRelativePath);
    // The distortion mid value uses a Vector3 slot, and the specular colour uses an RGBA slot.
    Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial_ = new CppVector3Wrapper(&d->Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial);
    Texture_Basic_SpecularColor_ = new CppColorRGBAWrapper(&d->Texture_Basic_SpecularColor);
    // Blend curve, scalar (Vector1).
    Blend_Basic_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector1>(&d->Blend_Basic_Curve);
    // Five colour points (four vertices and the centre), each bound as a ColorRGBA curve, a Range
    // colour and a Value colour.
    Color_VertexRightBottom_Curve_ = new CppCurveWrapper<Fenvarex.Util.ColorRGBA>(&d->Color_VertexRightBottom_Curve);
    Color_VertexRightBottom_Range_ = new CppColorRGBAWrapper(&d->Color_VertexRightBottom_Range);
    Color_VertexRightBottom_Value_ = new CppColorRGBAWrapper(&d->Color_VertexRightBottom_Value);
    Color_VertexLeftBottom_Curve_ = new CppCurveWrapper<Fenvarex.Util.ColorRGBA>(&d->Color_VertexLeftBottom_Curve);
    Color_VertexLeftBottom_Range_ = new CppColorRGBAWrapper(&d->Color_VertexLeftBottom_Range);
    Color_VertexLeftBottom_Value_ = new CppColorRGBAWrapper(&d->Color_VertexLeftBottom_Value);
    Color_VertexRightTop_Curve_ = new CppCurveWrapper<Fenvarex.Util.ColorRGBA>(&d->Color_VertexRightTop_Curve);
    Color_VertexRightTop_Range_ = new CppColorRGBAWrapper(&d->Color_VertexRightTop_Range);
    Color_VertexRightTop_Value_ = new CppColorRGBAWrapper(&d->Color_VertexRightTop_Value);
    Color_VertexLeftTop_Curve_ = new CppCurveWrapper<Fenvarex.Util.ColorRGBA>(&d->Color_VertexLeftTop_Curve);
    Color_VertexLeftTop_Range_ = new CppColorRGBAWrapper(&d->Color_VertexLeftTop_Range);
    Color_VertexLeftTop_Value_ = new CppColorRGBAWrapper(&d->Color_VertexLeftTop_Value);
    Color_Center_Curve_ = new CppCurveWrapper<Fenvarex.Util.ColorRGBA>(&d->Color_Center_Curve);
    Color_Center_Range_ = new CppColorRGBAWrapper(&d->Color_Center_Range);
    Color_Center_Value_ = new CppColorRGBAWrapper(&d->Color_Center_Value);
    // Field slots: most quantities pair a Vector3 curve with an Initial, and direction also has a
    // Range.
    Field_CenterPosition_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Field_CenterPosition_Curve);
    Field_CenterPosition_Initial_ = new CppVector3Wrapper(&d->Field_CenterPosition_Initial);
    Field_Direction_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Field_Direction_Curve);
    Field_Direction_Range_ = new CppVector3Wrapper(&d->Field_Direction_Range);
    Field_Direction_Initial_ = new CppVector3Wrapper(&d->Field_Direction_Initial);
    // Area has both a Vector3 curve with an Initial (Curve3d, Initial3d) and a separate scalar
    // Vector1 curve.
    Field_Area_Curve3d_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Field_Area_Curve3d);
    Field_Area_Initial3d_ = new CppVector3Wrapper(&d->Field_Area_Initial3d);
    // Area curve and magnitude curve are scalar Vector1 curves. Reflection is a single Vector3
    // slot with no curve.
    Field_Area_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector1>(&d->Field_Area_Curve);
    Field_Magnitude_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector1>(&d->Field_Magnitude_Curve);
    Field_Judge_Reflection_ = new CppVector3Wrapper(&d->Field_Judge_Reflection);
    Field_Slope_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Field_Slope_Curve);
    Field_Slope_Initial_ = new CppVector3Wrapper(&d->Field_Slope_Initial);
    Field_Axis_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Field_Axis_Curve);
    Field_Axis_Initial_ = new CppVector3Wrapper(&d->Field_Axis_Initial);
    Field_Position_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Field_Position_Curve);
    Field_Position_Initial_ = new CppVector3Wrapper(&d->Field_Position_Initial);
    Field_Size_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Field_Size_Curve);
    Field_Size_Initial_ = new CppVector3Wrapper(&d->Field_Size_Initial);
    // Field area scale, slope and outside, and the model name and path, mirror the GenerateShape
    // slots bound at 283.
    Field_Area_Scale_ = new CppVector3Wrapper(&d->Field_Area_Scale);
    Field_Area_Slope_ = new CppVector3Wrapper(&d->Field_Area_Slope);
    Field_Area_Outside_ = new CppVector3Wrapper(&d->Field_Area_Outside);
    Field_Basic_ModelName_ = new CppStringWrapper(&d->Field_Basic_ModelName);
    Field_Basic_ModelRelativePath_ = new CppStringWrapper(&d->Field_Basic_ModelRelativePath);
    // Scale and rotate each keep a per-axis Vector3 curve and a single-value CurveX (Vector1) for
    // both speed and value.
    Scale_Acceleration_Range_ = new CppVector3Wrapper(&d->Scale_Acceleration_Range);
    Scale_Acceleration_Initial_ = new CppVector3Wrapper(&d->Scale_Acceleration_Initial);
    Scale_Speed_CurveX_ = new CppCurveWrapper<Fenvarex.Math.Vector1>(&d->Scale_Speed_CurveX);
    Scale_Speed_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Scale_Speed_Curve);
    Scale_Speed_Range_ = new CppVector3Wrapper(&d->Scale_Speed_Range);
    Scale_Speed_Initial_ = new CppVector3Wrapper(&d->Scale_Speed_Initial);
    Scale_Value_CurveX_ = new CppCurveWrapper<Fenvarex.Math.Vector1>(&d->Scale_Value_CurveX);
    Scale_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Scale_Value_Curve);
    Scale_Value_Range_ = new CppVector3Wrapper(&d->Scale_Value_Range);
    Scale_Value_Initial_ = new CppVector3Wrapper(&d->Scale_Value_Initial);
    Rotate_Acceleration_Range_ = new CppVector3Wrapper(&d->Rotate_Acceleration_Range);
    Rotate_Acceleration_Initial_ = new CppVector3Wrapper(&d->Rotate_Acceleration_Initial);
    Rotate_Speed_CurveX_ = new CppCurveWrapper<Fenvarex.Math.Vector1>(&d->Rotate_Speed_CurveX);
    Rotate_Speed_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Rotate_Speed_Curve);
    Rotate_Speed_Range_ = new CppVector3Wrapper(&d->Rotate_Speed_Range);
    Rotate_Speed_Initial_ = new CppVector3Wrapper(&d->Rotate_Speed_Initial);
    Rotate_Value_CurveX_ = new CppCurveWrapper<Fenvarex.Math.Vector1>(&d->Rotate_Value_CurveX);
    Rotate_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Rotate_Value_Curve);
    Rotate_Value_Range_ = new CppVector3Wrapper(&d->Rotate_Value_Range);
    Rotate_Value_Initial_ = new CppVector3Wrapper(&d->Rotate_Value_Initial);
    // Translate adds a gravity slot to the usual acceleration, speed and value groups. These are
    // the slots the Translate properties at the top read and write.
    Translate_Gravity_Value_ = new CppVector3Wrapper(&d->Translate_Gravity_Value);
    Translate_Acceleration_Range_ = new CppVector3Wrapper(&d->Translate_Acceleration_Range);
    Translate_Acceleration_Initial_ = new CppVector3Wrapper(&d->Translate_Acceleration_Initial);
    Translate_Speed_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Translate_Speed_Curve);
    Translate_Speed_Range_ = new CppVector3Wrapper(&d->Translate_Speed_Range);
    Translate_Speed_Initial_ = new CppVector3Wrapper(&d->Translate_Speed_Initial);
    Translate_Value_Curve_ = new CppCurveWrapper<Fenvarex.Math.Vector3>(&d->Translate_Value_Curve);
    Translate_Value_Range_ = new CppVector3Wrapper(&d->Translate_Value_Range);
    Translate_Value_Initial_ = new CppVector3Wrapper(&d->Translate_Value_Initial);
    // Generate-shape slots, backing the area scale, slope and outside properties and the model
    // name and path.
    GenerateShape_Area_Scale_ = new CppVector3Wrapper(&d->GenerateShape_Area_Scale);
    GenerateShape_Area_Slope_ = new CppVector3Wrapper(&d->GenerateShape_Area_Slope);
    GenerateShape_Area_Outside_ = new CppVector3Wrapper(&d->GenerateShape_Area_Outside);
    GenerateShape_Basic_ModelName_ = new CppStringWrapper(&d->GenerateShape_Basic_ModelName);
    GenerateShape_Basic_ModelRelativePath_ = new CppStringWrapper(&d->GenerateShape_Basic_ModelRelativePath);
    // The timing curve uses Vector1 elements, matching the Vector1 default argument in its
    // ParameterAddition attribute.
    Generate_Timing_Timing_ = new CppCurveWrapper<Fenvarex.Math.Vector1>(&d->Generate_Timing_Timing);
    Basic_Basic_ReferenceNodeName_ = new CppStringWrapper(&d->Basic_Basic_ReferenceNodeName);
    Basic_Basic_ReferenceNodeRelativePath_ = new CppStringWrapper(&d->Basic_Basic_ReferenceNodeRelativePath);
    // UserData is a new managed object with no slot taken from d, so nothing in this constructor
    // places it in the native block.
    Basic_Basic_UserData_ = new UserData();
    // The last four wrappers back the preview attach name, preview offset, node colour and node
    // name properties.
    Basic_Preview_ModelAttachName_ = new CppStringWrapper(&d->Basic_Preview_ModelAttachName);
    Basic_Meta_PreviewOffset_ = new CppVector3Wrapper(&d->Basic_Meta_PreviewOffset);
    Basic_Meta_NodeColor_ = new CppColorRGBAWrapper(&d->Basic_Meta_NodeColor);
    Basic_Meta_Name_ = new CppStringWrapper(&d->Basic_Meta_Name);

    // Defaults must come after the binding above, because setters such as Basic_Meta_NodeColor
    // write through their wrapper's Content, and an unbound wrapper field would still be null.
    Basic_Meta_Display = true;
    Basic_Meta_Enable = true;
    // New nodes get a mid-grey, fully opaque colour: 0.5 for red, green and blue and 1.0 for
    // alpha.
    Basic_Meta_NodeColor = new ColorRGBA(0.5f, 0.5f, 0.5f, 1.0f);
    // Scale starts at 1 on every axis, and the single-value scale X also starts at 1, so both
    // forms agree on a new node. A zero scale from the cleared block would otherwise remain.
    Scale_Value_Initial = new Vector3(1.0f, 1.0f, 1.0f);
    Scale_Value_InitialX = 1.0f;
    Basic_Meta_PreviewScale = 1.0f;
    // AssignToNative runs last, after the defaults are set. OnPostLoading calls it again once
    // loading is done.
    AssignToNative();
}

/// <summary>
/// Reinterprets the block as a NativeData struct. There is no null check, so after Dispose this
/// yields a null pointer and must not be used.
/// </summary>
private unsafe NativeData* Data { get { return (NativeData*)Storage.ToPointer(); } }

/// <summary>
/// Writes the children's native blocks as a PODChildArray (count and pointer array) into the
/// ChildArray slot; the pointer array stays pinned until the next call or Dispose.
/// </summary>
public unsafe void AssignChildArray(System.Collections.Generic.List<NodeBase> children) {
    if (childArrayGCHandle.IsAllocated) childArrayGCHandle.Free();
    // Each entry is a long, so every pointer takes 8 bytes regardless of process bitness. An empty
    // list gives a count of 0, and a null list throws at children.Count.
    long[] pointers = new long[children.Count];
    // Each entry is the child's own native block address from ToPointer. A child disposed while
    // listed here leaves a pointer to freed memory.
    for (int i = 0; i < pointers.Length; ++i) pointers[i] = (long)children[i].UberParam.ToPointer();
    // Pinning keeps the garbage collector from moving the array while native code reads it by
    // address.
    childArrayGCHandle = GCHandle.Alloc(pointers, GCHandleType.Pinned);
    // The ChildArray slot is reinterpreted as a PODChildArray. Example: three children give count
    // 3 and a dataPointer to 24 bytes holding three addresses.
    PODChildArray* pod = (PODChildArray*)&Data->ChildArray;
    // The field name numElemenets is spelled this way in PODChildArray, and this line must use it
    // as spelled.
    pod->numElemenets = pointers.Length;
    pod->dataPointer = (long)childArrayGCHandle.AddrOfPinnedObject();
}

/// <summary>
/// Runs only if Dispose was never called, because Dispose suppresses finalization. Either way the
/// native block is freed once per instance.
/// </summary>
~UberParamStorage() {
       // The finalizer goes through the same Dispose path, so the pinned child array is also
       // released if Dispose was never called.
       Dispose();
}

/// <summary>
/// Frees the native block. Any pointer taken from ToPointer must not be used after this.
/// </summary>
public void Dispose() {
    // The pin is released before the block is freed. The GCHandle is a struct field, so
    // IsAllocated is false after Free and a second call skips it.
    if (childArrayGCHandle.IsAllocated) childArrayGCHandle.Free();
    Marshal.FreeHGlobal(Storage);
    // After this, Data and ToPointer return null-based pointers, and the wrappers still hold
    // addresses inside the freed block.
    Storage = IntPtr.Zero;
    // Suppressing finalization ensures the finalizer does not free the block a second time after
    // an explicit Dispose.
    GC.SuppressFinalize(this);
}

/// <summary>
/// Call this once deserialization has set the properties, so AssignToNative runs with the loaded
/// values.
/// </summary>
public void OnPostLoading() {
    // XmlSerializer builds the object through the parameterless constructor, which has already
    // called AssignToNative once with the defaults. This is the second call, made after the loaded
    // values are in place.
    AssignToNative();
}

}
}
