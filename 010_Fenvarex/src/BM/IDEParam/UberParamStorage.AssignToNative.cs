#pragma warning disable 0219 // 宣言されているが、値が使用されていない変数
#pragma warning disable 1591 // ドキュメント コメントがありません (クラス)
#pragma warning disable 1570 // 不適切な XML コメント

using System;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Xml;
using Fenvarex.Math;
using Fenvarex.Util;


namespace Fenvarex.BM.IDEParam
{
    /// <summary>
    /// シリアライズ用クラス
    /// </summary>
    public partial class UberParamStorage : IDisposable
    {
		/// <summary>
		/// Copies nothing itself. Each of the 169 calls below hands off to the member's own
		/// AssignToNative, in the order written. There is no exception handling, so an exception
		/// from any call ends the method at once: members earlier in the list are already assigned
		/// and later ones are not. If a backing member holds null, calling it throws
		/// NullReferenceException, with the same partial result. A member missing from this list is
		/// never pushed by this method, so a new parameter needs its own call here as well as its
		/// property.
		/// </summary>
		public void AssignToNative() {
			// The Falloff pair comes first. The property declarations below follow this same
			// sequence for as far as they go: Falloff, then Goal, Deformation and the Texture2
			// scale members.
			this.Falloff_End_Rgb_Value_Initial_.AssignToNative();
			this.Falloff_Begin_Rgb_Value_Initial_.AssignToNative();
			// The Goal group has five calls: position, the Area scale and outside values, then the
			// model name and relative path. Unlike Field and GenerateShape further down, it has no
			// Area slope member.
			this.Goal_Position_Initial_.AssignToNative();
			this.Goal_Area_Scale_.AssignToNative();
			this.Goal_Area_Outside_.AssignToNative();
			// In every name and relative-path pair in this list the name is assigned first. This
			// holds for Goal, both texture layers, ViewModel, Model, Field, GenerateShape and the
			// Basic reference node.
			this.Goal_Basic_ModelName_.AssignToNative();
			this.Goal_Basic_ModelRelativePath_.AssignToNative();
			// Each of the four Deformation corners contributes a Range call and then a Value call,
			// eight calls in all. The Size curve, the Size value and the center position follow
			// them.
			this.Deformation_VertexRightBottom_Range_.AssignToNative();
			this.Deformation_VertexRightBottom_Value_.AssignToNative();
			this.Deformation_VertexLeftBottom_Range_.AssignToNative();
			this.Deformation_VertexLeftBottom_Value_.AssignToNative();
			this.Deformation_VertexRightTop_Range_.AssignToNative();
			this.Deformation_VertexRightTop_Value_.AssignToNative();
			this.Deformation_VertexLeftTop_Range_.AssignToNative();
			this.Deformation_VertexLeftTop_Value_.AssignToNative();
			this.Deformation_Size_Curve_.AssignToNative();
			this.Deformation_Size_Value_.AssignToNative();
			this.Deformation_Basic_CenterPosition_.AssignToNative();
			// Texture2 motion takes 24 calls in three runs of eight: Scale, Rotate and Translate.
			// Each run is Acceleration Range and Initial, then Speed Curve, Range and Initial,
			// then Value Curve, Range and Initial.
			this.Texture2_Scale_Acceleration_Range_.AssignToNative();
			this.Texture2_Scale_Acceleration_Initial_.AssignToNative();
			this.Texture2_Scale_Speed_Curve_.AssignToNative();
			this.Texture2_Scale_Speed_Range_.AssignToNative();
			this.Texture2_Scale_Speed_Initial_.AssignToNative();
			this.Texture2_Scale_Value_Curve_.AssignToNative();
			this.Texture2_Scale_Value_Range_.AssignToNative();
			this.Texture2_Scale_Value_Initial_.AssignToNative();
			this.Texture2_Rotate_Acceleration_Range_.AssignToNative();
			this.Texture2_Rotate_Acceleration_Initial_.AssignToNative();
			this.Texture2_Rotate_Speed_Curve_.AssignToNative();
			this.Texture2_Rotate_Speed_Range_.AssignToNative();
			this.Texture2_Rotate_Speed_Initial_.AssignToNative();
			this.Texture2_Rotate_Value_Curve_.AssignToNative();
			this.Texture2_Rotate_Value_Range_.AssignToNative();
			this.Texture2_Rotate_Value_Initial_.AssignToNative();
			this.Texture2_Translate_Acceleration_Range_.AssignToNative();
			this.Texture2_Translate_Acceleration_Initial_.AssignToNative();
			this.Texture2_Translate_Speed_Curve_.AssignToNative();
			this.Texture2_Translate_Speed_Range_.AssignToNative();
			this.Texture2_Translate_Speed_Initial_.AssignToNative();
			this.Texture2_Translate_Value_Curve_.AssignToNative();
			this.Texture2_Translate_Value_Range_.AssignToNative();
			this.Texture2_Translate_Value_Initial_.AssignToNative();
			// After the motion runs come four colour-scale calls, then the pattern, the pivot
			// point and the picture name and path. That brings the Texture2 block to 32 calls.
			this.Texture2_Color_Scale_Alpha_Value_Curve_.AssignToNative();
			this.Texture2_Color_Scale_Rgb_Value_Curve_.AssignToNative();
			this.Texture2_Color_Scale_Rgb_Value_Range_.AssignToNative();
			this.Texture2_Color_Scale_Rgb_Value_Initial_.AssignToNative();
			this.Texture_Layer2_Pattern_.AssignToNative();
			this.Texture2_PivotPoint_Value_Initial_.AssignToNative();
			this.Texture_Layer2_PictureName_.AssignToNative();
			this.Texture_Layer2_PictureRelativePath_.AssignToNative();
			// Texture1 repeats the Texture2 block member for member and in the same order, 32
			// calls each. A member added to one layer therefore has a matching slot in the other.
			this.Texture1_Scale_Acceleration_Range_.AssignToNative();
			this.Texture1_Scale_Acceleration_Initial_.AssignToNative();
			this.Texture1_Scale_Speed_Curve_.AssignToNative();
			this.Texture1_Scale_Speed_Range_.AssignToNative();
			this.Texture1_Scale_Speed_Initial_.AssignToNative();
			this.Texture1_Scale_Value_Curve_.AssignToNative();
			this.Texture1_Scale_Value_Range_.AssignToNative();
			this.Texture1_Scale_Value_Initial_.AssignToNative();
			this.Texture1_Rotate_Acceleration_Range_.AssignToNative();
			this.Texture1_Rotate_Acceleration_Initial_.AssignToNative();
			this.Texture1_Rotate_Speed_Curve_.AssignToNative();
			this.Texture1_Rotate_Speed_Range_.AssignToNative();
			this.Texture1_Rotate_Speed_Initial_.AssignToNative();
			this.Texture1_Rotate_Value_Curve_.AssignToNative();
			this.Texture1_Rotate_Value_Range_.AssignToNative();
			this.Texture1_Rotate_Value_Initial_.AssignToNative();
			this.Texture1_Translate_Acceleration_Range_.AssignToNative();
			this.Texture1_Translate_Acceleration_Initial_.AssignToNative();
			this.Texture1_Translate_Speed_Curve_.AssignToNative();
			this.Texture1_Translate_Speed_Range_.AssignToNative();
			this.Texture1_Translate_Speed_Initial_.AssignToNative();
			this.Texture1_Translate_Value_Curve_.AssignToNative();
			this.Texture1_Translate_Value_Range_.AssignToNative();
			this.Texture1_Translate_Value_Initial_.AssignToNative();
			this.Texture1_Color_Scale_Alpha_Value_Curve_.AssignToNative();
			this.Texture1_Color_Scale_Rgb_Value_Curve_.AssignToNative();
			this.Texture1_Color_Scale_Rgb_Value_Range_.AssignToNative();
			this.Texture1_Color_Scale_Rgb_Value_Initial_.AssignToNative();
			this.Texture_Layer1_Pattern_.AssignToNative();
			this.Texture1_PivotPoint_Value_Initial_.AssignToNative();
			this.Texture_Layer1_PictureName_.AssignToNative();
			this.Texture_Layer1_PictureRelativePath_.AssignToNative();
			// ViewModel sends its motion name before the model name and path. Model follows with
			// only a name and path.
			this.ViewModel_Basic_MotionName_.AssignToNative();
			this.ViewModel_Basic_ModelName_.AssignToNative();
			this.ViewModel_Basic_ModelRelativePath_.AssignToNative();
			this.Model_Basic_ModelName_.AssignToNative();
			this.Model_Basic_ModelRelativePath_.AssignToNative();
			// These three single members, the displacement-map mid value, the specular colour and
			// the blend curve, stand between the model members and the Color group.
			this.Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial_.AssignToNative();
			this.Texture_Basic_SpecularColor_.AssignToNative();
			this.Blend_Basic_Curve_.AssignToNative();
			// Color covers the four corner vertices and the center. Each has Curve, Range and
			// Value, in that order, fifteen calls in all.
			this.Color_VertexRightBottom_Curve_.AssignToNative();
			this.Color_VertexRightBottom_Range_.AssignToNative();
			this.Color_VertexRightBottom_Value_.AssignToNative();
			this.Color_VertexLeftBottom_Curve_.AssignToNative();
			this.Color_VertexLeftBottom_Range_.AssignToNative();
			this.Color_VertexLeftBottom_Value_.AssignToNative();
			this.Color_VertexRightTop_Curve_.AssignToNative();
			this.Color_VertexRightTop_Range_.AssignToNative();
			this.Color_VertexRightTop_Value_.AssignToNative();
			this.Color_VertexLeftTop_Curve_.AssignToNative();
			this.Color_VertexLeftTop_Range_.AssignToNative();
			this.Color_VertexLeftTop_Value_.AssignToNative();
			this.Color_Center_Curve_.AssignToNative();
			this.Color_Center_Range_.AssignToNative();
			this.Color_Center_Value_.AssignToNative();
			// The Field group is 23 calls. Direction has Curve, Range and Initial, but
			// CenterPosition has only Curve and Initial. Area appears both as a 3d curve and
			// initial pair and as a plain Curve.
			this.Field_CenterPosition_Curve_.AssignToNative();
			this.Field_CenterPosition_Initial_.AssignToNative();
			this.Field_Direction_Curve_.AssignToNative();
			this.Field_Direction_Range_.AssignToNative();
			this.Field_Direction_Initial_.AssignToNative();
			this.Field_Area_Curve3d_.AssignToNative();
			this.Field_Area_Initial3d_.AssignToNative();
			this.Field_Area_Curve_.AssignToNative();
			this.Field_Magnitude_Curve_.AssignToNative();
			this.Field_Judge_Reflection_.AssignToNative();
			this.Field_Slope_Curve_.AssignToNative();
			this.Field_Slope_Initial_.AssignToNative();
			this.Field_Axis_Curve_.AssignToNative();
			this.Field_Axis_Initial_.AssignToNative();
			this.Field_Position_Curve_.AssignToNative();
			this.Field_Position_Initial_.AssignToNative();
			this.Field_Size_Curve_.AssignToNative();
			this.Field_Size_Initial_.AssignToNative();
			// The Field Area scale, slope and outside trio, followed by the model name and path,
			// has the same shape as the GenerateShape group below.
			this.Field_Area_Scale_.AssignToNative();
			this.Field_Area_Slope_.AssignToNative();
			this.Field_Area_Outside_.AssignToNative();
			this.Field_Basic_ModelName_.AssignToNative();
			this.Field_Basic_ModelRelativePath_.AssignToNative();
			// Scale and Rotate take ten calls each. That is the eight-call pattern used by the
			// texture layers plus a CurveX member placed just before each Speed Curve and Value
			// Curve.
			this.Scale_Acceleration_Range_.AssignToNative();
			this.Scale_Acceleration_Initial_.AssignToNative();
			this.Scale_Speed_CurveX_.AssignToNative();
			this.Scale_Speed_Curve_.AssignToNative();
			this.Scale_Speed_Range_.AssignToNative();
			this.Scale_Speed_Initial_.AssignToNative();
			this.Scale_Value_CurveX_.AssignToNative();
			this.Scale_Value_Curve_.AssignToNative();
			this.Scale_Value_Range_.AssignToNative();
			this.Scale_Value_Initial_.AssignToNative();
			this.Rotate_Acceleration_Range_.AssignToNative();
			this.Rotate_Acceleration_Initial_.AssignToNative();
			this.Rotate_Speed_CurveX_.AssignToNative();
			this.Rotate_Speed_Curve_.AssignToNative();
			this.Rotate_Speed_Range_.AssignToNative();
			this.Rotate_Speed_Initial_.AssignToNative();
			this.Rotate_Value_CurveX_.AssignToNative();
			this.Rotate_Value_Curve_.AssignToNative();
			this.Rotate_Value_Range_.AssignToNative();
			this.Rotate_Value_Initial_.AssignToNative();
			// Translate has no CurveX members. Instead, Gravity_Value comes ahead of its
			// eight-call Acceleration, Speed and Value run, nine calls in all.
			this.Translate_Gravity_Value_.AssignToNative();
			this.Translate_Acceleration_Range_.AssignToNative();
			this.Translate_Acceleration_Initial_.AssignToNative();
			this.Translate_Speed_Curve_.AssignToNative();
			this.Translate_Speed_Range_.AssignToNative();
			this.Translate_Speed_Initial_.AssignToNative();
			this.Translate_Value_Curve_.AssignToNative();
			this.Translate_Value_Range_.AssignToNative();
			this.Translate_Value_Initial_.AssignToNative();
			// GenerateShape mirrors the Field area and model members: scale, slope and outside,
			// then the model name and relative path.
			this.GenerateShape_Area_Scale_.AssignToNative();
			this.GenerateShape_Area_Slope_.AssignToNative();
			this.GenerateShape_Area_Outside_.AssignToNative();
			this.GenerateShape_Basic_ModelName_.AssignToNative();
			this.GenerateShape_Basic_ModelRelativePath_.AssignToNative();
			this.Generate_Timing_Timing_.AssignToNative();
			// The Basic reference node, preview and meta members close the sequence.
			// Basic_Meta_Name is the last member assigned, so an exception anywhere earlier leaves
			// it unassigned.
			this.Basic_Basic_ReferenceNodeName_.AssignToNative();
			this.Basic_Basic_ReferenceNodeRelativePath_.AssignToNative();
			this.Basic_Preview_ModelAttachName_.AssignToNative();
			this.Basic_Meta_PreviewOffset_.AssignToNative();
			this.Basic_Meta_NodeColor_.AssignToNative();
			this.Basic_Meta_Name_.AssignToNative();
		}
        /// <summary>
            /// 終了色 RGBA 数値 (初期値) : 終了色の初期値。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Model">エフェクト発生器／モデル</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter(null, new int[] { 0 })]
        [DataNodeParameter("EffectEmitter.Model")]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [GroupUnitParameter("Falloff", "End", "Falloff_End_Rgb_Value_Initial", "フォールオフ", "Falloff", "終了", "End", "ＲＧＢ", "RGB")]
        [XmlElement("Falloff_End_Rgb_Value_Initial")]
        public ColorRGBA Falloff_End_Rgb_Value_Initial
        {
            // Returns the backing member's Content. The property keeps no state of its own, so
            // what XmlSerializer writes is exactly what the backing member holds when
            // AssignToNative runs.
            get { return this.Falloff_End_Rgb_Value_Initial_.Content;}
            // Writing only replaces Content. Nothing reaches the native side until AssignToNative
            // is called separately. If the backing member is null, both accessors throw
            // NullReferenceException.
            set { this.Falloff_End_Rgb_Value_Initial_.Content = value;}
        }

