/*
 * Defines one key of an animation curve. A key holds a value that is a fixed-size collection of
 * floats, plus an interpolation type, left and right slopes and a selection flag for each
 * component, and one scalar type and slope pair alongside. The constructor sizes all per-component
 * arrays from the component count of a default ValueType, and Clone, Assign and the FromArray
 * setters copy through those arrays by index. KeyFrameBase lets one list hold keys of different
 * value types and fill them from plain float lists. Binary serialization stores value, slopes,
 * types and frame, while the XML attributes and Value element carry the same data for
 * XmlSerializer.
 */
using System;
using System.Collections.Generic;
using Fenvarex.Math;
using Fenvarex.BM.Enums;
using System.Runtime.Serialization;

namespace Fenvarex.BM.IDEParam
{
    /// <summary>
    /// Non-generic base, so one list can hold keys with different value types; each setter fills
    /// the key's per-component data from a list with at least ElementCount entries.
    /// </summary>
    public abstract class KeyFrameBase
    {
        public abstract void SetValueFromArray(List<float> src);
        public abstract void SetElementSlopeRFromArray(List<float> src);
        public abstract void SetElementSlopeLFromArray(List<float> src);
        public abstract void SetElementKeyframeTypeFromArray(List<KeyframeType> src);
    }

    /// <summary>
    /// 汎用キーフレームクラス
    /// </summary>
    /// <typeparam name="ValueType"></typeparam>
    [Serializable]
    public class KeyFrame<ValueType> : KeyFrameBase, ISerializable where ValueType : IFixedCollection<float>, new()
    {
        /// <summary>
        /// Backing store for Value; with a class ValueType, keys linked by Assign share this
        /// object.
        /// </summary>
        private ValueType valueEntity;

        /// <summary>
        /// For a struct ValueType, default is a real value and is used directly; for a class,
        /// default is null, so a new instance is made. The count depends only on the type, not on
        /// any key.
        /// </summary>
        public static int GetElementCount()
        {
            ValueType dummy;
            if (default(ValueType) != null)
            {
                dummy = default(ValueType);
            }
            else
            {
                dummy = new ValueType();
            }

            return dummy.Count;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KeyFrame()
        {
            // A class ValueType gets its own new instance for each key, so keys built here never
            // share value objects.
            if (default(ValueType) != null)
            {
                Value = default(ValueType);
            }
            else
            {
                Value = new ValueType();
            }

            ElementCount = GetElementCount();
            Frame = 0f;
            Id = -1;

            // Each per-component array has ElementCount entries and starts as Linear with zero
            // slopes, which is how Curve interpolates a key that was never edited.
            ElementKeyframeType = new KeyframeType[ElementCount];
            ElementSlopeR = new float[ElementCount];
            ElementSlopeL = new float[ElementCount];

            for (int i = 0; i < ElementCount; i++)
            {
                ElementKeyframeType[i] = KeyframeType.Linear;
                ElementSlopeR[i] = 0.0f;
                ElementSlopeL[i] = 0.0f;
            }
            SelectedKeyframe = false;

            SelectedKeyframeValue = new List<bool>();
            for (int i = 0; i < ElementCount; i++)
            {
                SelectedKeyframeValue.Add(false);
            }
        }

        /// <summary>
        /// キーフレームのクローンを作成
        /// </summary>
        /// <returns></returns>
        public KeyFrame<ValueType> Clone()
        {
            // The result gets its own Value and arrays from its constructor, and the components
            // are copied in by index, so edits to the clone leave this key untouched.
            KeyFrame<ValueType> result = new KeyFrame<ValueType>();

            for (int i = 0; i < Value.Count; ++i)
            {
                result.Value[i] = Value[i];
            }

            result.ElementCount = ElementCount;
            result.Frame = Frame;
            result.Id = Id;
            result.SelectedKeyframe = SelectedKeyframe;

            for (int i = 0; i < ElementCount; ++i)
            {
                result.ElementKeyframeType[i] = ElementKeyframeType[i];
                result.ElementSlopeR[i] = ElementSlopeR[i];
                result.ElementSlopeL[i] = ElementSlopeL[i];
                result.SelectedKeyframeValue[i] = SelectedKeyframeValue[i];
            }

            return result;
        }

        /// <summary>
        /// 別のキーフレームをここに書き込む
        /// </summary>
        /// <param name="source"></param>
        public void Assign(KeyFrame<ValueType> source)
        {
            // Value is taken by reference, not copied, so afterwards both keys share one value
            // object when ValueType is a class. Curve.TraverseKeyFrame passes a fresh clone here,
            // so the stored key ends up owning that clone's value.
            Value = source.Value;

            ElementCount = source.ElementCount;
            Frame = source.Frame;
            Id = source.Id;
            SelectedKeyframe = source.SelectedKeyframe;

            // Copies source.ElementCount entries into this key's existing arrays, so this key's
            // arrays must be at least that long, as they are for keys of the same ValueType.
            for (int i = 0; i < ElementCount; ++i)
            {
                ElementKeyframeType[i] = source.ElementKeyframeType[i];
                ElementSlopeR[i] = source.ElementSlopeR[i];
                ElementSlopeL[i] = source.ElementSlopeL[i];
                SelectedKeyframeValue[i] = source.SelectedKeyframeValue[i];
            }
        }

        /// <summary>
        /// カスタムシリアライズの復元処理
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public KeyFrame(SerializationInfo info, StreamingContext context)
        {
            // ElementCount, Id and selection state are not stored, so they are rebuilt as for a
            // new key.
            Value = (ValueType)info.GetValue("Value", typeof(ValueType));
            ElementCount = GetElementCount();
            Id = -1;
            SelectedKeyframeValue = new List<bool>();
            for (int i = 0; i < ElementCount; i++)
            {
                SelectedKeyframeValue.Add(false);
            }
            // The slope and type arrays come back with their stored lengths rather than being
            // re-created from ElementCount.
            ElementSlopeR = (float[])info.GetValue("ElementSlopeR", typeof(float[]));
            ElementSlopeL = (float[])info.GetValue("ElementSlopeL", typeof(float[]));
            ElementKeyframeType = (KeyframeType[])info.GetValue("ElementKeyframeType", typeof(KeyframeType[]));

            SlopeR = info.GetSingle("SlopeR");
            SlopeL = info.GetSingle("SlopeL");
            KeyframeType = (KeyframeType)info.GetValue("KeyframeType", typeof(KeyframeType));
            Frame = info.GetSingle("Frame");
        }

        /// <summary>
        /// カスタムシリアライズの実装
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each name here must match a name read by the deserialization constructor.
            info.AddValue("Value", Value, typeof(ValueType));
            info.AddValue("ElementSlopeR", ElementSlopeR, typeof(float[]));
            info.AddValue("ElementSlopeL", ElementSlopeL, typeof(float[]));
            info.AddValue("ElementKeyframeType", ElementKeyframeType, typeof(KeyframeType[]));

            info.AddValue("SlopeR", SlopeR);
            info.AddValue("SlopeL", SlopeL);
            info.AddValue("KeyframeType", KeyframeType, typeof(KeyframeType));
            info.AddValue("Frame", Frame);
        }

