/*
 * Exposes editor parameters for models, color, blending, material and force fields as public
 * properties, each of which reads and writes the Content of a backing field with the same name
 * plus a trailing underscore. The properties keep no state of their own. Each property's
 * attributes carry its metadata: the XmlElement name used by XmlSerializer, and a
 * GroupUnitParameter with group and subgroup keys plus Japanese and English labels. They also hold
 * a DataNodeParameter listing node kinds, a TypeFilter naming a selector property and its accepted
 * integers, and a ParameterAddition. Related members come in Value/Range/Curve or Initial/Curve
 * sets whose TypeFilter values on one shared selector differ, in most sets 0 for the plain value
 * and 1 for the curve.
 */
using Fenvarex;
using Fenvarex.Math;
using Fenvarex.Util;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Fenvarex.BM.IDEParam
{
	public partial class UberParamStorage : IDisposable
	{
		/// <summary>
		/// String parameter under the ViewModel group with subgroup key "_Basic", listed for the
		/// Image2dNode.BackGround node kind. TypeFilter gives no selector name and the lone value
		/// 0, the form every member without a selector uses in this file. ParameterAddition still
		/// passes NumberType.Real and CurveKindType.Continuance here, with its other four arguments
		/// null.
		/// </summary>
		[ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance), XmlElement("ViewModel_Basic_ModelName"), GroupUnitParameter("ViewModel", "_Basic", "ViewModel_Basic_ModelName", "背景モデル", "ViewModel", "基本", "Basic", "モデル名", "Model Name"), DataNodeParameter(new string[]
		{
			"Image2dNode.BackGround"
		}), TypeFilter(null, new int[]
		{
			0
		})]
		public string ViewModel_Basic_ModelName
		{
			get
			{
				// Reads straight through to the backing field, so the getter supplies no default
				// when Content is null.
				return this.ViewModel_Basic_ModelName_.Content;
			}
			set
			{
				// The value, null included, is stored into Content as is; this accessor does no
				// trimming and no path or name check.
				this.ViewModel_Basic_ModelName_.Content = value;
			}
		}

		/// <summary>
		/// Companion path string to the model name above, with the same group keys and labels. Its
		/// DataNodeParameter lists only HideParameter instead of a node kind, the marker also used
		/// on Model_Basic_ModelRelativePath and Field_Direction_Range.
		/// </summary>
		[XmlElement("ViewModel_Basic_ModelRelativePath"), GroupUnitParameter("ViewModel", "_Basic", "ViewModel_Basic_ModelRelativePath", "背景モデル", "ViewModel", "基本", "Basic", "モデル相対パス", "Model Relative Path"), DataNodeParameter(new string[]
		{
			"HideParameter"
		}), TypeFilter(null, new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public string ViewModel_Basic_ModelRelativePath
		{
			get
			{
				// Same pass-through as the name property; the name and the path are held in
				// separate backing fields, so setting one leaves the other unchanged.
				return this.ViewModel_Basic_ModelRelativePath_.Content;
			}
			set
			{
				this.ViewModel_Basic_ModelRelativePath_.Content = value;
			}
		}

		/// <summary>
		/// Model name for the EffectEmitter.Model node kind, grouped under "Model" and "Basic",
		/// without the underscore that the ViewModel subgroup key carries.
		/// </summary>
		[XmlElement("Model_Basic_ModelName"), GroupUnitParameter("Model", "Basic", "Model_Basic_ModelName", "モデル", "Model", "基本", "Basic", "モデル名", "Model Name"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Model"
		}), TypeFilter(null, new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public string Model_Basic_ModelName
		{
			get
			{
				return this.Model_Basic_ModelName_.Content;
			}
			set
			{
				this.Model_Basic_ModelName_.Content = value;
			}
		}

		/// <summary>
		/// Path partner of Model_Basic_ModelName, sharing its group keys but listing HideParameter
		/// in place of a node kind.
		/// </summary>
		[XmlElement("Model_Basic_ModelRelativePath"), GroupUnitParameter("Model", "Basic", "Model_Basic_ModelRelativePath", "モデル", "Model", "基本", "Basic", "モデル相対パス", "Model Relative Path"), DataNodeParameter(new string[]
		{
			"HideParameter"
		}), TypeFilter(null, new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public string Model_Basic_ModelRelativePath
		{
			get
			{
				return this.Model_Basic_ModelRelativePath_.Content;
			}
			set
			{
				// A new path replaces Content directly; nothing here keeps it in step with
				// Model_Basic_ModelName.
				this.Model_Basic_ModelRelativePath_.Content = value;
			}
		}

		/// <summary>
		/// Vector3 mid value for the displacement map, listed for Quad, Particle, Model and Stripe
		/// emitters. Its TypeFilter is keyed to Texture_Basic_TextureDrawType with the single value
		/// 6 rather than the usual 0 or 1. Both the Japanese and English item labels contain a \n
		/// line break.
		/// </summary>
		[XmlElement("Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial"), GroupUnitParameter("Material", "Distortion", "Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial", "マテリアル", "Material", "歪み", "Distortion", "変位マップ\n中間値", "Displacement Map\nMid Value"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad",
			"EffectEmitter.Particle",
			"EffectEmitter.Model",
			"EffectEmitter.Stripe"
		}), TypeFilter("Texture_Basic_TextureDrawType", new int[]
		{
			6
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Vector3 Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial
		{
			get
			{
				return this.Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial_.Content;
			}
			set
			{
				// Vector3 is taken and stored whole; this setter does no per-component clamping.
				this.Texture_Material_Distortion_DisplacementMap_MidValue_Value_Initial_.Content = value;
			}
		}

		/// <summary>
		/// One ColorRGBA stored under Material and DrawControl, although its member name begins
		/// with Texture_Basic. It has no selector, so its filter is the plain null-and-0 form.
		/// </summary>
		[XmlElement("Texture_Basic_SpecularColor"), GroupUnitParameter("Material", "DrawControl", "Texture_Basic_SpecularColor", "マテリアル", "Material", "描画制御", "Draw Control", "スペキュラ色", "Specular Color"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad",
			"EffectEmitter.Particle",
			"EffectEmitter.Model",
			"EffectEmitter.Stripe"
		}), TypeFilter(null, new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Texture_Basic_SpecularColor
		{
			get
			{
				return this.Texture_Basic_SpecularColor_.Content;
			}
			set
			{
				this.Texture_Basic_SpecularColor_.Content = value;
			}
		}

		/// <summary>
		/// Vector1 curve keyed to Blend_Basic_BlendAlphaType value 1, listed for EffectNull and six
		/// emitter kinds. Unlike the Field curves further down, its ParameterAddition fills every
		/// slot: the type name Fenvarex.Math.Vector1 with {0f}, then the same type name with {1f}.
		/// </summary>
		[XmlElement("Blend_Basic_Curve"), GroupUnitParameter("Blend", "Basic", "Blend_Basic_Curve", "ブレンド", "Blend", "基本", "Basic", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectNull",
			"EffectEmitter.Quad",
			"EffectEmitter.Particle",
			"EffectEmitter.SimpleParticle",
			"EffectEmitter.MassParticle",
			"EffectEmitter.Model",
			"EffectEmitter.Stripe"
		}), TypeFilter("Blend_Basic_BlendAlphaType", new int[]
		{
			1
		}), ParameterAddition("Fenvarex.Math.Vector1", new object[]
		{
			0f
		}, "Fenvarex.Math.Vector1", new object[]
		{
			1f
		}, NumberType.Real, CurveKindType.Continuance)]
		public Curve<Vector1> Blend_Basic_Curve
		{
			get
			{
				return this.Blend_Basic_Curve_.Content;
			}
			set
			{
				// The whole Curve object is replaced. A null assigned here reaches Content
				// unchanged, since the setter has no null check.
				this.Blend_Basic_Curve_.Content = value;
			}
		}

		/// <summary>
		/// First of the four per-corner Curve, Range and Value sets for quads. Curve and Value
		/// share the selector Color_Basic_ColorType, with Curve at 1 and Value at 0.
		/// ParameterAddition pairs ColorRGBA {0,0,0,1} with {1,1,1,1}, the same pair that every
		/// color curve in this file carries.
		/// </summary>
		[XmlElement("Color_VertexRightBottom_Curve"), GroupUnitParameter("Color", "VertexRightBottom", "Color_VertexRightBottom_Curve", "色", "Color", "頂点 - 右下", "Vertex - Right Bottom", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad"
		}), TypeFilter("Color_Basic_ColorType", new int[]
		{
			1
		}), ParameterAddition("Fenvarex.Util.ColorRGBA", new object[]
		{
			0f,
			0f,
			0f,
			1f
		}, "Fenvarex.Util.ColorRGBA", new object[]
		{
			1f,
			1f,
			1f,
			1f
		}, NumberType.Real, CurveKindType.Continuance)]
		public Curve<ColorRGBA> Color_VertexRightBottom_Curve
		{
			get
			{
				// Returns the curve held in the backing field, not a new copy made by this getter.
				return this.Color_VertexRightBottom_Curve_.Content;
			}
			set
			{
				this.Color_VertexRightBottom_Curve_.Content = value;
			}
		}

		/// <summary>
		/// Random-width color for the bottom-right corner. It carries no selector, unlike its Curve
		/// and Value siblings, so its TypeFilter does not name Color_Basic_ColorType.
		/// </summary>
		[XmlElement("Color_VertexRightBottom_Range"), GroupUnitParameter("Color", "VertexRightBottom", "Color_VertexRightBottom_Range", "色", "Color", "頂点 - 右下", "Vertex - Right Bottom", "ランダム幅", "Random"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad"
		}), TypeFilter(null, new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Color_VertexRightBottom_Range
		{
			get
			{
				return this.Color_VertexRightBottom_Range_.Content;
			}
			set
			{
				this.Color_VertexRightBottom_Range_.Content = value;
			}
		}

		/// <summary>
		/// Fixed bottom-right color, keyed to value 0 of Color_Basic_ColorType, the value its Curve
		/// sibling does not use.
		/// </summary>
		[XmlElement("Color_VertexRightBottom_Value"), GroupUnitParameter("Color", "VertexRightBottom", "Color_VertexRightBottom_Value", "色", "Color", "頂点 - 右下", "Vertex - Right Bottom", "値", "Value"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad"
		}), TypeFilter("Color_Basic_ColorType", new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Color_VertexRightBottom_Value
		{
			get
			{
				return this.Color_VertexRightBottom_Value_.Content;
			}
			set
			{
				this.Color_VertexRightBottom_Value_.Content = value;
			}
		}

		/// <summary>
		/// Bottom-left curve. It has the same selector value 1 and color pair as the bottom-right
		/// one and is likewise listed for EffectEmitter.Quad alone.
		/// </summary>
		[XmlElement("Color_VertexLeftBottom_Curve"), GroupUnitParameter("Color", "VertexLeftBottom", "Color_VertexLeftBottom_Curve", "色", "Color", "頂点 - 左下", "Vertex - Left Bottom", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad"
		}), TypeFilter("Color_Basic_ColorType", new int[]
		{
			1
		}), ParameterAddition("Fenvarex.Util.ColorRGBA", new object[]
		{
			0f,
			0f,
			0f,
			1f
		}, "Fenvarex.Util.ColorRGBA", new object[]
		{
			1f,
			1f,
			1f,
			1f
		}, NumberType.Real, CurveKindType.Continuance)]
		public Curve<ColorRGBA> Color_VertexLeftBottom_Curve
		{
			get
			{
				return this.Color_VertexLeftBottom_Curve_.Content;
			}
			set
			{
				this.Color_VertexLeftBottom_Curve_.Content = value;
			}
		}

		/// <summary>
		/// Bottom-left random width, with no selector, matching the bottom-right Range member.
		/// </summary>
		[XmlElement("Color_VertexLeftBottom_Range"), GroupUnitParameter("Color", "VertexLeftBottom", "Color_VertexLeftBottom_Range", "色", "Color", "頂点 - 左下", "Vertex - Left Bottom", "ランダム幅", "Random"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad"
		}), TypeFilter(null, new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Color_VertexLeftBottom_Range
		{
			get
			{
				return this.Color_VertexLeftBottom_Range_.Content;
			}
			set
			{
				this.Color_VertexLeftBottom_Range_.Content = value;
			}
		}

		/// <summary>
		/// Bottom-left fixed color at selector value 0; its XML name differs from the bottom-right
		/// member only in the corner part.
		/// </summary>
		[XmlElement("Color_VertexLeftBottom_Value"), GroupUnitParameter("Color", "VertexLeftBottom", "Color_VertexLeftBottom_Value", "色", "Color", "頂点 - 左下", "Vertex - Left Bottom", "値", "Value"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad"
		}), TypeFilter("Color_Basic_ColorType", new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Color_VertexLeftBottom_Value
		{
			get
			{
				return this.Color_VertexLeftBottom_Value_.Content;
			}
			set
			{
				this.Color_VertexLeftBottom_Value_.Content = value;
			}
		}

		/// <summary>
		/// Top-corner curve. The top corners list both Quad and Stripe, while the bottom-corner
		/// members above list Quad only.
		/// </summary>
		[XmlElement("Color_VertexRightTop_Curve"), GroupUnitParameter("Color", "VertexRightTop", "Color_VertexRightTop_Curve", "色", "Color", "頂点 - 右上", "Vertex - Right Top", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad",
			"EffectEmitter.Stripe"
		}), TypeFilter("Color_Basic_ColorType", new int[]
		{
			1
		}), ParameterAddition("Fenvarex.Util.ColorRGBA", new object[]
		{
			0f,
			0f,
			0f,
			1f
		}, "Fenvarex.Util.ColorRGBA", new object[]
		{
			1f,
			1f,
			1f,
			1f
		}, NumberType.Real, CurveKindType.Continuance)]
		public Curve<ColorRGBA> Color_VertexRightTop_Curve
		{
			get
			{
				return this.Color_VertexRightTop_Curve_.Content;
			}
			set
			{
				this.Color_VertexRightTop_Curve_.Content = value;
			}
		}

		/// <summary>
		/// Top-right random width, also listed for Stripe, with no selector.
		/// </summary>
		[XmlElement("Color_VertexRightTop_Range"), GroupUnitParameter("Color", "VertexRightTop", "Color_VertexRightTop_Range", "色", "Color", "頂点 - 右上", "Vertex - Right Top", "ランダム幅", "Random"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad",
			"EffectEmitter.Stripe"
		}), TypeFilter(null, new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Color_VertexRightTop_Range
		{
			get
			{
				return this.Color_VertexRightTop_Range_.Content;
			}
			set
			{
				// Stored as given; random width is not computed from the Value or Curve members
				// here.
				this.Color_VertexRightTop_Range_.Content = value;
			}
		}

		/// <summary>
		/// Top-right fixed color at selector value 0, listed for Quad and Stripe like the other
		/// top-corner members.
		/// </summary>
		[XmlElement("Color_VertexRightTop_Value"), GroupUnitParameter("Color", "VertexRightTop", "Color_VertexRightTop_Value", "色", "Color", "頂点 - 右上", "Vertex - Right Top", "値", "Value"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad",
			"EffectEmitter.Stripe"
		}), TypeFilter("Color_Basic_ColorType", new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Color_VertexRightTop_Value
		{
			get
			{
				return this.Color_VertexRightTop_Value_.Content;
			}
			set
			{
				this.Color_VertexRightTop_Value_.Content = value;
			}
		}

		/// <summary>
		/// Top-left curve at selector value 1, with the black-to-white ColorRGBA pair shared by the
		/// other corner curves.
		/// </summary>
		[XmlElement("Color_VertexLeftTop_Curve"), GroupUnitParameter("Color", "VertexLeftTop", "Color_VertexLeftTop_Curve", "色", "Color", "頂点 - 左上", "Vertex - Left Top", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad",
			"EffectEmitter.Stripe"
		}), TypeFilter("Color_Basic_ColorType", new int[]
		{
			1
		}), ParameterAddition("Fenvarex.Util.ColorRGBA", new object[]
		{
			0f,
			0f,
			0f,
			1f
		}, "Fenvarex.Util.ColorRGBA", new object[]
		{
			1f,
			1f,
			1f,
			1f
		}, NumberType.Real, CurveKindType.Continuance)]
		public Curve<ColorRGBA> Color_VertexLeftTop_Curve
		{
			get
			{
				return this.Color_VertexLeftTop_Curve_.Content;
			}
			set
			{
				this.Color_VertexLeftTop_Curve_.Content = value;
			}
		}

		/// <summary>
		/// Top-left random width with no selector.
		/// </summary>
		[XmlElement("Color_VertexLeftTop_Range"), GroupUnitParameter("Color", "VertexLeftTop", "Color_VertexLeftTop_Range", "色", "Color", "頂点 - 左上", "Vertex - Left Top", "ランダム幅", "Random"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad",
			"EffectEmitter.Stripe"
		}), TypeFilter(null, new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Color_VertexLeftTop_Range
		{
			get
			{
				return this.Color_VertexLeftTop_Range_.Content;
			}
			set
			{
				this.Color_VertexLeftTop_Range_.Content = value;
			}
		}

		/// <summary>
		/// Top-left fixed color at selector value 0. This completes the four corner sets, whose XML
		/// names differ only in the corner part.
		/// </summary>
		[XmlElement("Color_VertexLeftTop_Value"), GroupUnitParameter("Color", "VertexLeftTop", "Color_VertexLeftTop_Value", "色", "Color", "頂点 - 左上", "Vertex - Left Top", "値", "Value"), DataNodeParameter(new string[]
		{
			"EffectEmitter.Quad",
			"EffectEmitter.Stripe"
		}), TypeFilter("Color_Basic_ColorType", new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Color_VertexLeftTop_Value
		{
			get
			{
				return this.Color_VertexLeftTop_Value_.Content;
			}
			set
			{
				this.Color_VertexLeftTop_Value_.Content = value;
			}
		}

		/// <summary>
		/// A single-color Curve, Range and Value set for EffectNull and particle and model emitters
		/// rather than per-corner quads. Curve is keyed to Color_Basic_ColorType value 1, with the
		/// same ColorRGBA pair as the corner curves.
		/// </summary>
		[XmlElement("Color_Center_Curve"), GroupUnitParameter("Color", "Center", "Color_Center_Curve", "色", "Color", "中心", "Center", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectNull",
			"EffectEmitter.Particle",
			"EffectEmitter.SimpleParticle",
			"EffectEmitter.Model"
		}), TypeFilter("Color_Basic_ColorType", new int[]
		{
			1
		}), ParameterAddition("Fenvarex.Util.ColorRGBA", new object[]
		{
			0f,
			0f,
			0f,
			1f
		}, "Fenvarex.Util.ColorRGBA", new object[]
		{
			1f,
			1f,
			1f,
			1f
		}, NumberType.Real, CurveKindType.Continuance)]
		public Curve<ColorRGBA> Color_Center_Curve
		{
			get
			{
				return this.Color_Center_Curve_.Content;
			}
			set
			{
				this.Color_Center_Curve_.Content = value;
			}
		}

		/// <summary>
		/// Center random width with no selector, listed under the same group and subgroup keys as
		/// Color_Center_Curve.
		/// </summary>
		[XmlElement("Color_Center_Range"), GroupUnitParameter("Color", "Center", "Color_Center_Range", "色", "Color", "中心", "Center", "ランダム幅", "Random"), DataNodeParameter(new string[]
		{
			"EffectNull",
			"EffectEmitter.Particle",
			"EffectEmitter.SimpleParticle",
			"EffectEmitter.MassParticle",
			"EffectEmitter.Model"
		}), TypeFilter(null, new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Color_Center_Range
		{
			get
			{
				return this.Color_Center_Range_.Content;
			}
			set
			{
				this.Color_Center_Range_.Content = value;
			}
		}

		/// <summary>
		/// Center fixed color at selector value 0, the counterpart of Color_Center_Curve's value 1.
		/// </summary>
		[XmlElement("Color_Center_Value"), GroupUnitParameter("Color", "Center", "Color_Center_Value", "色", "Color", "中心", "Center", "値", "Value"), DataNodeParameter(new string[]
		{
			"EffectNull",
			"EffectEmitter.Particle",
			"EffectEmitter.SimpleParticle",
			"EffectEmitter.MassParticle",
			"EffectEmitter.Model"
		}), TypeFilter("Color_Basic_ColorType", new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public ColorRGBA Color_Center_Value
		{
			get
			{
				return this.Color_Center_Value_.Content;
			}
			set
			{
				this.Color_Center_Value_.Content = value;
			}
		}

		/// <summary>
		/// Vector3 curve for the Radialpower field, keyed to Field_CenterPosition_FieldPositionType
		/// value 1. Field_CenterPosition_Initial takes value 0 of the same selector. Unlike the
		/// color and blend curves, its ParameterAddition leaves all four value slots null.
		/// </summary>
		[XmlElement("Field_CenterPosition_Curve"), GroupUnitParameter("Field", "CenterPosition", "Field_CenterPosition_Curve", "フィールド", "Field", "中心位置", "Center Position", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectField.Radialpower"
		}), TypeFilter("Field_CenterPosition_FieldPositionType", new int[]
		{
			1
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Curve<Vector3> Field_CenterPosition_Curve
		{
			get
			{
				return this.Field_CenterPosition_Curve_.Content;
			}
			set
			{
				this.Field_CenterPosition_Curve_.Content = value;
			}
		}

		/// <summary>
		/// Fixed center position for Radialpower at selector value 0, the alternative to the curve
		/// above.
		/// </summary>
		[XmlElement("Field_CenterPosition_Initial"), GroupUnitParameter("Field", "CenterPosition", "Field_CenterPosition_Initial", "フィールド", "Field", "中心位置", "Center Position", "初期値", "Initial"), DataNodeParameter(new string[]
		{
			"EffectField.Radialpower"
		}), TypeFilter("Field_CenterPosition_FieldPositionType", new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Vector3 Field_CenterPosition_Initial
		{
			get
			{
				return this.Field_CenterPosition_Initial_.Content;
			}
			set
			{
				this.Field_CenterPosition_Initial_.Content = value;
			}
		}

		/// <summary>
		/// Direction curve for Gravity and Wind fields at Field_Direction_FieldDirectionType value
		/// 1, with Field_Direction_Initial at 0.
		/// </summary>
		[XmlElement("Field_Direction_Curve"), GroupUnitParameter("Field", "Direction", "Field_Direction_Curve", "フィールド", "Field", "方向", "Direction", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectField.Gravity",
			"EffectField.Wind"
		}), TypeFilter("Field_Direction_FieldDirectionType", new int[]
		{
			1
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Curve<Vector3> Field_Direction_Curve
		{
			get
			{
				return this.Field_Direction_Curve_.Content;
			}
			set
			{
				this.Field_Direction_Curve_.Content = value;
			}
		}

		/// <summary>
		/// The only member in this file whose TypeFilter lists two values, 0 and 1, covering both
		/// the Initial and the Curve case of its selector. It also lists HideParameter instead of
		/// Gravity and Wind.
		/// </summary>
		[XmlElement("Field_Direction_Range"), GroupUnitParameter("Field", "Direction", "Field_Direction_Range", "フィールド", "Field", "方向", "Direction", "ランダム幅", "Random"), DataNodeParameter(new string[]
		{
			"HideParameter"
		}), TypeFilter("Field_Direction_FieldDirectionType", new int[]
		{
			0,
			1
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Vector3 Field_Direction_Range
		{
			get
			{
				return this.Field_Direction_Range_.Content;
			}
			set
			{
				this.Field_Direction_Range_.Content = value;
			}
		}

		/// <summary>
		/// Fixed direction for Gravity and Wind at selector value 0.
		/// </summary>
		[XmlElement("Field_Direction_Initial"), GroupUnitParameter("Field", "Direction", "Field_Direction_Initial", "フィールド", "Field", "方向", "Direction", "初期値", "Initial"), DataNodeParameter(new string[]
		{
			"EffectField.Gravity",
			"EffectField.Wind"
		}), TypeFilter("Field_Direction_FieldDirectionType", new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Vector3 Field_Direction_Initial
		{
			get
			{
				return this.Field_Direction_Initial_.Content;
			}
			set
			{
				this.Field_Direction_Initial_.Content = value;
			}
		}

		/// <summary>
		/// Wind's area uses Vector3 members: Field_Area_Initial3d at Field_Area_FieldAreaType value
		/// 1 and this curve at value 2. No member in this file is keyed to value 0 of that
		/// selector.
		/// </summary>
		[XmlElement("Field_Area_Curve3d"), GroupUnitParameter("Field", "Area", "Field_Area_Curve3d", "フィールド", "Field", "範囲", "Area", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectField.Wind"
		}), TypeFilter("Field_Area_FieldAreaType", new int[]
		{
			2
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Curve<Vector3> Field_Area_Curve3d
		{
			get
			{
				return this.Field_Area_Curve3d_.Content;
			}
			set
			{
				this.Field_Area_Curve3d_.Content = value;
			}
		}

		/// <summary>
		/// Fixed three-axis area for Wind at value 1 of Field_Area_FieldAreaType.
		/// </summary>
		[XmlElement("Field_Area_Initial3d"), GroupUnitParameter("Field", "Area", "Field_Area_Initial3d", "フィールド", "Field", "範囲", "Area", "初期値", "Initial"), DataNodeParameter(new string[]
		{
			"EffectField.Wind"
		}), TypeFilter("Field_Area_FieldAreaType", new int[]
		{
			1
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Vector3 Field_Area_Initial3d
		{
			get
			{
				return this.Field_Area_Initial3d_.Content;
			}
			set
			{
				this.Field_Area_Initial3d_.Content = value;
			}
		}

		/// <summary>
		/// One-float area curve for Vortex and Radialpower. It uses the same selector value 2 as
		/// Field_Area_Curve3d, and the node kinds it lists keep the two apart.
		/// </summary>
		[XmlElement("Field_Area_Curve"), GroupUnitParameter("Field", "Area", "Field_Area_Curve", "フィールド", "Field", "範囲", "Area", "範囲カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectField.Vortex",
			"EffectField.Radialpower"
		}), TypeFilter("Field_Area_FieldAreaType", new int[]
		{
			2
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Curve<Vector1> Field_Area_Curve
		{
			get
			{
				return this.Field_Area_Curve_.Content;
			}
			set
			{
				this.Field_Area_Curve_.Content = value;
			}
		}

		/// <summary>
		/// Magnitude curve at Field_Magnitude_FieldMagnitudeType value 1, listed for five field
		/// kinds: Gravity, Wind, Vortex, Radialpower and Deceleration.
		/// </summary>
		[XmlElement("Field_Magnitude_Curve"), GroupUnitParameter("Field", "Magnitude", "Field_Magnitude_Curve", "フィールド", "Field", "強さ", "Magnitude", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectField.Gravity",
			"EffectField.Wind",
			"EffectField.Vortex",
			"EffectField.Radialpower",
			"EffectField.Deceleration"
		}), TypeFilter("Field_Magnitude_FieldMagnitudeType", new int[]
		{
			1
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Curve<Vector1> Field_Magnitude_Curve
		{
			get
			{
				return this.Field_Magnitude_Curve_.Content;
			}
			set
			{
				this.Field_Magnitude_Curve_.Content = value;
			}
		}

		/// <summary>
		/// Vector3 reflection setting for the Collision field, grouped under Judge, with no
		/// selector so its filter is the plain null-and-0 form.
		/// </summary>
		[XmlElement("Field_Judge_Reflection"), GroupUnitParameter("Field", "Judge", "Field_Judge_Reflection", "フィールド", "Field", "判定後処理", "Judge", "反射の割合", "Reflection"), DataNodeParameter(new string[]
		{
			"EffectField.Collision"
		}), TypeFilter(null, new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Vector3 Field_Judge_Reflection
		{
			get
			{
				return this.Field_Judge_Reflection_.Content;
			}
			set
			{
				this.Field_Judge_Reflection_.Content = value;
			}
		}

		/// <summary>
		/// Slope curve for Collision at Field_Slope_FieldCollisionSlopeType value 1, paired with
		/// Field_Slope_Initial at value 0.
		/// </summary>
		[XmlElement("Field_Slope_Curve"), GroupUnitParameter("Field", "Slope", "Field_Slope_Curve", "フィールド", "Field", "傾き", "Slope", "カーブ", "Curve"), DataNodeParameter(new string[]
		{
			"EffectField.Collision"
		}), TypeFilter("Field_Slope_FieldCollisionSlopeType", new int[]
		{
			1
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Curve<Vector3> Field_Slope_Curve
		{
			get
			{
				return this.Field_Slope_Curve_.Content;
			}
			set
			{
				this.Field_Slope_Curve_.Content = value;
			}
		}

		/// <summary>
		/// Fixed slope for Collision at selector value 0. Like every Vector3 member here, it is
		/// read and written whole through Content.
		/// </summary>
		[XmlElement("Field_Slope_Initial"), GroupUnitParameter("Field", "Slope", "Field_Slope_Initial", "フィールド", "Field", "傾き", "Slope", "初期値", "Initial"), DataNodeParameter(new string[]
		{
			"EffectField.Collision"
		}), TypeFilter("Field_Slope_FieldCollisionSlopeType", new int[]
		{
			0
		}), ParameterAddition(null, null, null, null, NumberType.Real, CurveKindType.Continuance)]
		public Vector3 Field_Slope_Initial
		{
			get
			{
				return this.Field_Slope_Initial_.Content;
			}
			set
			{
				this.Field_Slope_Initial_.Content = value;
			}
		}
	}
}