         /// <summary>
            /// 開始色 RGBA 数値 (初期値) : 開始色の初期値。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Model">エフェクト発生器／モデル</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter(null, new int[] { 0 })]
        [DataNodeParameter("EffectEmitter.Model")]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [GroupUnitParameter("Falloff", "Begin", "Falloff_Begin_Rgb_Value_Initial", "フォールオフ", "Falloff", "開始", "Begin", "ＲＧＢ", "RGB")]
        [XmlElement("Falloff_Begin_Rgb_Value_Initial")]
        public ColorRGBA Falloff_Begin_Rgb_Value_Initial
        {
            // Same pass-through as the End colour. Its TypeFilter likewise names no controlling
            // parameter and lists only 0.
            get { return this.Falloff_Begin_Rgb_Value_Initial_.Content;}
            set { this.Falloff_Begin_Rgb_Value_Initial_.Content = value;}
        }

         /// <summary>
            /// ゴール位置 Position (初期値) : ゴール位置の初期値。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.MassParticle">エフェクト発生器／乱数の点</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Goal_Basic_FieldGoalShapeType", new int[] { 0, 2, 3, 1, 4 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.MassParticle")]
        [GroupUnitParameter("Goal", "Position", "Goal_Position_Initial", "ゴール", "Goal", "位置", "Position", "初期値", "Initial")]
        [XmlElement("Goal_Position_Initial")]
        public Vector3 Goal_Position_Initial
        {
            // Its TypeFilter lists 0, 2, 3, 1 and 4 of Goal_Basic_FieldGoalShapeType. That covers
            // every value any Goal member here names, plus 0, which no other Goal member lists.
            get { return this.Goal_Position_Initial_.Content;}
            set { this.Goal_Position_Initial_.Content = value;}
        }

