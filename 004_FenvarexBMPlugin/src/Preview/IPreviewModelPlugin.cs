using System;

namespace Fenvarex.BM.Plugin.Preview
{
    /// <summary>
    /// モデルプレビュゥ再生プラグインインターフェイス
    /// <para>拡張モデルをプレビュ―再生するプラグイン</para>
    /// </summary>
    public interface IPreviewModelPlugin : IDisposable, IPlugin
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
        /// 取込んだファイルパス
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Not used by this interface; the host may keep any object it likes here.
        /// </summary>
        object Tag { get; set; }

        /// <summary>
        /// 取込む
        /// </summary>
        void Import( Uri inFilePath );


        /// <summary>
        /// アンロード
        /// </summary>
        void Unload();


        /// <summary>
        /// 更新
        /// </summary>
        void Update( int frame, bool visible );


        /// <summary>
        /// 描画実行
        /// </summary>
        void Draw();


        /// <summary>
        /// ボーンの数を取得
        /// </summary>
        int GetBoneCount();


        /// <summary>
        /// ボーン名の取得
        /// </summary>
        string GetBoneName( int index );


        /// <summary>
        /// 指定したターゲットの姿勢を返す
        /// </summary>
        bool GetBoneTransform( string target, int frame, ref float[] matrix );


        /// <summary>
        /// クローン作成
        /// </summary>
        IPreviewModelPlugin Clone();
    }
}
