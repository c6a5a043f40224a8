/*
 * Holds a texture clip animation: a list of rectangle patterns, each shown for a number of frames,
 * plus a repeat flag. XmlSerializer goes through TexturePatternArrayEntity, which exposes the live
 * list. Code is meant to use TexturePatternArray, which copies patterns in and out and fires the
 * optional assignCB after a set. Binary serialization through ISerializable stores the pattern
 * list as an XML document inside a MemoryStream.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Fenvarex.BM.IDEParam
{
	/// <summary>
    /// テクスチャパターンの情報を管理します
    /// </summary>
	[Serializable]
    public class TexturePattern
    {
        /// <summary>
		/// コンストラクタ
		/// </summary>
        public TexturePattern()
        { }
        /// <summary>
        /// FrameCount is how many frames the rectangle stays on screen; Left and Top give the
        /// rectangle's top-left corner.
        /// </summary>
        public TexturePattern(int frame, float left, float top, float width, float height)
        {
            FrameCount = frame;
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        /// <summary>
		/// 矩形の高さを取得または設定
		/// </summary>
        public float Height { get; set; }
        /// <summary>
		/// 矩形の幅を取得または設定
		/// </summary>
        public float Width { get; set; }
        /// <summary>
		/// 矩形の上否を取得または設定
		/// </summary>
        public float Top { get; set; }
        /// <summary>
		///	矩形の左座標を取得または設定
		/// </summary>
        public float Left { get; set; }
        /// <summary>
		///	表示する秒数を取得または設定 1フレーム何秒か例のごとく30fpsとする
		/// </summary>
        public int FrameCount { get; set; }

        /// <summary>
        /// 等価で複製を作ります
        /// </summary>
        /// <returns>複製コンテナ</returns>
        public TexturePattern Clone()
        {
            // Every property is a value type, so the copy shares nothing with the source.
            return new TexturePattern(FrameCount, Left, Top, Width, Height);
        }
    };

    /// <summary>
    /// テクスチャクリップアニメのクラスです
    /// </summary>
    [Serializable]
    public class TextureClipAnim : ISerializable
    {
        /// <summary>
        /// Notification raised after TexturePatternArray is replaced; if assignCB is null, nothing
        /// is called.
        /// </summary>
        public delegate void AssignCppCallback();

        [XmlIgnore]
        public AssignCppCallback assignCB = null;

        /// <summary>
        /// テクスチャパターン配列 XMLへのエクスポート用
        /// </summary>
        [XmlIgnore]
        public List<TexturePattern> arrayEntity = new List<TexturePattern>();

        /// <summary>
		/// コンストラクタ
		/// </summary>
        public TextureClipAnim()
        {
            // A new animation loops by default.
            IsRepeatPattern = true;
        }

        /// <summary>
        /// デシリアライズ用です
        /// </summary>
        public TextureClipAnim(SerializationInfo info, StreamingContext context)
        {
            // Reads the two entries that GetObjectData writes, under the same names. The
            // assignment goes through TexturePatternArray, which clones each pattern; assignCB is
            // still null at this point, so no callback fires.
            MemoryStream stream = (MemoryStream)info.GetValue("TexturePatternArray", typeof(MemoryStream));
            var xs = new XmlSerializer(typeof(List<TexturePattern>));
            TexturePatternArray = (List<TexturePattern>)xs.Deserialize(stream);
            IsRepeatPattern = info.GetBoolean("IsRepeatPattern");
        }

        /// <summary>
        /// シリアライズ用です
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            MemoryStream stream = new MemoryStream();
            var xs = new XmlSerializer(typeof(List<TexturePattern>));
            // Writes the list in XML form into the stream that is stored as the value.
            xs.Serialize(stream, TexturePatternArray);
            // Rewinds the stream so the deserializing constructor reads from its first byte.
            stream.Position = 0;
            info.AddValue("TexturePatternArray", stream, typeof(MemoryStream));
            info.AddValue("IsRepeatPattern", IsRepeatPattern, typeof(bool));
        }

        /// <summary>
        /// Called only from the TexturePatternArray setter.
        /// </summary>
        private void AssignCppTextureClipAnim()
        {
            if (assignCB != null)
            {
                assignCB();
            }
        }

        /// <summary>
        /// テクスチャをアニメーションさせるために、新しく矩形情報を追加します
        ///	オリジナルは複数の画像がタイルのような感じでサンプリングされているもの（非常に重い画像）にのみ対応しているため　
        ///	コマの左上を起点とした座標とサイズを指定することで1枚の大きい画像ではなく、複数枚をつなげたアニメーションが
        ///	可能です。
        /// </summary>
        public int AddPattern(int frame, float left, float top, float width, float height)
        {
            // Returns the new pattern's index, which after the append is Count - 1; for example,
            // the first pattern gets 0. assignCB is not invoked here.
            TexturePattern pattern = new TexturePattern(frame, left, top, width, height);
            arrayEntity.Add(pattern);
            return arrayEntity.Count - 1;
        }

        /// <summary>
        /// パターンを削除する
        /// </summary>
        public void RemovePattern(int index)
        {
            // An index outside 0..PatternCount-1 throws ArgumentOutOfRangeException. assignCB is
            // not invoked.
            arrayEntity.RemoveAt(index);
        }

        /// <summary>
        /// パターンの総数を取得する
        /// シリアライズされない（割り算、足し算の要素とパッキング範囲が一致しない）
        /// </summary>
        [XmlIgnore]
        public int PatternCount
        {
            get
            {
                return arrayEntity.Count;
            }
            private set { }
        }

        /// <summary>
        /// アニメーションさせるフレーム数の取得
        /// シリアライズされない（割り算、足し算の要素とパッキング範囲が一致しない）
        /// </summary>
        [XmlIgnore]
        public int TotalFrame
        {
            get
            {
                // Sums FrameCount over all patterns; for example, patterns of 3, 5 and 2 frames
                // give 10, and an empty list gives 0.
                int totalFrame = 0;
                foreach (var pattern in arrayEntity)
                {
                    totalFrame += pattern.FrameCount;
                }
                return totalFrame;
            }
            private set { }
        }

        /// <summary>
        /// 繰り返し再生するか true：ループ, false：1回のみ
        /// </summary>
        [XmlElement("IsRepeatPattern")]
        public bool IsRepeatPattern { get; set; }

        /// <summary>
        /// [取得・設定用]
        /// テクスチャパターンの配列
        /// XmlIgnoreの理由：Setでarray要素へ値を保持するため
        /// </summary>
        [XmlIgnore]
        public List<TexturePattern> TexturePatternArray
        {
            get
            {
                // Hands back copies, so edits to the returned list or its patterns do not reach
                // the animation until they are assigned back through the setter.
                List<TexturePattern> list = new List<TexturePattern>();
                foreach (var pattern in arrayEntity)
                {
                    list.Add(pattern.Clone());
                }
                return list;
            }
            set 
            {
                // The current patterns are cleared before value is read, so a null value throws
                // with the list already emptied.
                arrayEntity.Clear();
                foreach (var pattern in value)
                {
                    arrayEntity.Add(pattern.Clone());
                }
                // Fires only after all the copies are in place.
                AssignCppTextureClipAnim();
            }
        }

        /// <summary>
        /// テクスチャパターン配列 XMLへのエクスポート用
        /// </summary>
        [XmlArray("TexturePatternArray"), XmlArrayItem("TexturePattern", typeof(TexturePattern))]
        public List<TexturePattern> TexturePatternArrayEntity
        {
            get
            {
                // Returns the live list; changes made through it skip both the copying and the
                // callback.
                return arrayEntity;
            }
            set
            {
                // Keeps the given pattern objects themselves, not copies, and does not invoke
                // assignCB.
                arrayEntity.Clear();
                foreach (var pattern in value)
                {
                    arrayEntity.Add(pattern);
                }
            }
        }
    }
}