         /// <summary>
            /// ゴール範囲 Area (スケール) : ゴール範囲のスケール。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.MassParticle">エフェクト発生器／乱数の点</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Goal_Basic_FieldGoalShapeType", new int[] { 4 })]
        [DataNodeParameter("EffectEmitter.MassParticle")]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [GroupUnitParameter("Goal", "Area", "Goal_Area_Scale", "ゴール", "Goal", "範囲", "Area", "スケール", "Scale")]
        [XmlElement("Goal_Area_Scale")]
        public Vector3 Goal_Area_Scale
        {
            // Lists only 4 of Goal_Basic_FieldGoalShapeType. Goal_Area_Outside lists 1, 2 and 3,
            // so the two lists share no value.
            get { return this.Goal_Area_Scale_.Content;}
            set { this.Goal_Area_Scale_.Content = value;}
        }

         /// <summary>
            /// ゴール範囲 Outside (外半径) : ゴール範囲の外半径。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.MassParticle">エフェクト発生器／乱数の点</paramref>'] で使用されます。
        /// </remarks>
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.MassParticle")]
        [TypeFilter("Goal_Basic_FieldGoalShapeType", new int[] { 1, 2, 3 })]
        [GroupUnitParameter("Goal", "Area", "Goal_Area_Outside", "ゴール", "Goal", "範囲", "Area", "外半径", "Outside")]
        [XmlElement("Goal_Area_Outside")]
        public Vector3 Goal_Area_Outside
        {
            // All properties shown here carry the same ParameterAddition arguments: four nulls,
            // NumberType.Real and CurveKindType.Continuance. The differences between them lie in
            // TypeFilter, DataNodeParameter and the group labels.
            get { return this.Goal_Area_Outside_.Content;}
            set { this.Goal_Area_Outside_.Content = value;}
        }