        /// <summary>
        /// Copies the first ElementCount entries of src into the value through the indexer. Extra
        /// entries are ignored, and a shorter list throws ArgumentOutOfRangeException.
        /// </summary>
        public override void SetValueFromArray(List<float> src)
        {
            for (int i = 0; i < ElementCount; ++i)
            {
                this[i] = src[i];
            }
        }

        /// <summary>
        /// Follows the same rule as SetValueFromArray, as do the next two setters, each writing
        /// into its own per-component array.
        /// </summary>
        public override void SetElementSlopeRFromArray(List<float> src)
        {
            for (int i = 0; i < ElementCount; ++i)
            {
                this.ElementSlopeR[i] = src[i];
            }
        }

        public override void SetElementSlopeLFromArray(List<float> src)
        {
            for (int i = 0; i < ElementCount; ++i)
            {
                this.ElementSlopeL[i] = src[i];
            }
        }

        public override void SetElementKeyframeTypeFromArray(List<KeyframeType> src)
        {
            for (int i = 0; i < ElementCount; ++i)
            {
                this.ElementKeyframeType[i] = src[i];
            }
        }

        [System.Xml.Serialization.XmlAttribute("Frame")]
        public float Frame { get; set; }

        /// <summary>
        /// XmlSerializer writes these arrays as a single space-separated attribute value, with one
        /// entry per component.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ElementKeyframeType")]
        public KeyframeType[] ElementKeyframeType { get; set; }

        [System.Xml.Serialization.XmlAttribute("ElementSlopeL")]
        public float[] ElementSlopeL { get; set; }

        [System.Xml.Serialization.XmlAttribute("ElementSlopeR")]
        public float[] ElementSlopeR { get; set; }

        /// <summary>
        /// The scalar type and slopes are kept alongside the per-component ones; Curve
        /// interpolation reads only the per-component arrays.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("KeyframeType")]
        public KeyframeType KeyframeType { get; set; }

        [System.Xml.Serialization.XmlAttribute("SlopeL")]
        public float SlopeL { get; set; }

        [System.Xml.Serialization.XmlAttribute("SlopeR")]
        public float SlopeR { get; set; }

        [System.Xml.Serialization.XmlElement("Value")]
        public ValueType Value
        {
            set
            {
                valueEntity = value;
            }

            get
            {
                return valueEntity;
            }
        }

        /// <summary>
        /// Set from GetElementCount, or copied by Clone and Assign; the per-component loops use it
        /// as the array length.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ElementCount { get; private set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SelectedKeyframe { get; set; }

        /// <summary>
        /// One flag per component, parallel to the per-component arrays; it is not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<bool> SelectedKeyframeValue { get; set; }

        /// <summary>
        /// -1 on new and deserialized keys; Curve.FillKeyframeIdSequentialNumber sets it to the
        /// key's position.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int Id { get; set; }

        /// <summary>
        /// 値のクローンを作成
        /// </summary>
        /// <returns></returns>
        public object ValueClone()
        {
            // Builds a separate ValueType with the components copied in and returns it as object,
            // so a struct value comes back boxed.
            ValueType value;
            if (default(ValueType) != null)
            {
                value = default(ValueType);
            }
            else
            {
                value = new ValueType();
            }
            
            for (int i = 0; i < ElementCount; ++i)
            {
                value[i] = this[i];
            }

            return value;
        }

        /// <summary>
        /// インデクサ
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public float this[int index]
        {
            // Reads and writes go through Value's own indexer, so index must be within
            // 0..ElementCount-1.
            get
            {
                return Value[index];
            }

            set
            {
                var val = Value;
                val[index] = value;
            }
        }

        /// <summary>
        /// そのカーブがスプライン曲線かどうか
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsSpline(int index)
        {
            // Both spline kinds count as splines; Constant and Linear do not.
            return ElementKeyframeType[index] == KeyframeType.Spline || ElementKeyframeType[index] == KeyframeType.BreakSpline;
        }
    }
}
