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

[XmlElement("GenerateShape_Area_Outside")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectNull","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe")] [TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[]{ 1, 2, 3 })]	[GroupUnitParameter("GenerateShape","Area","GenerateShape_Area_Outside" ,"生成-形状","Generate Shape","範囲","Area","外半径","Outside")] public Vector3 GenerateShape_Area_Outside { get {return GenerateShape_Area_Outside_.Content;} set {GenerateShape_Area_Outside_.Content = value;} }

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

[XmlElement("Basic_Meta_PreviewOffset")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectProject")] [TypeFilter(null, new int[]{ 0 })]	[GroupUnitParameter("Basic","Preview","Basic_Meta_PreviewOffset" ,"基本設定","Basic","プレビュー","Preview","位置オフセット","Preview Offset")] public Vector3 Basic_Meta_PreviewOffset { get {return Basic_Meta_PreviewOffset_.Content;} set {Basic_Meta_PreviewOffset_.Content = value;} }

/// <summary>
/// Colour and name are offered on every node kind listed, including fields and 2D nodes.
/// </summary>
[XmlElement("Basic_Meta_NodeColor")] [ParameterAddition(null,	null,	null,	null,	NumberType.Real,	CurveKindType.Continuance)][DataNodeParameter("EffectProject","Image2dProject","EffectNull","ObjectNode.Reference","EffectEmitter.Quad","EffectEmitter.Particle","EffectEmitter.SimpleParticle","EffectEmitter.MassParticle","EffectEmitter.Model","EffectEmitter.Stripe","EffectField.Gravity","EffectField.Wind","EffectField.Vortex","EffectField.Radialpower","EffectField.Deceleration","EffectField.Collision","EffectField.Goal", "Image2dNode.BackGround")] [TypeFilter(null, new int[]{ 0 })]	[GroupUnitParameter("Basic","Meta","Basic_Meta_NodeColor" ,"基本設定","Basic","メタ","Meta","ノードカラー","Node Color")] public ColorRGBA Basic_Meta_NodeColor { get {return Basic_Meta_NodeColor_.Content;} set {Basic_Meta_NodeColor_.Content = value;} }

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
/// Runs only if Dispose was never called, because Dispose suppresses finalization. Either way the
/// native block is freed once per instance.
/// </summary>
~UberParamStorage() {
       Dispose();
}

/// <summary>
/// Frees the native block. Any pointer taken from ToPointer must not be used after this.
/// </summary>
public void Dispose() {
    Marshal.FreeHGlobal(Storage);
    GC.SuppressFinalize(this);
}

/// <summary>
/// Call this once deserialization has set the properties, so AssignToNative runs with the loaded
/// values.
/// </summary>
public void OnPostLoading() {
    AssignToNative();
}

}
}