         /// <summary>
            /// ゴールモデル Basic (モデル名) : ゴールの形をモデルにしたときに使用するモデル名。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.MassParticle">エフェクト発生器／乱数の点</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Goal_Basic_FieldGoalShapeType", new int[] { 4 })]
        [DataNodeParameter("EffectEmitter.MassParticle")]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [GroupUnitParameter("Goal", "Basic", "Goal_Basic_ModelName", "ゴール", "Goal", "基本", "Basic", "モデル名", "Model Name")]
        [XmlElement("Goal_Basic_ModelName")]
        public String Goal_Basic_ModelName
        {
            // String content. This member lists EffectEmitter.MassParticle in DataNodeParameter
            // and shares the value 4 of Goal_Basic_FieldGoalShapeType with Goal_Area_Scale.
            get { return this.Goal_Basic_ModelName_.Content;}
            set { this.Goal_Basic_ModelName_.Content = value;}
        }

         /// <summary>
            /// ゴールモデル Basic (モデル相対パス) : ゴールの形をモデルにしたときに使用するモデルの相対パス。
        /// </summary>
        [DataNodeParameter("HideParameter")]
        [TypeFilter("Goal_Basic_FieldGoalShapeType", new int[] { 4 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [GroupUnitParameter("Goal", "Basic", "Goal_Basic_ModelRelativePath", "ゴール", "Goal", "基本", "Basic", "モデル相対パス", "Model Relative Path")]
        [XmlElement("Goal_Basic_ModelRelativePath")]
        public String Goal_Basic_ModelRelativePath
        {
            // Unlike the model name above, this member names HideParameter in DataNodeParameter
            // instead of an emitter kind and has no remarks block. Its TypeFilter still lists 4,
            // the same as the model name.
            get { return this.Goal_Basic_ModelRelativePath_.Content;}
            set { this.Goal_Basic_ModelRelativePath_.Content = value;}
        }

         /// <summary>
            /// 変形 VertexRightBottom (ランダム幅) : 変形ランダムの幅。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Deformation_Basic_TransformType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [GroupUnitParameter("Deformation", "VertexRightBottom", "Deformation_VertexRightBottom_Range", "変形", "Deformation", "頂点 - 右下", "Vertex Right - Bottom", "ランダム幅", "Random")]
        [XmlElement("Deformation_VertexRightBottom_Range")]
        public Vector3 Deformation_VertexRightBottom_Range
        {
            // All eight corner members, a Range and a Value for each vertex, list only 2 of
            // Deformation_Basic_TransformType. Size_Curve lists 1 and Size_Value lists 0, so each
            // of the three values has members of its own.
            get { return this.Deformation_VertexRightBottom_Range_.Content;}
            set { this.Deformation_VertexRightBottom_Range_.Content = value;}
        }

         /// <summary>
            /// 変形 VertexRightBottom (値) : 変形の値。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Deformation_Basic_TransformType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [GroupUnitParameter("Deformation", "VertexRightBottom", "Deformation_VertexRightBottom_Value", "変形", "Deformation", "頂点 - 右下", "Vertex Right - Bottom", "値", "Value")]
        [XmlElement("Deformation_VertexRightBottom_Value")]
        public Vector3 Deformation_VertexRightBottom_Value
        {
            // The Value accessors behave exactly like the Range ones. Only the backing member and
            // the XML element name differ.
            get { return this.Deformation_VertexRightBottom_Value_.Content;}
            set { this.Deformation_VertexRightBottom_Value_.Content = value;}
        }

         /// <summary>
            /// 変形 VertexLeftBottom (ランダム幅) : 変形ランダムの幅。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Deformation_Basic_TransformType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [GroupUnitParameter("Deformation", "VertexLeftBottom", "Deformation_VertexLeftBottom_Range", "変形", "Deformation", "頂点 - 左下", "Vertex - Left Bottom", "ランダム幅", "Random")]
        [XmlElement("Deformation_VertexLeftBottom_Range")]
        public Vector3 Deformation_VertexLeftBottom_Range
        {
            get { return this.Deformation_VertexLeftBottom_Range_.Content;}
            set { this.Deformation_VertexLeftBottom_Range_.Content = value;}
        }

         /// <summary>
            /// 変形 VertexLeftBottom (値) : 変形の値。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Deformation_Basic_TransformType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [GroupUnitParameter("Deformation", "VertexLeftBottom", "Deformation_VertexLeftBottom_Value", "変形", "Deformation", "頂点 - 左下", "Vertex - Left Bottom", "値", "Value")]
        [XmlElement("Deformation_VertexLeftBottom_Value")]
        public Vector3 Deformation_VertexLeftBottom_Value
        {
            get { return this.Deformation_VertexLeftBottom_Value_.Content;}
            set { this.Deformation_VertexLeftBottom_Value_.Content = value;}
        }

         /// <summary>
            /// 変形 VertexRightTop (ランダム幅) : 変形ランダムの幅。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Deformation_Basic_TransformType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [GroupUnitParameter("Deformation", "VertexRightTop", "Deformation_VertexRightTop_Range", "変形", "Deformation", "頂点 - 右上", "Vertex - Right Top", "ランダム幅", "Random")]
        [XmlElement("Deformation_VertexRightTop_Range")]
        public Vector3 Deformation_VertexRightTop_Range
        {
            get { return this.Deformation_VertexRightTop_Range_.Content;}
            set { this.Deformation_VertexRightTop_Range_.Content = value;}
        }

         /// <summary>
            /// 変形 VertexRightTop (値) : 変形の値。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Deformation_Basic_TransformType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [GroupUnitParameter("Deformation", "VertexRightTop", "Deformation_VertexRightTop_Value", "変形", "Deformation", "頂点 - 右上", "Vertex - Right Top", "値", "Value")]
        [XmlElement("Deformation_VertexRightTop_Value")]
        public Vector3 Deformation_VertexRightTop_Value
        {
            get { return this.Deformation_VertexRightTop_Value_.Content;}
            set { this.Deformation_VertexRightTop_Value_.Content = value;}
        }

         /// <summary>
            /// 変形 VertexLeftTop (ランダム幅) : 変形ランダムの幅。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Deformation_Basic_TransformType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [GroupUnitParameter("Deformation", "VertexLeftTop", "Deformation_VertexLeftTop_Range", "変形", "Deformation", "頂点 - 左上", "Vertex - Left Top", "ランダム幅", "Random")]
        [XmlElement("Deformation_VertexLeftTop_Range")]
        public Vector3 Deformation_VertexLeftTop_Range
        {
            get { return this.Deformation_VertexLeftTop_Range_.Content;}
            set { this.Deformation_VertexLeftTop_Range_.Content = value;}
        }

         /// <summary>
            /// 変形 VertexLeftTop (値) : 変形の値。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Deformation_Basic_TransformType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [GroupUnitParameter("Deformation", "VertexLeftTop", "Deformation_VertexLeftTop_Value", "変形", "Deformation", "頂点 - 左上", "Vertex - Left Top", "値", "Value")]
        [XmlElement("Deformation_VertexLeftTop_Value")]
        public Vector3 Deformation_VertexLeftTop_Value
        {
            get { return this.Deformation_VertexLeftTop_Value_.Content;}
            set { this.Deformation_VertexLeftTop_Value_.Content = value;}
        }

         /// <summary>
            /// 変形 Size (カーブ) : 大きさのカーブ。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Deformation_Basic_TransformType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [GroupUnitParameter("Deformation", "Size", "Deformation_Size_Curve", "変形", "Deformation", "大きさ", "Size", "カーブ", "Curve")]
        [XmlElement("Deformation_Size_Curve")]
        public Curve<Vector2> Deformation_Size_Curve
        {
            // A Curve<Vector2>, whereas Size_Value and the corner members are Vector3. Assigning a
            // different curve object here replaces the backing member's Content.
            get { return this.Deformation_Size_Curve_.Content;}
            set { this.Deformation_Size_Curve_.Content = value;}
        }

         /// <summary>
            /// 変形 Size (値) : 大きさ値。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Deformation_Basic_TransformType", new int[] { 0 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [GroupUnitParameter("Deformation", "Size", "Deformation_Size_Value", "変形", "Deformation", "大きさ", "Size", "値", "Value")]
        [XmlElement("Deformation_Size_Value")]
        public Vector3 Deformation_Size_Value
        {
            // Lists only 0 of Deformation_Basic_TransformType, the one Deformation value that no
            // corner or curve member lists.
            get { return this.Deformation_Size_Value_.Content;}
            set { this.Deformation_Size_Value_.Content = value;}
        }

         /// <summary>
            /// 変形 Basic (中心座標) : 中心座標の位置。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>'] で使用されます。
        /// </remarks>
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad")]
        [TypeFilter(null, new int[] { 0 })]
        [GroupUnitParameter("Deformation", "Basic", "Deformation_Basic_CenterPosition", "変形", "Deformation", "基本", "Basic", "中心座標", "Center Position")]
        [XmlElement("Deformation_Basic_CenterPosition")]
        public Vector3 Deformation_Basic_CenterPosition
        {
            // Its TypeFilter names no controlling parameter and lists 0. It does not name
            // Deformation_Basic_TransformType, unlike the other Deformation members.
            get { return this.Deformation_Basic_CenterPosition_.Content;}
            set { this.Deformation_Basic_CenterPosition_.Content = value;}
        }

         /// <summary>
            /// テクスチャ２拡縮 Acceleration (ランダム幅) : 加速度ランダムの幅。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>', '<paramref name="EffectEmitter.Particle">エフェクト発生器／粒子</paramref>', '<paramref name="EffectEmitter.Model">エフェクト発生器／モデル</paramref>', '<paramref name="EffectEmitter.Stripe">エフェクト発生器／短冊</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Texture2_Scale_MotionType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Texture2Scale", "Acceleration", "Texture2_Scale_Acceleration_Range", "テクスチャ２拡縮", "Texture 2 Scale", "加速度", "Acceleration", "ランダム幅", "Random")]
        [XmlElement("Texture2_Scale_Acceleration_Range")]
        public Vector3 Texture2_Scale_Acceleration_Range
        {
            // The Texture2 scale members list four emitter kinds in DataNodeParameter: Quad,
            // Particle, Model and Stripe. Each Goal, Deformation and Falloff member lists only
            // one.
            get { return this.Texture2_Scale_Acceleration_Range_.Content;}
            set { this.Texture2_Scale_Acceleration_Range_.Content = value;}
        }

         /// <summary>
            /// テクスチャ２拡縮 Acceleration (初期値) : 加速度の初期値。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>', '<paramref name="EffectEmitter.Particle">エフェクト発生器／粒子</paramref>', '<paramref name="EffectEmitter.Model">エフェクト発生器／モデル</paramref>', '<paramref name="EffectEmitter.Stripe">エフェクト発生器／短冊</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Texture2_Scale_MotionType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Texture2Scale", "Acceleration", "Texture2_Scale_Acceleration_Initial", "テクスチャ２拡縮", "Texture 2 Scale", "加速度", "Acceleration", "初期値", "Initial")]
        [XmlElement("Texture2_Scale_Acceleration_Initial")]
        public Vector3 Texture2_Scale_Acceleration_Initial
        {
            // Both Acceleration members list only 1 of Texture2_Scale_MotionType.
            get { return this.Texture2_Scale_Acceleration_Initial_.Content;}
            set { this.Texture2_Scale_Acceleration_Initial_.Content = value;}
        }

         /// <summary>
            /// テクスチャ２拡縮 Speed (カーブ) : 速度のカーブ。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>', '<paramref name="EffectEmitter.Particle">エフェクト発生器／粒子</paramref>', '<paramref name="EffectEmitter.Model">エフェクト発生器／モデル</paramref>', '<paramref name="EffectEmitter.Stripe">エフェクト発生器／短冊</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Texture2_Scale_MotionType", new int[] { 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Texture2Scale", "Speed", "Texture2_Scale_Speed_Curve", "テクスチャ２拡縮", "Texture 2 Scale", "速度", "Speed", "カーブ", "Curve")]
        [XmlElement("Texture2_Scale_Speed_Curve")]
        public Curve<Vector3> Texture2_Scale_Speed_Curve
        {
            // Speed_Curve lists only 3 of Texture2_Scale_MotionType, a value no Acceleration
            // member names.
            get { return this.Texture2_Scale_Speed_Curve_.Content;}
            set { this.Texture2_Scale_Speed_Curve_.Content = value;}
        }

         /// <summary>
            /// テクスチャ２拡縮 Speed (ランダム幅) : 速度ランダムの幅。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>', '<paramref name="EffectEmitter.Particle">エフェクト発生器／粒子</paramref>', '<paramref name="EffectEmitter.Model">エフェクト発生器／モデル</paramref>', '<paramref name="EffectEmitter.Stripe">エフェクト発生器／短冊</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Texture2_Scale_MotionType", new int[] { 1, 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Texture2Scale", "Speed", "Texture2_Scale_Speed_Range", "テクスチャ２拡縮", "Texture 2 Scale", "速度", "Speed", "ランダム幅", "Random")]
        [XmlElement("Texture2_Scale_Speed_Range")]
        public Vector3 Texture2_Scale_Speed_Range
        {
            // Speed_Range lists both 1 and 3. It is the only Texture2 scale member here whose list
            // holds both values listed by Speed_Initial and Speed_Curve.
            get { return this.Texture2_Scale_Speed_Range_.Content;}
            set { this.Texture2_Scale_Speed_Range_.Content = value;}
        }

         /// <summary>
            /// テクスチャ２拡縮 Speed (初期値) : 速度の初期値。
        /// </summary>
        /// <remarks>
        /// ['<paramref name="EffectEmitter.Quad">エフェクト発生器／平面</paramref>', '<paramref name="EffectEmitter.Particle">エフェクト発生器／粒子</paramref>', '<paramref name="EffectEmitter.Model">エフェクト発生器／モデル</paramref>', '<paramref name="EffectEmitter.Stripe">エフェクト発生器／短冊</paramref>'] で使用されます。
        /// </remarks>
        [TypeFilter("Texture2_Scale_MotionType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Texture2Scale", "Speed", "Texture2_Scale_Speed_Initial", "テクスチャ２拡縮", "Texture 2 Scale", "速度", "Speed", "初期値", "Initial")]
        [XmlElement("Texture2_Scale_Speed_Initial")]
        public Vector3 Texture2_Scale_Speed_Initial
        {
            // Lists only 1, the same as the Acceleration pair. The initial speed and initial
            // acceleration therefore share one filter value.
            get { return this.Texture2_Scale_Speed_Initial_.Content;}
            set { this.Texture2_Scale_Speed_Initial_.Content = value;}
        }


    }
}
