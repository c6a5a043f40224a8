/*
 * Holds an ordered list of keyframes for one animatable parameter and evaluates it at any frame,
 * one component at a time. Outside the key range it clamps to the first or last key, and between
 * two keys it uses constant, linear or cubic Hermite interpolation. Every insertion path ends in
 * SortKeyFrame, which round-trips through the KeyFrameArray setter; that setter reorders by frame
 * and then fires assignCB. arrayEntity is the single store read by evaluation, min/max, traversal
 * and both serialization routes (binary via ISerializable, XML via KeyFrameArrayBase), and each of
 * these casts its entries to KeyFrame<ValueType>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.IO;
using Fenvarex.Math;
using Fenvarex.Util;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IDEParam
{
    /// <summary>
    /// キーフレームをサポートするカーブクラス
    /// </summary>
    /// <typeparam name="ValueType"></typeparam>
    [Serializable]
    public class Curve<ValueType> : CurveBase, ISerializable where ValueType : class, IFixedCollection<float>, new()
    {
        /// <summary>
        /// Invoked with no arguments by AssignCppCurve whenever the KeyFrameArray setter replaces
        /// the keys; while it is null nobody is notified.
        /// </summary>
        [XmlIgnore]
        public AssignCppCallback assignCB;
        /// <summary>
        /// Backing list of keys, kept in ascending frame order by the sort in the KeyFrameArray
        /// setter. It is typed as KeyFrameBase so KeyFrameArrayBase can expose it directly to XML,
        /// but every reader here casts its entries to KeyFrame&lt;ValueType&gt;.
        /// </summary>
        [XmlIgnore]
        public List<KeyFrameBase> arrayEntity = new List<KeyFrameBase>();

        public delegate void AssignCppCallback();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Curve()
        {
            // Timeline display defaults for a new curve; the deserialization constructor does not
            // run this and takes both values from the stream instead.
            TimelineIsExpanded = false;
            TimelinePanelHeight = 160;
        }

        /// <summary>
        /// カスタムシリアライズの復元処理
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public Curve(SerializationInfo info, StreamingContext context)
        {
            // Reads the XML text that GetObjectData wrote; the key name must match the one used
            // there.
            MemoryStream memory_stream = (MemoryStream)info.GetValue("KeyFrameArray", typeof(MemoryStream));
            XmlSerializer serializer = new XmlSerializer(typeof(List<KeyFrame<ValueType>>));
            List<KeyFrame<ValueType>> byte_list = (List<KeyFrame<ValueType>>)serializer.Deserialize(memory_stream);
            // Entries are appended in their stored order without calling SortKeyFrame, so assignCB
            // is not invoked during loading.
            arrayEntity.Clear();
            foreach (var ll in byte_list)
            {
                arrayEntity.Add(ll);
            }

            TimelineIsExpanded = info.GetBoolean("TimelineIsExpanded");
            TimelinePanelHeight = info.GetInt32("TimelinePanelHeight");
        }

        /// <summary>
        /// カスタムシリアライズの実装
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The key list is stored as one XML document inside a MemoryStream rather than as
            // separate entries; the KeyFrameArray getter supplies a fresh list of the same key
            // objects.
            MemoryStream memory_stream = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(List<KeyFrame<ValueType>>));
            serializer.Serialize(memory_stream, KeyFrameArray);
            // Rewinding to 0 lets the deserialization constructor read the stream from its start.
            memory_stream.Position = 0;
            info.AddValue("KeyFrameArray", memory_stream, typeof(MemoryStream));

            info.AddValue("TimelineIsExpanded", TimelineIsExpanded);
            info.AddValue("TimelinePanelHeight", TimelinePanelHeight);
        }

        /// <summary>
        /// キーフレーム配列をクリア
        /// </summary>
        public override void Clear()
        {
            arrayEntity.Clear();
        }

        /// <summary>
        /// Hands each key to traverser as a clone, together with its position. The clone is copied
        /// back with Assign only when traverser returns true, so rejected edits leave the stored
        /// key unchanged. Frame changes written back this way are not re-sorted.
        /// </summary>
        public override void TraverseKeyFrame(TraverseKeyFrameDelegate traverser)
        {
            var index = 0;
            foreach (KeyFrame<ValueType> key in arrayEntity)
            {
                var cloned_keyframe = key.Clone();
                if (traverser(index, cloned_keyframe))
                {
                    key.Assign(cloned_keyframe);
                }

                index++;
            }
        }

        /// <summary>
        /// Sets each key's Id to its current position (0, 1, 2, ...), so
        /// FindKeyframeArrayElementIndexFromId maps an Id back to that position until keys are
        /// added, removed or reordered; keys created by Add keep Id -1.
        /// </summary>
        public override void FillKeyframeIdSequentialNumber()
        {
            var index = 0;
            foreach (KeyFrame<ValueType> key in arrayEntity)
            {
                key.Id = index;
                index++;
            }
        }

        /// <summary>
        /// ある時刻の値を出力
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        public ValueType Value(float frame)
        {
            // An empty curve yields a fresh default value.
            if (arrayEntity == null || arrayEntity.Count == 0)
            {
                return new ValueType();
            }
            else if ((arrayEntity[0] as KeyFrame<ValueType>).Frame >= frame)
            {
                // At or before the first key the value is held flat; Clone gives the caller its
                // own copy rather than the stored Value object.
                return (arrayEntity[0] as KeyFrame<ValueType>).Clone().Value;
            }
            else if ((arrayEntity[arrayEntity.Count - 1] as KeyFrame<ValueType>).Frame <= frame)
            {
                return (arrayEntity[arrayEntity.Count - 1] as KeyFrame<ValueType>).Clone().Value;
            }

            // Between keys this whole-value overload evaluates each component the same way as
            // Value(frame, index).
            KeyFrameBase right_key = arrayEntity.Where(key => (key as KeyFrame<ValueType>).Frame >= frame).First();
            // The whole value is built only when the first key at or after frame is a
            // KeyFrame<ValueType>; otherwise a fresh default value is returned.
            KeyFrame<ValueType> right_key_value = right_key as KeyFrame<ValueType>;
            if (right_key_value != null)
            {
                ValueType value = new ValueType();
                for (int i = 0; i < value.Count; ++i)
                {
                    // Each component may use a different interpolation type, because Value(frame,
                    // index) reads ElementKeyframeType separately for each component.
                    value[i] = Value(frame, i);
                }

                return value;
            }
            else
            {
                return new ValueType();
            }
        }

        /// <summary>
        /// Evaluates a single component. Outside the key range it clamps to the first or last key,
        /// and for an empty curve it returns that component of a fresh default value.
        /// </summary>
        public float Value(float frame, int index)
        {
            if (arrayEntity == null || arrayEntity.Count == 0)
            {
                return new ValueType()[index];
            }
            else if ((arrayEntity[0] as KeyFrame<ValueType>).Frame >= frame)
            {
                return (arrayEntity[0] as KeyFrame<ValueType>)[index];
            }
            else if ((arrayEntity[arrayEntity.Count - 1] as KeyFrame<ValueType>).Frame <= frame)
            {
                return (arrayEntity[arrayEntity.Count - 1] as KeyFrame<ValueType>)[index];
            }
            else
            {
                int keyframe_index = -1;

                // Searching from index 1 finds the first key strictly after frame, and the key
                // before it is then the last key at or before frame.
                for (int i = 1; i < arrayEntity.Count; ++i)
                {
                    if ((arrayEntity[i] as KeyFrame<ValueType>).Frame > frame)
                    {
                        keyframe_index = i;
                        break;
                    }
                }

                if (keyframe_index == -1)
                {
                    return 0;
                }
                else
                {
                    KeyFrame<ValueType> key0 = (arrayEntity[keyframe_index - 1] as KeyFrame<ValueType>);
                    KeyFrame<ValueType> key1 = (arrayEntity[keyframe_index] as KeyFrame<ValueType>);

                    // frame_length is positive because key0.Frame <= frame < key1.Frame. t is the
                    // position inside the segment, from 0 to 1: keys at frames 10 and 20 with
                    // frame 15 give t 0.5, and with values 2 and 6 Linear then returns 0.5*2 +
                    // 0.5*6 = 4.
                    float frame_length = key1.Frame - key0.Frame;
                    float t = frame - key0.Frame;
                    t /= frame_length;

                    // Constant holds the left key's value until the next key.
                    if (key0.ElementKeyframeType[index] == KeyframeType.Constant)
                    {
                        return key0[index];
                    }
                    else if (key0.ElementKeyframeType[index] == KeyframeType.Linear)
                    {
                        float value = (1f - t) * key0[index] + t * key1[index];
                        return value;
                    }
                    else
                    {
                        // Any type other than Constant or Linear is evaluated as a cubic Hermite
                        // segment using the left key's left slope and the right key's right slope.
                        float value;
                        // The four factors are the Hermite basis functions. At t 0.5 they are 0.5,
                        // 0.5, 0.125 and -0.125, so values 2 and 6 with zero slopes give 4, and a
                        // left-key slope of 8 adds 1. Slopes are not multiplied by frame_length,
                        // so they act per unit of t across the segment.
                        float t2 = t * t;
                        float t3 = t * t2;
                        float _3t2 = 3.0f * t2;
                        float _2t3 = 2.0f * t3;

                        value = (_2t3 - _3t2 + 1.0f) * key0[index] +
                                   (-_2t3 + _3t2) * (key1[index]) +
                                   (t3 - 2.0f * t2 + t) * key0.ElementSlopeL[index] +
                                   (t3 - t2) * key1.ElementSlopeR[index];

                        return value;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same Hermite polynomial as Value(frame, index) to every component, with t
        /// already normalised to 0..1 by the caller. Key types are not consulted, so Constant and
        /// Linear keys are curved here too.
        /// </summary>
        public static ValueType SplineValue(KeyFrame<ValueType> left, KeyFrame<ValueType> right, float t)
        {
            ValueType value = new ValueType();
            for (int i = 0; i < value.Count; ++i)
            {
                value[i] = SplineValue(left, right, t, i);
            }

            return value;
        }

        /// <summary>
        /// At t 0 this returns left[index] and at t 1 right[index]; the slopes only shape the curve
        /// in between.
        /// </summary>
        public static float SplineValue(KeyFrame<ValueType> left, KeyFrame<ValueType> right, float t, int index)
        {
            float t2 = t * t;
            float t3 = t * t2;

            float _3t2 = 3.0f * t2;
            float _2t3 = 2.0f * t3;

            return (_2t3 - _3t2 + 1.0f) * left[index] +
                       (-_2t3 + _3t2) * right[index] +
                       (t3 - 2.0f * t2 + t) * left.ElementSlopeL[index] +
                       (t3 - t2) * right.ElementSlopeR[index];
        }

        /// <summary>
        /// キーフレームを追加
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        public int Add(float frame)
        {
            return Add(frame, new ValueType());
        }

        /// <summary>
        /// キーフレームを追加
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public int Add(float frame, ValueType value)
        {
            // The components are copied into the key's own Value, so later changes to the caller's
            // value do not reach the curve. The new key has Id -1, plus Linear interpolation and
            // zero slopes from the KeyFrame constructor.
            KeyFrame<ValueType> key = new KeyFrame<ValueType>();

            key.Frame = frame;
            for (int i = 0; i < value.Count; ++i)
            {
                key.Value[i] = value[i];
            }

            arrayEntity.Add(key);
            // Sorting runs through the KeyFrameArray setter, which also fires assignCB. The sort
            // is stable on frame*10000 truncated to int, so a frame equal at that precision lands
            // after the existing key: 1.00002 after 1.00001, since both become 10000.
            SortKeyFrame();
            // Returns the new key's position after sorting.
            return arrayEntity.IndexOf(key);
        }

        public int Add(KeyFrame<ValueType> key)
        {
            // Copies the frame, the value, the scalar slopes and type, and the per-component
            // slopes and types into a new object, so the stored key is independent of the
            // argument; Id and selection state start at their defaults.
            KeyFrame<ValueType> new_key = new KeyFrame<ValueType>();
            new_key.Frame = key.Frame;
            new_key.SlopeL = key.SlopeL;
            new_key.SlopeR = key.SlopeR;
            new_key.KeyframeType = key.KeyframeType;

            for (int i = 0; i < key.Value.Count; ++i)
            {
                new_key.Value[i] = key.Value[i];
            }

            for (int i = 0; i < key.ElementCount; ++i)
            {
                new_key.ElementKeyframeType[i] = key.ElementKeyframeType[i];
                new_key.ElementSlopeL[i] = key.ElementSlopeL[i];
                new_key.ElementSlopeR[i] = key.ElementSlopeR[i];
            }

            arrayEntity.Add(new_key);
            SortKeyFrame();
            return arrayEntity.IndexOf(new_key);
        }

        /// <summary>
        /// キーフレームを削除
        /// </summary>
        /// <param name="index"></param>
        public void Remove(int index)
        {
            // Removing keeps the remaining keys in order, so no re-sort is needed; index must be
            // within 0..KeyframeCount-1.
            arrayEntity.RemoveAt(index);
        }

        /// <summary>
        /// Returns the position of the first key whose Id equals id, or -1 when none does. Ids line
        /// up with positions only after FillKeyframeIdSequentialNumber.
        /// </summary>
        public int FindKeyframeArrayElementIndexFromId(int id)
        {
            int i = 0;
            foreach (KeyFrame<ValueType> k in arrayEntity)
            {
                if (id == k.Id)
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        /// <summary>
        /// キーフレーム中の最小値を取得
        /// </summary>
        /// <returns></returns>
        public float GetMinElement()
        {
            // MinValue is null only when there are no keys, which yields 0. Otherwise the smallest
            // component across all keys is returned: keys (1, 5) and (3, -2) give MinValue (1, -2)
            // and result -2.
            ValueType min_value = MinValue;
            if (min_value == null)
            {
                return 0;
            }

            float min = float.MaxValue;

            for (int i = 0; i < min_value.Count; ++i)
            {
                if (min > min_value[i])
                {
                    min = min_value[i];
                }
            }

            return min;
        }

        /// <summary>
        /// キーフレーム中の最大値を取得
        /// </summary>
        /// <returns></returns>
        public float GetMaxElement()
        {
            // Mirrors GetMinElement: the same keys give MaxValue (3, 5) and result 5, and an empty
            // curve gives 0.
            ValueType max_value = MaxValue;
            if (max_value == null)
            {
                return 0;
            }

            float max = float.MinValue;

            for (int i = 0; i < max_value.Count; ++i)
            {
                if (max < max_value[i])
                {
                    max = max_value[i];
                }
            }

            return max;
        }

        /// <summary>
        /// キーフレームをフレーム番号の昇順でソート
        /// </summary>
        private void SortKeyFrame()
        {
            // Reading KeyFrameArray builds a copy of the list, and assigning it back runs the
            // setter's sort and fires assignCB; the round trip is needed because the setter is
            // where ordering happens.
            var temp = KeyFrameArray;
            KeyFrameArray = temp;
        }

        private void AssignCppCurve()
        {
            if (assignCB != null)
            {
                assignCB();
            }
        }

        [XmlIgnore]
        public ValueType MinValue
        {
            get
            {
                // Component-wise minimum: the first key seeds it and each later key lowers
                // components independently, so the result need not equal any single key.
                ValueType min = null;

                foreach (KeyFrame<ValueType> key in arrayEntity)
                {
                    if (min == null)
                    {
                        min = new ValueType();

                        for (int i = 0; i < min.Count; ++i)
                        {
                            min[i] = key[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < min.Count; ++i)
                        {
                            min[i] = System.Math.Min(min[i], key[i]);
                        }
                    }
                }

                return min;
            }
            private set { }
        }

        [XmlIgnore]
        public ValueType MaxValue
        {
            get
            {
                ValueType max = null;

                foreach (KeyFrame<ValueType> key in arrayEntity)
                {
                    if (max == null)
                    {
                        max = new ValueType();

                        for (int i = 0; i < max.Count; ++i)
                        {
                            max[i] = key[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < max.Count; ++i)
                        {
                            max[i] = System.Math.Max(max[i], key[i]);
                        }
                    }
                }

                return max;
            }
            private set { }
        }

        [XmlIgnore]
        public override int KeyframeCount
        {
            get
            {
                return arrayEntity.Count;
            }
            // Assignments are ignored; the count always comes from arrayEntity.
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsKeyframeEmpty
        {
            get
            {
                return arrayEntity.Count == 0;
            }
            private set
            {

            }
        }

        [XmlElement("TimelinePanelHeight")]
        public override int TimelinePanelHeight { get; set; }

        [XmlElement("TimelineIsExpanded")]
        public override bool TimelineIsExpanded { get; set; }

        [XmlIgnoreAttribute]
        public List<KeyFrame<ValueType>> KeyFrameArray
        {
            get
            {
                // Each call returns a new list holding the same key objects. Changing the list
                // does not change the curve, but editing a key inside it does, and without
                // re-sorting. An entry that is not a KeyFrame<ValueType> becomes null.
                List<KeyFrame<ValueType>> result = new List<KeyFrame<ValueType>>();
                foreach (var x in arrayEntity)
                {
                    result.Add(x as KeyFrame<ValueType>);
                }

                return result;
            }
            set
            {
                // The query is deferred and only runs in the loop below, after arrayEntity is
                // cleared. This works because value is a List<KeyFrame<ValueType>> and so can
                // never be arrayEntity itself.
                var temp_array = from key in value
                                 orderby (int)(key.Frame * 10000f)
                                 select key;
                arrayEntity.Clear();

                foreach (KeyFrame<ValueType> v in temp_array)
                {
                    arrayEntity.Add(v);
                }

                // Runs after the new order is in place, so a listener reading the curve sees
                // sorted keys.
                AssignCppCurve();
            }
        }

        /// <summary>
        /// The XML element name of each item selects its concrete key type: KeyframeFloat,
        /// KeyframeVector2d, KeyframeVector3d and KeyframeColorRgb map to the four KeyFrame types
        /// listed.
        /// </summary>
        [XmlArray("KeyFrameArray")]
        [XmlArrayItem(ElementName = "KeyframeColorRgb", Type = typeof(KeyFrame<ColorRGBA>))]
        [XmlArrayItem(ElementName = "KeyframeVector3d", Type = typeof(KeyFrame<Vector3>))]
        [XmlArrayItem(ElementName = "KeyframeVector2d", Type = typeof(KeyFrame<Vector2>))]
        [XmlArrayItem(ElementName = "KeyframeFloat", Type = typeof(KeyFrame<Vector1>))]
        public List<KeyFrameBase> KeyFrameArrayBase
        {
            set
            {
                arrayEntity.Clear();

                foreach (KeyFrameBase v in value)
                {
                    arrayEntity.Add(v);
                }
                // SortKeyFrame goes through KeyFrameArray, which casts each entry to
                // KeyFrame<ValueType>. Entries of another value type become null, and the sort
                // then throws NullReferenceException on them, so a curve must only receive its own
                // key type.
                SortKeyFrame();
            }

            get
            {
                // Returns the live list, so entries added through it bypass both sorting and
                // assignCB.
                return arrayEntity;
            }
        }
    }
}
