using System;
using Fenvarex.BM.IDEParam;

namespace Fenvarex.BM.Plugin.SceneView
{
    /// <summary>
    /// BMEffectのインタフェース
    /// </summary>
    public interface IBMEffect : IDisposable
    {
        /// <summary>
        /// Called with UpdateInfo before Draw for each frame.
        /// </summary>
        void Update(UpdateInfo update_info);
        void Draw(DrawInfo draw_info, LightInfo light);
    }

    /// <summary>
    /// BMEffectSystemインタフェース
    /// </summary>
    public interface IBMEffectSystem : IDisposable
    {
        //リソースマネージャ
        IBMResourceManager ResourceManagerInstance();

        /// <summary>
        /// システムの初期化
        /// </summary>
        void InitializeSystem();

        /// <summary>
        /// システムの終了
        /// </summary>
        void FinalizeSystem();

        /// <summary>
        /// エフェクトの生成
        /// </summary>
        IBMEffect CreateEffect(UberParamStorage res);

        /// <summary>
        /// エフェクトの解放
        /// </summary>
        void ReleaseEffect(IBMEffect effect);

        //
        //プロファイラ
        //
        void ResetProfile();
        /// <summary>
        /// Resets only the draw counters, while ResetProfile is separate.
        /// </summary>
        void ResetDrawProfile();

        /// <summary>
        /// Vertex処理回数
        /// </summary>
        int Profile_Draw_VertexProcessCount { get; }

        /// <summary>
        /// テクスチャ切り替え回数
        /// </summary>
        int Profile_Draw_TextureSwitchCount { get; }

        /// <summary>
        /// シェーダー切り替え回数
        /// </summary>
        int Profile_Draw_ShaderSwitchCount { get; }

        /// <summary>
        /// プリミティブ描画回数
        /// </summary>
        int Profile_Draw_VertexArrayDrawCount { get; }

        /// <summary>
        /// プリミティブ描画数カウンタ
        /// </summary>
        int[] Profile_Draw_PrimitiveProcessCount { get; }

        /// <summary>
        /// メモリ確保量
        /// </summary>
        int Profile_Memory_AllocatedSize { get; }
    } // BMEffectSystem

    /// <summary>
    /// BMResourceManager
    /// </summary>
    public interface IBMResourceManager : IDisposable
    {
        string TextureDatabaseDir { get; set; }
        string ModelDatabaseDir { get; set; }
        string BmslnDatabaseDir { get; set; }
        string DatabaseDir { get; set; }
        string CacheBaseDir { get; set; }
        /// <summary>
        /// Registers a bmsln by name; UnregisterAllBmsln removes every registration at once.
        /// </summary>
        void RegisterBmsln(String name, UberParamStorage res);
        void UnregisterAllBmsln();
        void Reload();
    } // BMResourceManager

    /// <summary>
    /// シーンビュープラグインインターフェイス
    /// </summary>
    public interface ISceneViewPlugin : IPlugin, IDisposable
    {
        /// <summary>
        /// Reports whether the plug-in supports more than one window.
        /// </summary>
        bool IsMultiWindows { get; }

        /// <summary>
        /// Each call may return a new effect system that the caller owns and must dispose.
        /// </summary>
        IBMEffectSystem CreateEffectSystem();
    } // ISceneViewPlugin
} // namespace
