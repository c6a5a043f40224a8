/*
 * Defines fixed-byte-layout vector and camera structs, and the contract for plugins that import
 * camera animation files and report camera settings per frame. PODVector3 is nested three times
 * inside CameraParam, so both layouts must stay in step. An implementation imports a file, reports
 * through IsLoaded whether an animation is available, lists its entries through GetCount and
 * GetName, selects one by name with SetActive, and answers Update(frame) with a filled
 * CameraParam.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Fenvarex.BM.Plugin.Animation
{
    /// <summary>
    /// Vector3
    /// <para>ネイティブ側とOKする</para>
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct PODVector3
    {
        /// <summary>
        /// Explicit offsets pin the byte layout: x at 0, y at 4, z at 8, for 12 bytes in total,
        /// matching Size = 12.
        /// </summary>
        [FieldOffset(0)]
        public float x;
        [FieldOffset(4)]
        public float y;
        [FieldOffset(8)]
        public float z;

        /// <summary>
        /// Builds the struct through a local instead of a constructor; C# requires all three fields
        /// to be assigned before the local can be returned.
        /// </summary>
        public static PODVector3 Create(float x, float y, float z)
        {
            // No new is used here, so every field must be written below or the compiler rejects
            // the return.
            PODVector3 vec;
            vec.x = x;
            vec.y = y;
            vec.z = z;
            return vec;
        }

        /// <summary>
        /// Builds a Fenvarex.Math.Vector3 from the same three components in x, y, z order.
        /// </summary>
        public Fenvarex.Math.Vector3 ToVector()
        {
            return new Fenvarex.Math.Vector3(x, y, z);
        }
    }

    /// <summary>
    /// カメラ設定構造体
    /// <para>ネイティブ側とOKする</para>
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 52)]
    public struct CameraParam
    {
        /// <summary>
        /// The three 12-byte vectors fill bytes 0 to 35 back to back: position at 0, target at 12,
        /// upVector at 24.
        /// </summary>
        [FieldOffset(0)]
        public PODVector3 position;
        [FieldOffset(12)]
        public PODVector3 target;
        [FieldOffset(24)]
        public PODVector3 upVector;

        /// <summary>
        /// Four 4-byte floats follow at 36, 40, 44 and 48, ending exactly at the declared Size of
        /// 52.
        /// </summary>
        [FieldOffset(36)]
        public Single aspect;
        [FieldOffset(40)]
        public Single fovY;
        [FieldOffset(44)]
        public Single nearZ;
        [FieldOffset(48)]
        public Single farZ;
    }

    /// <summary>
    /// カメラアニメーションプラグイン
    /// <para>カメラのアニメーションを取り込む拡張モジュール</para>
    /// </summary>
    public interface ICameraAnimationPlugin : IDisposable, IPlugin
    {
        /// <summary>
        /// ファイルの拡張子
        /// </summary>
        string FileExt { get; }

        /// <summary>
        /// ファイルの拡張子フィルター
        /// </summary>
        string FileExtFillter { get; }


        /// <summary>
        /// ファイルインポート
        /// </summary>
        /// <param name="inFilePath">imageファイル</param>
        /// <returns>プレビュー用のImageクラス</returns>
        System.Drawing.Image Import(System.Uri inFilePath);


        /// <summary>
        /// カメラ情報を更新
        /// <para>指定フレームでのパラメータを取得</para>
        /// </summary>
        /// <param name="frame">更新フレーム</param>
        /// <returns>アニメーションで取得した角度</returns>
        CameraParam Update(float frame);

        /// <summary>
        /// アニメーションがロードされているか
        /// </summary>
        /// <returns>True:ロード済み</returns>
        bool IsLoaded();

        /// <summary>
        /// アニメーション情報数を取得
        /// </summary>
        /// <returns>アニメーション情報数</returns>
        int GetCount();

        /// <summary>
        /// アニメーション情報名取得
        /// </summary>
        /// <param name="index">取得したいアニメーション情報のインデックス</param>
        /// <returns>名前</returns>
        string GetName(int index);

        /// <summary>
        /// アニメーションの設置
        /// </summary>
        /// <param name="name">アニメーション名</param>
        void SetActive(string name);
    } // ICameraAnimationPlugin
}
