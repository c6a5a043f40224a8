using System;
using System.Xml.Serialization;

using System.IO;
using Fenvarex.Util;
using Fenvarex.Math;

namespace Fenvarex.BM.IDEParam
{
    public partial class UberParamStorage : IDisposable
    {
        /// <summary>
        /// 移動速度レンジ
        /// </summary>
        [GroupUnitParameter("Texture1Translate", "Speed", "Texture1_Translate_Speed_Range", "テクスチャ１移動", "Texture 1 Move", "速度", "Speed", "ランダム幅", "Random")]
        [XmlElement("Texture1_Translate_Speed_Range")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Translate_MotionType", 1,3)]
        public Vector3 Texture1_Translate_Speed_Range { get { return this.Texture1_Translate_Speed_Range_.Content; } set { this.Texture1_Translate_Speed_Range_.Content = value; } }

    
        /// <summary>
        /// 移動値レンジ
        /// </summary>
        [GroupUnitParameter("Texture1Translate", "Value", "Texture1_Translate_Value_Range", "テクスチャ１移動", "Texture 1 Move", "値", "Value", "ランダム幅", "Random")]
        [XmlElement("Texture1_Translate_Value_Range")]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [TypeFilter("Texture1_Translate_MotionType", 0, 1, 2, 3)]
        public Vector3 Texture1_Translate_Value_Range { get { return this.Texture1_Translate_Value_Range_.Content; } set { this.Texture1_Translate_Value_Range_.Content = value; } }

    
        /// <summary>
        /// 移動値初期値
        /// </summary>
        [GroupUnitParameter("Texture1Translate", "Value", "Texture1_Translate_Value_Initial", "テクスチャ１移動", "Texture 1 Move", "値", "Value", "初期値", "Initial")]
        [XmlElement("Texture1_Translate_Value_Initial")]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [TypeFilter("Texture1_Translate_MotionType", 0, 1, 3)]
        public Vector3 Texture1_Translate_Value_Initial { get { return this.Texture1_Translate_Value_Initial_.Content; } set { this.Texture1_Translate_Value_Initial_.Content = value; } }

    
        /// <summary>
        /// 移動速度初期値
        /// </summary>
        [GroupUnitParameter("Texture1Translate", "Speed", "Texture1_Translate_Speed_Initial", "テクスチャ１移動", "Texture 1 Move", "速度", "Speed", "初期値", "Initial")]
        [XmlElement("Texture1_Translate_Speed_Initial")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Translate_MotionType", 1)]
        public Vector3 Texture1_Translate_Speed_Initial { get { return this.Texture1_Translate_Speed_Initial_.Content; } set { this.Texture1_Translate_Speed_Initial_.Content = value; } }

    
        /// <summary>
        /// 移動値曲線
        /// </summary>
        [GroupUnitParameter("Texture1Translate", "Value", "Texture1_Translate_Value_Curve", "テクスチャ１移動", "Texture 1 Move", "値", "Value", "カーブ", "Curve")]
        [XmlElement("Texture1_Translate_Value_Curve")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Translate_MotionType", 2)]
        public Curve<Vector3> Texture1_Translate_Value_Curve { get { return this.Texture1_Translate_Value_Curve_.Content; } set { this.Texture1_Translate_Value_Curve_.Content = value; } }

    
        /// <summary>
        /// 移動速度曲線
        /// </summary>
        [GroupUnitParameter("Texture1Translate", "Speed", "Texture1_Translate_Speed_Curve", "テクスチャ１移動", "Texture 1 Move", "速度", "Speed", "カーブ", "Curve")]
        [XmlElement("Texture1_Translate_Speed_Curve")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Translate_MotionType", 3)]
        public Curve<Vector3> Texture1_Translate_Speed_Curve { get { return this.Texture1_Translate_Speed_Curve_.Content; } set { this.Texture1_Translate_Speed_Curve_.Content = value; } }

    
        /// <summary>
        /// 移動加速度初期値
        /// </summary>
        [GroupUnitParameter("Texture1Translate", "Acceleration", "Texture1_Translate_Acceleration_Initial", "テクスチャ１移動", "Texture 1 Move", "加速度", "Acceleration", "初期値", "Initial")]
        [XmlElement("Texture1_Translate_Acceleration_Initial")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Translate_MotionType", 1)]
        public Vector3 Texture1_Translate_Acceleration_Initial { get { return this.Texture1_Translate_Acceleration_Initial_.Content; } set { this.Texture1_Translate_Acceleration_Initial_.Content = value; } }

    
        /// <summary>
        /// 移動加速度レンジ
        /// </summary>
        [GroupUnitParameter("Texture1Translate", "Acceleration", "Texture1_Translate_Acceleration_Range", "テクスチャ１移動", "Texture 1 Move", "加速度", "Acceleration", "ランダム幅", "Random")]
        [XmlElement("Texture1_Translate_Acceleration_Range")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Translate_MotionType", 1)]
        public Vector3 Texture1_Translate_Acceleration_Range { get { return this.Texture1_Translate_Acceleration_Range_.Content; } set { this.Texture1_Translate_Acceleration_Range_.Content = value; } }

    
        /// <summary>
        /// 回転値レンジ
        /// </summary>
        [GroupUnitParameter("Texture1Rotate", "Value", "Texture1_Rotate_Value_Range", "テクスチャ１回転", "Texture 1 Rotate", "値", "Value", "ランダム幅", "Random")]
        [XmlElement("Texture1_Rotate_Value_Range")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Rotate_MotionType", 0, 1, 3)]
        public Vector3 Texture1_Rotate_Value_Range { get { return this.Texture1_Rotate_Value_Range_.Content; } set { this.Texture1_Rotate_Value_Range_.Content = value; } }

    
        /// <summary>
        /// 回転値初期値
        /// </summary>
        [GroupUnitParameter("Texture1Rotate", "Value", "Texture1_Rotate_Value_Initial", "テクスチャ１回転", "Texture 1 Rotate", "値", "Value", "初期値", "Initial")]
        [XmlElement("Texture1_Rotate_Value_Initial")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Rotate_MotionType", 0, 1, 3)]
        public Vector3 Texture1_Rotate_Value_Initial { get { return this.Texture1_Rotate_Value_Initial_.Content; } set { this.Texture1_Rotate_Value_Initial_.Content = value; } }

    
        /// <summary>
        /// 回転速度レンジ
        /// </summary>
        [GroupUnitParameter("Texture1Rotate", "Speed", "Texture1_Rotate_Speed_Range", "テクスチャ１回転", "Texture 1 Rotate", "速度", "Speed", "ランダム幅", "Random")]
        [XmlElement("Texture1_Rotate_Speed_Range")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Rotate_MotionType", 1, 3)]
        public Vector3 Texture1_Rotate_Speed_Range { get { return this.Texture1_Rotate_Speed_Range_.Content; } set { this.Texture1_Rotate_Speed_Range_.Content = value; } }

    
        /// <summary>
        /// 回転速度初期値
        /// </summary>
        [GroupUnitParameter("Texture1Rotate", "Speed", "Texture1_Rotate_Speed_Initial", "テクスチャ１回転", "Texture 1 Rotate", "速度", "Speed", "初期値", "Initial")]
        [XmlElement("Texture1_Rotate_Speed_Initial")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Rotate_MotionType", 1)]
        public Vector3 Texture1_Rotate_Speed_Initial { get { return this.Texture1_Rotate_Speed_Initial_.Content; } set { this.Texture1_Rotate_Speed_Initial_.Content = value; } }

    
        /// <summary>
        /// 回転値曲線
        /// </summary>
        [GroupUnitParameter("Texture1Rotate", "Value", "Texture1_Rotate_Value_Curve", "テクスチャ１回転", "Texture 1 Rotate", "値", "Value", "カーブ", "Curve")]
        [XmlElement("Texture1_Rotate_Value_Curve")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Rotate_MotionType", 2)]
        public Curve<Vector3> Texture1_Rotate_Value_Curve { get { return this.Texture1_Rotate_Value_Curve_.Content; } set { this.Texture1_Rotate_Value_Curve_.Content = value; } }

    
        /// <summary>
        /// 回転速度曲線
        /// </summary>
        [GroupUnitParameter("Texture1Rotate", "Speed", "Texture1_Rotate_Speed_Curve", "テクスチャ１回転", "Texture 1 Rotate", "速度", "Speed", "カーブ", "Curve")]
        [XmlElement("Texture1_Rotate_Speed_Curve")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Rotate_MotionType", 3)]
        public Curve<Vector3> Texture1_Rotate_Speed_Curve { get { return this.Texture1_Rotate_Speed_Curve_.Content; } set { this.Texture1_Rotate_Speed_Curve_.Content = value; } }

    
        /// <summary>
        /// 回転加速度初期値
        /// </summary>
        [GroupUnitParameter("Texture1Rotate", "Acceleration", "Texture1_Rotate_Acceleration_Initial", "テクスチャ１回転", "Texture 1 Rotate", "加速度", "Acceleration", "初期値", "Initial")]
        [XmlElement("Texture1_Rotate_Acceleration_Initial")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Rotate_MotionType", 1)]
        public Vector3 Texture1_Rotate_Acceleration_Initial { get { return this.Texture1_Rotate_Acceleration_Initial_.Content; } set { this.Texture1_Rotate_Acceleration_Initial_.Content = value; } }

    
        /// <summary>
        /// 回転加速度レンジ
        /// </summary>
        [GroupUnitParameter("Texture1Rotate", "Acceleration", "Texture1_Rotate_Acceleration_Range", "テクスチャ１回転", "Texture 1 Rotate", "加速度", "Acceleration", "ランダム幅", "Random")]
        [XmlElement("Texture1_Rotate_Acceleration_Range")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Rotate_MotionType", 1)]
        public Vector3 Texture1_Rotate_Acceleration_Range { get { return this.Texture1_Rotate_Acceleration_Range_.Content; } set { this.Texture1_Rotate_Acceleration_Range_.Content = value; } }

    
        /// <summary>
        /// 拡縮値レンジ
        /// </summary>
        [GroupUnitParameter("Texture1Scale", "Value", "Texture1_Scale_Value_Range", "テクスチャ１拡縮", "Texture 1 Scale", "値", "Value", "ランダム幅", "Random")]
        [XmlElement("Texture1_Scale_Value_Range")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Scale_MotionType", 0, 1, 3)]
        public Vector3 Texture1_Scale_Value_Range { get { return this.Texture1_Scale_Value_Range_.Content; } set { this.Texture1_Scale_Value_Range_.Content = value; } }

    
        /// <summary>
        /// 拡縮値初期値
        /// </summary>
        [GroupUnitParameter("Texture1Scale", "Value", "Texture1_Scale_Value_Initial", "テクスチャ１拡縮", "Texture 1 Scale", "値", "Value", "初期値", "Initial")]
        [XmlElement("Texture1_Scale_Value_Initial")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Scale_MotionType", 0, 1, 3)]
        public Vector3 Texture1_Scale_Value_Initial { get { return this.Texture1_Scale_Value_Initial_.Content; } set { this.Texture1_Scale_Value_Initial_.Content = value; } }

    
        /// <summary>
        /// 拡縮速度レンジ
        /// </summary>
        [GroupUnitParameter("Texture1Scale", "Speed", "Texture1_Scale_Speed_Range", "テクスチャ１拡縮", "Texture 1 Scale", "速度", "Speed", "ランダム幅", "Random")]
        [XmlElement("Texture1_Scale_Speed_Range")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Scale_MotionType", 1, 3)]
        public Vector3 Texture1_Scale_Speed_Range { get { return this.Texture1_Scale_Speed_Range_.Content; } set { this.Texture1_Scale_Speed_Range_.Content = value; } }

    
        /// <summary>
        /// 拡縮速度初期値
        /// </summary>
        [GroupUnitParameter("Texture1Scale", "Speed", "Texture1_Scale_Speed_Initial", "テクスチャ１拡縮", "Texture 1 Scale", "速度", "Speed", "初期値", "Initial")]
        [XmlElement("Texture1_Scale_Speed_Initial")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Scale_MotionType", 1)]
        public Vector3 Texture1_Scale_Speed_Initial { get { return this.Texture1_Scale_Speed_Initial_.Content; } set { this.Texture1_Scale_Speed_Initial_.Content = value; } }

    
        /// <summary>
        /// 拡縮値曲線
        /// </summary>
        [GroupUnitParameter("Texture1Scale", "Value", "Texture1_Scale_Value_Curve", "テクスチャ１拡縮", "Texture 1 Scale", "値", "Value", "カーブ", "Curve")]
        [XmlElement("Texture1_Scale_Value_Curve")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Scale_MotionType", 2)]
        public Curve<Vector3> Texture1_Scale_Value_Curve { get { return this.Texture1_Scale_Value_Curve_.Content; } set { this.Texture1_Scale_Value_Curve_.Content = value; } }

    
        /// <summary>
        /// 色スケールアルファ曲線
        /// </summary>
        [GroupUnitParameter("Texture1ColorScale", "Alpha", "Texture1_Color_Scale_Alpha_Value_Curve", "テクスチャ１色スケール", "Texture 1 Color Scale", "アルファ", "Alpha", "カーブ", "Curve")]
        [XmlElement("Texture1_Color_Scale_Alpha_Value_Curve")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition("Fenvarex.Math.Vector1", new object[] { 0f }, "Fenvarex.Math.Vector1", new object[] { 10000f }, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Color_Scale_Alpha_MotionType", 2)]
        public Curve<Vector1> Texture1_Color_Scale_Alpha_Value_Curve { get { return this.Texture1_Color_Scale_Alpha_Value_Curve_.Content; } set { this.Texture1_Color_Scale_Alpha_Value_Curve_.Content = value; } }

    
        /// <summary>
        /// 色スケールＲＧＢ曲線
        /// </summary>
        [GroupUnitParameter("Texture1ColorScale", "RGB", "Texture1_Color_Scale_Rgb_Value_Curve", "テクスチャ１色スケール", "Texture 1 Color Scale", "ＲＧＢ", "RGB", "カーブ", "Curve")]
        [XmlElement("Texture1_Color_Scale_Rgb_Value_Curve")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition("Fenvarex.Util.ColorRGBA", new object[] { 0f, 0f, 0f, 1f }, "Fenvarex.Util.ColorRGBA", new object[] { 10000f, 10000f, 10000f, 10000f }, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Color_Scale_Rgb_MotionType", 2)]
        public Curve<ColorRGBA> Texture1_Color_Scale_Rgb_Value_Curve { get { return this.Texture1_Color_Scale_Rgb_Value_Curve_.Content; } set { this.Texture1_Color_Scale_Rgb_Value_Curve_.Content = value; } }

    
        /// <summary>
        /// 色スケールＲＧＢレンジ
        /// </summary>
        [GroupUnitParameter("Texture1ColorScale", "RGB", "Texture1_Color_Scale_Rgb_Value_Range", "テクスチャ１色スケール", "Texture 1 Color Scale", "ＲＧＢ", "RGB", "ランダム幅", "Range")]
        [XmlElement("Texture1_Color_Scale_Rgb_Value_Range")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter(null, 0)]
        public ColorRGBA Texture1_Color_Scale_Rgb_Value_Range { get { return this.Texture1_Color_Scale_Rgb_Value_Range_.Content; } set { this.Texture1_Color_Scale_Rgb_Value_Range_.Content = value; } }

    
        /// <summary>
        /// 色スケールＲＧＢ初期値
        /// </summary>
        [GroupUnitParameter("Texture1ColorScale", "RGB", "Texture1_Color_Scale_Rgb_Value_Initial", "テクスチャ１色スケール", "Texture 1 Color Scale", "ＲＧＢ", "RGB", "初期値", "Initial")]
        [XmlElement("Texture1_Color_Scale_Rgb_Value_Initial")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture1_Color_Scale_Rgb_MotionType", 0)]
        public ColorRGBA Texture1_Color_Scale_Rgb_Value_Initial { get { return this.Texture1_Color_Scale_Rgb_Value_Initial_.Content; } set { this.Texture1_Color_Scale_Rgb_Value_Initial_.Content = value; } }

    
        /// <summary>
        /// テクスチャパターン
        /// </summary>
        [GroupUnitParameter("Texture1", "Animation", "Texture_Layer1_Pattern", "テクスチャ１", "Texture 1", "アニメーション", "Animation", "パターン", "Pattern")]
        [XmlElement("Texture_Layer1_Pattern")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.MassParticle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter("Texture_Layer1_TextureAnimationType", 1)]
        public TextureClipAnim Texture_Layer1_Pattern { get { return this.Texture_Layer1_Pattern_.Content; } set { this.Texture_Layer1_Pattern_.Content = value; } }

    
        /// <summary>
        /// 行列中心点
        /// </summary>
        [GroupUnitParameter("Texture1", "__Basic", "Texture1_PivotPoint_Value_Initial", "テクスチャ１", "Texture 1", "基本", "Basic", "中心点", "Pivot Point")]
        [XmlElement("Texture1_PivotPoint_Value_Initial")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter(null, 0)]
        public Vector3 Texture1_PivotPoint_Value_Initial { get { return this.Texture1_PivotPoint_Value_Initial_.Content; } set { this.Texture1_PivotPoint_Value_Initial_.Content = value; } }

    
        /// <summary>
        /// テクスチャのファイル名
        /// </summary>
        [GroupUnitParameter("Texture1", "__Basic", "Texture_Layer1_PictureName", "テクスチャ１", "Texture 1", "基本", "Basic", "画像名", "Picture Name")]
        [XmlElement("Texture_Layer1_PictureName")]
        [DataNodeParameter(new string[] { 
                  "EffectEmitter.Quad",
                  "EffectEmitter.Particle",
                  "EffectEmitter.SimpleParticle",
                  "EffectEmitter.MassParticle",
                  "EffectEmitter.Model",
                  "EffectEmitter.Stripe",
                  "Image2dNode.BackGround"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter(null, 0)]
        public string Texture_Layer1_PictureName { get { return this.Texture_Layer1_PictureName_.Content; } set { this.Texture_Layer1_PictureName_.Content = value; } }

    
        /// <summary>
        /// テクスチャ相対パス
        /// </summary>
        [GroupUnitParameter("Texture1", "__Basic", "Texture_Layer1_PictureRelativePath", "テクスチャ１", "Texture 1", "基本", "Basic", "画像相対パス", "Picture Relative Path")]
        [XmlElement("Texture_Layer1_PictureRelativePath")]
        [DataNodeParameter(new string[] { 
                  "HideParameter"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter(null, 0)]
        public string Texture_Layer1_PictureRelativePath { get { return this.Texture_Layer1_PictureRelativePath_.Content; } set { this.Texture_Layer1_PictureRelativePath_.Content = value; } }

    
        /// <summary>
        /// ビューモデルのモーション名
        /// </summary>
        [GroupUnitParameter("ViewModel", "_Basic", "ViewModel_Basic_MotionName", "背景モデル", "ViewModel", "基本", "Basic", "モーション名", "Motion Name")]
        [XmlElement("ViewModel_Basic_MotionName")]
        [DataNodeParameter(new string[] { 
                  "Image2dNode.BackGround"})]
        [ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
        [TypeFilter(null, 0)]
        public string ViewModel_Basic_MotionName { get { return this.ViewModel_Basic_MotionName_.Content; } set { this.ViewModel_Basic_MotionName_.Content = value; } }
    }
}
