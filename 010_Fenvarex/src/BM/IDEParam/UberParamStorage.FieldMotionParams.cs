/*
 * Exposes the field, scale, rotate and translate motion settings of an effect node as public
 * properties of UberParamStorage. Each property reads and writes the Content of a backing member
 * with the same name plus a trailing underscore. The attributes hold the metadata. XmlElement sets
 * the element name XmlSerializer uses, and DataNodeParameter lists node-type names such as
 * EffectField.Vortex or EffectEmitter.Quad. GroupUnitParameter gives a group key, a subgroup key
 * and a property key, each followed by a Japanese and an English label. TypeFilter names a
 * selector property and the integer values of that selector the property is listed under; within a
 * group, the Curve and Initial variants usually split those values between them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IDEParam {
    public partial class UberParamStorage : IDisposable {
        #region メンバ
        #region フィールド
         #region 軸
        /// <summary>
        /// Field_Axis_Curve and Field_Axis_Initial form a pair under the selector
        /// Field_Axis_FieldAxisType: this one carries value 1 and the next carries 0, so no single
        /// selector value appears in both lists. Both name only EffectField.Vortex as their node
        /// type, unlike the position pair further down.
        /// </summary>
        [TypeFilter("Field_Axis_FieldAxisType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectField.Vortex")]
        [GroupUnitParameter("Field", "Axis", "Field_Axis_Curve", "フィールド", "Field", "軸", "Axis", "カーブ", "Curve")]
        [XmlElement("Field_Axis_Curve")]
        public Curve<Vector3> Field_Axis_Curve {
			// Both accessors are needed, because XmlSerializer only writes and reads back public
			// properties that have a public getter and setter; without the setter this curve would
			// drop out of saved XML.
			get { return this.Field_Axis_Curve_.Content; }
			set { this.Field_Axis_Curve_.Content = value; }
		}

        /// <summary>
        /// Same selector and node list as Field_Axis_Curve, but with value 0 and a plain Vector3
        /// instead of a Curve&lt;Vector3&gt;; saved XML finds this property by the element name
        /// Field_Axis_Initial, so changing that string breaks loading of existing files.
        /// </summary>
        [TypeFilter("Field_Axis_FieldAxisType", new int[] { 0 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectField.Vortex")]
        [GroupUnitParameter("Field", "Axis", "Field_Axis_Initial", "フィールド", "Field", "軸", "Axis", "初期値", "Initial")]
        [XmlElement("Field_Axis_Initial")]
        public Vector3 Field_Axis_Initial {
            get { return this.Field_Axis_Initial_.Content; }
            set { this.Field_Axis_Initial_.Content = value; }
        }
        #endregion

        #region 位置
        /// <summary>
        /// The position pair follows the axis pattern with Field_Position_FieldPosType as selector
        /// (1 here, 0 for Field_Position_Initial), but its DataNodeParameter names four field
        /// kinds: Wind, Vortex, Collision and Goal.
        /// </summary>
        [TypeFilter("Field_Position_FieldPosType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectField.Wind", "EffectField.Vortex", "EffectField.Collision", "EffectField.Goal")]
        [GroupUnitParameter("Field", "Position", "Field_Position_Curve", "フィールド", "Field", "位置", "Position", "カーブ", "Curve")]
        [XmlElement("Field_Position_Curve")]
        public Curve<Vector3> Field_Position_Curve {
			// On load, XmlSerializer calls this setter with the deserialized curve, which goes
			// straight into the backing member's Content with no conversion in between.
			get { return this.Field_Position_Curve_.Content; }
			set { this.Field_Position_Curve_.Content = value; }
		}

        /// <summary>
        /// Counterpart of Field_Position_Curve for selector value 0, with the same four EffectField
        /// node names.
        /// </summary>
        [TypeFilter("Field_Position_FieldPosType", new int[] { 0 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectField.Wind", "EffectField.Vortex", "EffectField.Collision", "EffectField.Goal")]
        [GroupUnitParameter("Field", "Position", "Field_Position_Initial", "フィールド", "Field", "位置", "Position", "初期値", "Initial")]
        [XmlElement("Field_Position_Initial")]
        public Vector3 Field_Position_Initial {
            get { return this.Field_Position_Initial_.Content; }
            set { this.Field_Position_Initial_.Content = value; }
        }
        #endregion
        #region サイズ
        /// <summary>
        /// The size pair is keyed on Field_Size_FieldCollisionSizeType and names only
        /// EffectField.Collision; as with axis and position, value 1 goes to the curve and 0 to the
        /// initial vector.
        /// </summary>
        [TypeFilter("Field_Size_FieldCollisionSizeType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectField.Collision")]
        [GroupUnitParameter("Field", "Size", "Field_Size_Curve", "フィールド", "Field", "サイズ", "Size", "カーブ", "Curve")]
        [XmlElement("Field_Size_Curve")]
        public Curve<Vector3> Field_Size_Curve {
            get { return this.Field_Size_Curve_.Content; }
            set { this.Field_Size_Curve_.Content = value; }
        }

        /// <summary>
        /// Selector value 0 counterpart of Field_Size_Curve.
        /// </summary>
        [TypeFilter("Field_Size_FieldCollisionSizeType", new int[] { 0 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectField.Collision")]
        [GroupUnitParameter("Field", "Size", "Field_Size_Initial", "フィールド", "Field", "サイズ", "Size", "初期値", "Initial")]
        [XmlElement("Field_Size_Initial")]
        public Vector3 Field_Size_Initial {
            get { return this.Field_Size_Initial_.Content; }
            set { this.Field_Size_Initial_.Content = value; }
        }
        #endregion
        #region 範囲
        /// <summary>
        /// The area properties key on Field_Basic_FieldGoalShapeType, not on an area-specific
        /// selector, and all name only EffectField.Goal. Scale takes value 4, while Slope and
        /// Outside take 1, 2 and 3, so for a shape value of 2 the lists containing it are those of
        /// Slope and Outside, and Scale's is not.
        /// </summary>
        [TypeFilter("Field_Basic_FieldGoalShapeType", new int[] { 4 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectField.Goal")]
        [GroupUnitParameter("Field", "Area", "Field_Area_Scale", "フィールド", "Field", "範囲", "Area", "スケール", "Scale")]
        [XmlElement("Field_Area_Scale")]
        public Vector3 Field_Area_Scale {
            get { return this.Field_Area_Scale_.Content; }
            set { this.Field_Area_Scale_.Content = value; }
        }

        /// <summary>
        /// Slope and Outside carry identical TypeFilter and DataNodeParameter arguments; they
        /// differ only in their GroupUnitParameter labels and XML element names.
        /// </summary>
        [TypeFilter("Field_Basic_FieldGoalShapeType", new int[] { 1, 2, 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectField.Goal")]
        [GroupUnitParameter("Field", "Area", "Field_Area_Slope", "フィールド", "Field", "範囲", "Area", "傾き", "Slope")]
        [XmlElement("Field_Area_Slope")]
        public Vector3 Field_Area_Slope {
            get { return this.Field_Area_Slope_.Content; }
            set { this.Field_Area_Slope_.Content = value; }
        }

        /// <summary>
        /// Shares the value list {1, 2, 3} with Field_Area_Slope; XmlSerializer tells the two apart
        /// only by their different XmlElement strings.
        /// </summary>
        [TypeFilter("Field_Basic_FieldGoalShapeType", new int[] { 1, 2, 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectField.Goal")]
        [GroupUnitParameter("Field", "Area", "Field_Area_Outside", "フィールド", "Field", "範囲", "Area", "外半径", "Outside")]
        [XmlElement("Field_Area_Outside")]
        public Vector3 Field_Area_Outside {
            get { return this.Field_Area_Outside_.Content; }
            set { this.Field_Area_Outside_.Content = value; }
        }
        #endregion
        #region 基本
        /// <summary>
        /// Field_Basic_ModelName shares selector value 4 with Field_Area_Scale and
        /// Field_Basic_ModelRelativePath. A shape value of 4 therefore matches Scale, ModelName and
        /// ModelRelativePath in this file, and matches neither Slope nor Outside. These two model
        /// properties are the only string-typed ones here.
        /// </summary>
        [TypeFilter("Field_Basic_FieldGoalShapeType", new int[] { 4 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectField.Goal")]
        [GroupUnitParameter("Field", "Basic", "Field_Basic_ModelName", "フィールド", "Field", "基本", "Basic", "モデル名", "Model Name")]
        [XmlElement("Field_Basic_ModelName")]
        public string Field_Basic_ModelName {
            get { return this.Field_Basic_ModelName_.Content; }
            set { this.Field_Basic_ModelName_.Content = value; }
        }

        /// <summary>
        /// Unlike its neighbours, this property's DataNodeParameter names HideParameter instead of
        /// a node type, while its TypeFilter still uses value 4 of Field_Basic_FieldGoalShapeType.
        /// </summary>
        [TypeFilter("Field_Basic_FieldGoalShapeType", new int[] { 4 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("HideParameter")]
        [GroupUnitParameter("Field", "Basic", "Field_Basic_ModelRelativePath", "フィールド", "Field", "基本", "Basic", "モデル相対パス", "Model Relative Path")]
        [XmlElement("Field_Basic_ModelRelativePath")]
        public string Field_Basic_ModelRelativePath {
            // The element Field_Basic_ModelRelativePath is read and written through this getter
            // and setter, which pass straight through to the backing member's Content.
            get { return this.Field_Basic_ModelRelativePath_.Content; }
            set { this.Field_Basic_ModelRelativePath_.Content = value; }
        }
        #endregion
        #endregion
        #region 拡縮
        #region 加速度
        #region ランダム幅
        /// <summary>
        /// The scale properties key on Scale_Basic_ScaleType. Value 1 appears on both acceleration
        /// properties, the speed Range and Initial, and the value Range and Initial. So with
        /// ScaleType 1, six of the ten scale properties match, and none of the four curves do.
        /// </summary>
        [TypeFilter("Scale_Basic_ScaleType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model")]
        [GroupUnitParameter("Scale", "Acceleration", "Scale_Acceleration_Range", "拡縮", "Scale", "加速度", "Acceleration", "ランダム幅", "Random")]
        [XmlElement("Scale_Acceleration_Range")]
        public Vector3 Scale_Acceleration_Range {
            get { return this.Scale_Acceleration_Range_.Content; }
            set { this.Scale_Acceleration_Range_.Content = value; }
        }
        #endregion
        #region 初期値
        /// <summary>
        /// Shares selector value 1 and the node list EffectNull, Quad, Particle and Model with
        /// Scale_Acceleration_Range; the two differ only in their last label pair (初期値/Initial
        /// versus ランダム幅/Random) and their XML name.
        /// </summary>
        [TypeFilter("Scale_Basic_ScaleType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model")]
        [GroupUnitParameter("Scale", "Acceleration", "Scale_Acceleration_Initial", "拡縮", "Scale", "加速度", "Acceleration", "初期値", "Initial")]
        [XmlElement("Scale_Acceleration_Initial")]
        public Vector3 Scale_Acceleration_Initial {
            get { return this.Scale_Acceleration_Initial_.Content; }
            set { this.Scale_Acceleration_Initial_.Content = value; }
        }
        #endregion
        #endregion
        #region 速度
        #region カーブ
        /// <summary>
        /// Scale_Speed_CurveX is a single-component Curve&lt;Vector1&gt; listed for
        /// EffectEmitter.SimpleParticle and EffectEmitter.Stripe. Scale_Speed_Curve below holds a
        /// Curve&lt;Vector3&gt; for the other four node names. Both take ScaleType 3 and share the
        /// label Curve, but their XML element names differ.
        /// </summary>
        [TypeFilter("Scale_Basic_ScaleType", new int[] { 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.SimpleParticle", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Scale", "Speed", "Scale_Speed_CurveX", "拡縮", "Scale", "速度", "Speed", "カーブ", "Curve")]
        [XmlElement("Scale_Speed_CurveX")]
        public Curve<Vector1> Scale_Speed_CurveX {
            get { return this.Scale_Speed_CurveX_.Content; }
            set { this.Scale_Speed_CurveX_.Content = value; }
        }

        /// <summary>
        /// Same selector value 3 as Scale_Speed_CurveX but three-component, with the EffectNull,
        /// Quad, Particle and Model list, so no node name appears in both speed curve lists.
        /// </summary>
        [TypeFilter("Scale_Basic_ScaleType", new int[] { 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model")]
        [GroupUnitParameter("Scale", "Speed", "Scale_Speed_Curve", "拡縮", "Scale", "速度", "Speed", "カーブ", "Curve")]
        [XmlElement("Scale_Speed_Curve")]
        public Curve<Vector3> Scale_Speed_Curve {
            get { return this.Scale_Speed_Curve_.Content; }
            set { this.Scale_Speed_Curve_.Content = value; }
        }
        #endregion
        #region ランダム幅
        /// <summary>
        /// Scale_Speed_Range is the only speed property listed under two ScaleType values, 1 and 3:
        /// with 3 it matches alongside the two speed curves, and with 1 alongside the acceleration
        /// and initial vectors.
        /// </summary>
        [TypeFilter("Scale_Basic_ScaleType", new int[] { 1, 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model")]
        [GroupUnitParameter("Scale", "Speed", "Scale_Speed_Range", "拡縮", "Scale", "速度", "Speed", "ランダム幅", "Random")]
        [XmlElement("Scale_Speed_Range")]
        public Vector3 Scale_Speed_Range {
            get { return this.Scale_Speed_Range_.Content; }
            set { this.Scale_Speed_Range_.Content = value; }
        }
        #endregion
        #region 初期値
        /// <summary>
        /// Listed for ScaleType 1 only; with ScaleType 3 its list no longer matches, while the
        /// lists of the two speed curves do.
        /// </summary>
        [TypeFilter("Scale_Basic_ScaleType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model")]
        [GroupUnitParameter("Scale", "Speed", "Scale_Speed_Initial", "拡縮", "Scale", "速度", "Speed", "初期値", "Initial")]
        [XmlElement("Scale_Speed_Initial")]
        public Vector3 Scale_Speed_Initial {
            get { return this.Scale_Speed_Initial_.Content; }
            set { this.Scale_Speed_Initial_.Content = value; }
        }
        #endregion
        #endregion
        #region 値
        /// <summary>
        /// The value curves take ScaleType 2, a value that no speed or acceleration property in the
        /// scale group lists. With 2, the matching scale properties are Scale_Value_CurveX,
        /// Scale_Value_Curve and Scale_Value_Range.
        /// </summary>
        [TypeFilter("Scale_Basic_ScaleType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.SimpleParticle", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Scale", "Value", "Scale_Value_CurveX", "拡縮", "Scale", "値", "Value", "カーブ", "Curve")]
        [XmlElement("Scale_Value_CurveX")]
        public Curve<Vector1> Scale_Value_CurveX {
            get { return this.Scale_Value_CurveX_.Content; }
            set { this.Scale_Value_CurveX_.Content = value; }
        }

        /// <summary>
        /// Three-component counterpart of Scale_Value_CurveX for EffectNull, Quad, Particle and
        /// Model.
        /// </summary>
        [TypeFilter("Scale_Basic_ScaleType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model")]
        [GroupUnitParameter("Scale", "Value", "Scale_Value_Curve", "拡縮", "Scale", "値", "Value", "カーブ", "Curve")]
        [XmlElement("Scale_Value_Curve")]
        public Curve<Vector3> Scale_Value_Curve {
            get { return this.Scale_Value_Curve_.Content; }
            set { this.Scale_Value_Curve_.Content = value; }
        }

        /// <summary>
        /// Scale_Value_Range lists all four ScaleType values from 0 to 3, so whichever of them the
        /// selector holds, this property matches. With ScaleType 0, it and Scale_Value_Initial are
        /// the only scale properties that match.
        /// </summary>
        [TypeFilter("Scale_Basic_ScaleType", new int[] { 0, 1, 2, 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model")]
        [GroupUnitParameter("Scale", "Value", "Scale_Value_Range", "拡縮", "Scale", "値", "Value", "ランダム幅", "Random")]
        [XmlElement("Scale_Value_Range")]
        public Vector3 Scale_Value_Range {
            get { return this.Scale_Value_Range_.Content; }
            set { this.Scale_Value_Range_.Content = value; }
        }

        /// <summary>
        /// Scale_Value_Initial lists 0, 1 and 3 but not 2, the value given to the value curves, and
        /// its node list adds Image2dNode.BackGround to the four effect names.
        /// </summary>
        [TypeFilter("Scale_Basic_ScaleType", new int[] { 0, 1, 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "Image2dNode.BackGround")]
        [GroupUnitParameter("Scale", "Value", "Scale_Value_Initial", "拡縮", "Scale", "値", "Value", "初期値", "Initial")]
        [XmlElement("Scale_Value_Initial")]
        public Vector3 Scale_Value_Initial {
            // These accessors forward Vector3 values to and from Scale_Value_Initial_.Content, so
            // any change to the backing member must keep it assignable from and to Vector3.
            get { return this.Scale_Value_Initial_.Content; }
            set { this.Scale_Value_Initial_.Content = value; }
        }
        #endregion
        #endregion
        #region 回転
        #region 加速度
        #region ランダム幅
        /// <summary>
        /// The rotate group repeats the scale group's layout and selector values under
        /// Rotate_Basic_RotateType: 1 for acceleration, 3 for speed curves and 2 for value curves,
        /// with the same value lists on Range and Initial. Its node list adds EffectEmitter.Stripe
        /// to EffectNull, Quad, Particle and Model.
        /// </summary>
        [TypeFilter("Rotate_Basic_RotateType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Rotate", "Acceleration", "Rotate_Acceleration_Range", "回転", "Rotate", "加速度", "Acceleration", "ランダム幅", "Random")]
        [XmlElement("Rotate_Acceleration_Range")]
        public Vector3 Rotate_Acceleration_Range {
            get { return this.Rotate_Acceleration_Range_.Content; }
            set { this.Rotate_Acceleration_Range_.Content = value; }
        }
        #endregion
        #region 初期値
        /// <summary>
        /// Counterpart of Rotate_Acceleration_Range for RotateType 1, with the same five node
        /// names.
        /// </summary>
        [TypeFilter("Rotate_Basic_RotateType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Rotate", "Acceleration", "Rotate_Acceleration_Initial", "回転", "Rotate", "加速度", "Acceleration", "初期値", "Initial")]
        [XmlElement("Rotate_Acceleration_Initial")]
        public Vector3 Rotate_Acceleration_Initial {
            get { return this.Rotate_Acceleration_Initial_.Content; }
            set { this.Rotate_Acceleration_Initial_.Content = value; }
        }
        #endregion
        #endregion
        #region 速度
        #region カーブ
        /// <summary>
        /// Rotate_Speed_CurveX keeps the Curve&lt;Vector1&gt; type of Scale_Speed_CurveX, but its
        /// DataNodeParameter names only Dummy instead of SimpleParticle and Stripe. Stripe appears
        /// instead in the Curve&lt;Vector3&gt; list that follows.
        /// </summary>
        [TypeFilter("Rotate_Basic_RotateType", new int[] { 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("Dummy")]
        [GroupUnitParameter("Rotate", "Speed", "Rotate_Speed_CurveX", "回転", "Rotate", "速度", "Speed", "カーブ", "Curve")]
        [XmlElement("Rotate_Speed_CurveX")]
        public Curve<Vector1> Rotate_Speed_CurveX {
            get { return this.Rotate_Speed_CurveX_.Content; }
            set { this.Rotate_Speed_CurveX_.Content = value; }
        }

        /// <summary>
        /// With RotateType 3, the matching lists are those of this curve, Rotate_Speed_CurveX,
        /// Rotate_Speed_Range, Rotate_Value_Range and Rotate_Value_Initial.
        /// </summary>
        [TypeFilter("Rotate_Basic_RotateType", new int[] { 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Rotate", "Speed", "Rotate_Speed_Curve", "回転", "Rotate", "速度", "Speed", "カーブ", "Curve")]
        [XmlElement("Rotate_Speed_Curve")]
        public Curve<Vector3> Rotate_Speed_Curve {
            get { return this.Rotate_Speed_Curve_.Content; }
            set { this.Rotate_Speed_Curve_.Content = value; }
        }
        #endregion
        #region ランダム幅
        /// <summary>
        /// Listed under RotateType 1 and 3, the same two values as Scale_Speed_Range.
        /// </summary>
        [TypeFilter("Rotate_Basic_RotateType", new int[] { 1, 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Rotate", "Speed", "Rotate_Speed_Range", "回転", "Rotate", "速度", "Speed", "ランダム幅", "Random")]
        [XmlElement("Rotate_Speed_Range")]
        public Vector3 Rotate_Speed_Range {
            get { return this.Rotate_Speed_Range_.Content; }
            set { this.Rotate_Speed_Range_.Content = value; }
        }
        #endregion
        #region 初期値
        /// <summary>
        /// Listed under RotateType 1 only, matching Scale_Speed_Initial.
        /// </summary>
        [TypeFilter("Rotate_Basic_RotateType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Rotate", "Speed", "Rotate_Speed_Initial", "回転", "Rotate", "速度", "Speed", "初期値", "Initial")]
        [XmlElement("Rotate_Speed_Initial")]
        public Vector3 Rotate_Speed_Initial {
            get { return this.Rotate_Speed_Initial_.Content; }
            set { this.Rotate_Speed_Initial_.Content = value; }
        }
        #endregion
        #endregion
        #region 値
        /// <summary>
        /// Like Rotate_Speed_CurveX, this single-component value curve names only Dummy; the
        /// three-component Rotate_Value_Curve below carries the five effect node names for
        /// RotateType 2.
        /// </summary>
        [TypeFilter("Rotate_Basic_RotateType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("Dummy")]
        [GroupUnitParameter("Rotate", "Value", "Rotate_Value_CurveX", "回転", "Rotate", "値", "Value", "カーブ", "Curve")]
        [XmlElement("Rotate_Value_CurveX")]
        public Curve<Vector1> Rotate_Value_CurveX {
            get { return this.Rotate_Value_CurveX_.Content; }
            set { this.Rotate_Value_CurveX_.Content = value; }
        }

        /// <summary>
        /// Three-component value curve for RotateType 2, with EffectEmitter.Stripe in its node
        /// list.
        /// </summary>
        [TypeFilter("Rotate_Basic_RotateType", new int[] { 2 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Rotate", "Value", "Rotate_Value_Curve", "回転", "Rotate", "値", "Value", "カーブ", "Curve")]
        [XmlElement("Rotate_Value_Curve")]
        public Curve<Vector3> Rotate_Value_Curve {
            get { return this.Rotate_Value_Curve_.Content; }
            set { this.Rotate_Value_Curve_.Content = value; }
        }

        /// <summary>
        /// Lists every RotateType value from 0 to 3, as Scale_Value_Range does for ScaleType.
        /// </summary>
        [TypeFilter("Rotate_Basic_RotateType", new int[] { 0, 1, 2, 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Rotate", "Value", "Rotate_Value_Range", "回転", "Rotate", "値", "Value", "ランダム幅", "Random")]
        [XmlElement("Rotate_Value_Range")]
        public Vector3 Rotate_Value_Range {
            get { return this.Rotate_Value_Range_.Content; }
            set { this.Rotate_Value_Range_.Content = value; }
        }

        /// <summary>
        /// Leaves out RotateType 2 and adds Image2dNode.BackGround to its node list, the same
        /// pattern as Scale_Value_Initial.
        /// </summary>
        [TypeFilter("Rotate_Basic_RotateType", new int[] { 0, 1, 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe", "Image2dNode.BackGround")]
        [GroupUnitParameter("Rotate", "Value", "Rotate_Value_Initial", "回転", "Rotate", "値", "Value", "初期値", "Initial")]
        [XmlElement("Rotate_Value_Initial")]
        public Vector3 Rotate_Value_Initial {
            get { return this.Rotate_Value_Initial_.Content; }
            set { this.Rotate_Value_Initial_.Content = value; }
        }
        #endregion
        #endregion
        #region 移動
        #region 重力
        #region 値
        /// <summary>
        /// Translate_Gravity_Value is the only TypeFilter in this file with a null selector name;
        /// its value list is {0}, and its only node name is EffectEmitter.MassParticle, which no
        /// other property here lists. Its English group label is Move, although the group key is
        /// Translate, as with the other translate properties.
        /// </summary>
        [TypeFilter(null, new int[] { 0 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectEmitter.MassParticle")]
        [GroupUnitParameter("Translate", "Gravity", "Translate_Gravity_Value", "移動", "Move", "重力", "Gravity", "値", "Value")]
        [XmlElement("Translate_Gravity_Value")]
        public Vector3 Translate_Gravity_Value {
            get { return this.Translate_Gravity_Value_.Content; }
            set { this.Translate_Gravity_Value_.Content = value; }
        }
        #endregion
        #endregion
        #region 加速度
        #region ランダム幅
        /// <summary>
        /// Translate properties key on Translate_Basic_TranslateType and list six node names,
        /// adding EffectEmitter.SimpleParticle to the rotate group's five. Value 1 is on both
        /// acceleration properties.
        /// </summary>
        [TypeFilter("Translate_Basic_TranslateType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.SimpleParticle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Translate", "Acceleration", "Translate_Acceleration_Range", "移動", "Move", "加速度", "Acceleration", "ランダム幅", "Random")]
        [XmlElement("Translate_Acceleration_Range")]
        public Vector3 Translate_Acceleration_Range {
            get { return this.Translate_Acceleration_Range_.Content; }
            set { this.Translate_Acceleration_Range_.Content = value; }
        }
        #endregion
        #region 初期値
        /// <summary>
        /// Initial acceleration vector for TranslateType 1, with the same six node names as
        /// Translate_Acceleration_Range.
        /// </summary>
        [TypeFilter("Translate_Basic_TranslateType", new int[] { 1 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.SimpleParticle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Translate", "Acceleration", "Translate_Acceleration_Initial", "移動", "Move", "加速度", "Acceleration", "初期値", "Initial")]
        [XmlElement("Translate_Acceleration_Initial")]
        public Vector3 Translate_Acceleration_Initial {
            get { return this.Translate_Acceleration_Initial_.Content; }
            set { this.Translate_Acceleration_Initial_.Content = value; }
        }
        #endregion
        #endregion
        #region 速度
        #region カーブ
        /// <summary>
        /// Translate_Speed_Curve takes TranslateType 3. Unlike the scale and rotate speed curves,
        /// it lists SimpleParticle and Stripe next to the other four names in one
        /// Curve&lt;Vector3&gt; property, with no Curve&lt;Vector1&gt; sibling.
        /// </summary>
        [TypeFilter("Translate_Basic_TranslateType", new int[] { 3 })]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter("EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.SimpleParticle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
        [GroupUnitParameter("Translate", "Speed", "Translate_Speed_Curve", "移動", "Move", "速度", "Speed", "カーブ", "Curve")]
        [XmlElement("Translate_Speed_Curve")]
        
        public Curve<Vector3> Translate_Speed_Curve {
            // As with the other properties here, XmlSerializer reads and writes
            // Translate_Speed_Curve_ through this getter and setter under the element name
            // Translate_Speed_Curve.
            get { return this.Translate_Speed_Curve_.Content; }
            set { this.Translate_Speed_Curve_.Content = value; }
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
